/*
 * Sends a full gate access reset for one location. Continue copies the public LocationId into a
 * private field and starts a background worker that fetches that location's gate access entries.
 * The completion handler adds an entry for each vacant-type space in Spaces while advancing a
 * progress bar. It then passes the combined list to App.ResetGateInfo, either directly or through
 * a gate chosen from a cached map file. The status text reports the outcome, and the window
 * refuses to close while the worker runs.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Input;
using System.IO;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Collections.Generic;
using Velsatro.Interact.Gates;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Interaction logic for GateResetWindow.xaml
	/// </summary>
	public partial class GateResetWindow : Window
	{
		#region Fields

		public static DependencyProperty SpacesProperty = DependencyProperty.Register("Spaces", typeof(_Space[]), typeof(GateResetWindow));

		/// <summary>
		/// Read only when Continue is pressed; the worker uses the copy held in _locationId.
		/// </summary>
		public Guid LocationId;

		/// <summary>
		/// Null means the fetch failed, and the completion handler then reports failure without
		/// sending anything; an empty array means a successful fetch with no entries.
		/// </summary>
		private _GateInfo[] _GateInfoList;
		private Guid _locationId;
		private BackgroundWorker _worker;
		private ApplicationInsightWindow aiw;
		
		#endregion
		#region Properties

		public _Space[] Spaces
		{
			get
			{
				return (_Space[])this.GetValue(SpacesProperty);
			}
			set
			{
				this.SetValue(SpacesProperty, value);
			}
		}

		#endregion
		#region Constructors

		public GateResetWindow()
		{
			this.InitializeComponent();

			_worker = new BackgroundWorker();
			_worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
			_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
		}
		#endregion
		#region Methods
		
		private void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				_GateInfoList = null;
				Response_GateInfo response = App.estClient.GetGateAccessInfo(new Guid[] { _locationId }, App.RegistrationAuthorization);
				if (response != null && response.Success)
				{
					// A successful response without a list becomes an empty array, so the vacant
					// spaces are still sent.
					_GateInfoList = response.GateInfoList ?? new _GateInfo[0];
				}
				else
				{
					App.MessageBoxShow(response.ErrorDescription[0]);
				}
			}
			catch (Exception ex)
			{
				Mouse.OverrideCursor = null;
				App.LogError(ex);
			}
		}
		private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				List<_GateInfo> list = new List<_GateInfo>();
				// Set only when the gate took the reset; nothing sent is reported as not successful.
				bool bSent = false;

				// The reset runs once per window; afterwards only the Close button remains.
				buttonContinue.IsEnabled = false;
				buttonContinue.Visibility = Visibility.Hidden;

				if (_GateInfoList != null)
				{
					list.AddRange(_GateInfoList);
				}
				else
				{
					Mouse.OverrideCursor = null;
					buttonCancel.Content = "Close";
					textStatus.Text = "Update Not Successful.";
					textStatus.FontWeight = FontWeights.Bold;
					App.DoEvents();
					return;
				}

				if (Spaces != null)
				{
					textStatus.Text = "Sending Vacants...";
					progress1.Minimum = 0;
					progress1.Value = 0;
					progress1.Maximum = Spaces.Length;
					progress1.Visibility = Visibility.Visible;
					App.DoEvents();
					foreach (_Space space in Spaces)
					{
						progress1.Value++;
                        // ProgressValue is a fraction of one; for example, 3 of 12 spaces gives
                        // 0.25.
                        this.TaskbarItemInfo.ProgressValue = progress1.Value / progress1.Maximum;
						App.DoEvents();
						// Only Available, Reserved, OnHold and Company spaces are added, each with
						// access allowed and square feet computed as X times Y (10 by 15 gives
						// 150). GateType must parse as a GateSystem name, or the catch reports
						// failure.
						if (space.Status == EnumUnitStatus.Available || space.Status == EnumUnitStatus.Reserved || space.Status == EnumUnitStatus.OnHold || space.Status == EnumUnitStatus.Company)
						{
							_GateInfo item = new _GateInfo { Status = (GateAccess)(int)GateAccess.DownChargeNotice, UnitId = space.UnitId, UnitName = space.Name, Size = space.Size.Description, DenyAccess = false, Rate = space.Size.StandardMonthlyRate, SquareFeet = space.Size.X * space.Size.Y, GateLocale = space.GateLocale, GateType = (GateSystem)Enum.Parse(typeof(GateSystem), space.GateType) };
							list.Add(item);
						}
					}
					progress1.Visibility = Visibility.Hidden;
				}

				// Map entries are separated by semicolons, and each entry holds comma-separated
				// fields: the location GUID, a gate system name, and the first argument passed to
				// GateByType.
				if (list.Count > 0 && File.Exists("C:\\ProgramData\\sc_cache\\GateServiceMapFile.txt"))
				{
					string[] input = File.ReadAllText("C:\\ProgramData\\sc_cache\\GateServiceMapFile.txt").Split(';');
					// When the map file exists, a reset is sent only if the active gate is the
					// simulation gate and an entry matches this location. In that case the mapped
					// gate is swapped in for the call and a simulation gate is restored
					// afterwards; otherwise bSent stays false.
					if (App.Gate.Gate == GateSystem.Simulation)
					{
						foreach (string gateMap in input)
						{
							if (new Guid(gateMap.Split(',')[0]) == _locationId)
							{
								App.Gate = GenericGate.GateByType(gateMap.Split(',')[2], (GateSystem)Enum.Parse(typeof(GateSystem), gateMap.Split(',')[1]));
								bSent = App.ResetGateInfo(_locationId, list.ToArray());
								App.Gate = GenericGate.GateByType("", GateSystem.Simulation);
								break;
							}
						}
					}
				}
				else if (list.Count > 0)
				{
					bSent = App.ResetGateInfo(_locationId, list.ToArray());
				}


				Mouse.OverrideCursor = null;
				buttonCancel.Content = "Close";
				textStatus.Text = bSent ? "Update Complete." : "Update Not Successful.";
				textStatus.FontWeight = FontWeights.Bold;
				App.DoEvents();
			}
			catch (Exception ex)
			{
				Mouse.OverrideCursor = null;
				buttonCancel.Content = "Close";
				textStatus.Text = "Update Not Successful.";
				textStatus.FontWeight = FontWeights.Bold;
				App.DoEvents();
				App.LogError(ex);
			}
		}
		#endregion
		#region Event Handlers

		private void buttonContinue_Click(object sender, RoutedEventArgs e)
		{
			Mouse.OverrideCursor = Cursors.AppStarting;
			try
			{
				buttonContinue.IsEnabled = false;
				_locationId = this.LocationId;
				_worker.RunWorkerAsync();
			}
			catch (Exception ex)
			{
				Mouse.OverrideCursor = null;
				App.LogError(ex);
			}
		}
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			if (_worker != null)
			{
				// Closing is cancelled while the worker runs, so the completion handler always
				// finds the window open; PostPageView still runs on every close attempt.
				if (!_worker.IsBusy)
				{
					_worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
					_worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
					_worker.Dispose();
					_worker = null;

					Application.Current.MainWindow.Focus();
				}
				else
				{
					e.Cancel = true;
				}
			}
			this.aiw.PostPageView();
		}
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			this.Icon = this.Owner.Icon;
			this.textGate.Text = App.GetGateName();
			this.aiw = new ApplicationInsightWindow("Gate Reset");
		}

		#endregion
	}
}
