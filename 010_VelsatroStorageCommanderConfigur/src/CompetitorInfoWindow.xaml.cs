/*
 * Lists and edits the competitor facilities recorded for one location through the App.estClient
 * service. Window_Loaded copies LocationId into a field and starts a BackgroundWorker; its DoWork
 * fetches the competitors off the UI thread, and its completion handler publishes them through
 * Competitors. The remove button reruns the same worker to reload the list. Adds, edits and size
 * changes go through the FacilityDetails or SizeDetails dialogs and are saved with
 * UpdateCompetitor, which refreshes the list view on success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
	public partial class CompetitorInfoWindow : Window
	{
		#region Public Properties
		/// <summary>
		/// Handlers replace the whole array rather than editing it in place, so SetValue receives a
		/// new reference and reports a property change.
		/// </summary>
		public static DependencyProperty CompetitorsProperty = DependencyProperty.Register("Competitors", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition[]), typeof(CompetitorInfoWindow));
		public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition[] Competitors
		{
			get { return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition[])GetValue(CompetitorsProperty); }
			set { SetValue(CompetitorsProperty, value); }
		}

		/// <summary>
		/// Location whose competitors are loaded and to which new competitors are attached;
		/// Window_Loaded reads it once, so it must be set before the window loads.
		/// </summary>
		public static DependencyProperty LocationIdProperty = DependencyProperty.Register("LocationId", typeof(Guid), typeof(CompetitorInfoWindow));
		public Guid LocationId
		{
			get { return (Guid)GetValue(LocationIdProperty); }
			set { SetValue(LocationIdProperty, value); }
		}
		#endregion

		#region Private Properties
		/// <summary>
		/// Result of the background fetch, written by _worker_DoWork on the worker thread and read
		/// by _worker_RunWorkerCompleted; it keeps its previous value if the fetch throws.
		/// </summary>
		private Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition[] _competition;

		/// <summary>
		/// Copy of LocationId taken on the UI thread, because a dependency property can only be
		/// read on the thread that owns the window, and DoWork runs elsewhere.
		/// </summary>
		private Guid _locationId;

		private BackgroundWorker _worker;

		#endregion

		#region Constructor

		public CompetitorInfoWindow()
		{
			this.InitializeComponent();
		}

		#endregion

		#region Private Methods

		#region Event Handlers

		/// <summary>
		/// Runs on a thread-pool thread and asks the service for the competitors of the one stored
		/// location, passing the two flags as given; a failure is logged and leaves _competition
		/// unchanged.
		/// </summary>
		private void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				_competition = App.estClient.GetCompetitorsFor(new Guid[] { _locationId }, true, false, App.RegistrationAuthorization);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Runs back on the UI thread and calls App.WaitCursorChange(true), following the
		/// argument-less call Window_Loaded made before the fetch. It then publishes whatever
		/// _competition holds, which after a failed fetch is its earlier value.
		/// </summary>
		private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			App.WaitCursorChange(true);
			this.Competitors = this._competition;
		}
		#endregion

		#region Button Click Events

		/// <summary>
		/// Saves the new business entity first so the service assigns its EntityId, then saves a
		/// competitor that joins it to LocationId. Only when both saves succeed is the competitor
		/// added: the current array is copied into a list (or the list starts empty when it is
		/// null), and the result becomes a new array that is then selected.
		/// </summary>
		private void buttonAdd_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				FacilityDetails details = new FacilityDetails()
				{
					Owner = this,
					IsCompetitor = true,
					Entity = new Velsatro.StorageCommander.ConfigurationManager.ESTServices._Entity() { IsBusiness = true }
				};

				if (details.ShowDialog().GetValueOrDefault())
				{
					Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Entity response = App.estClient.UpdateEntity(details.Entity, App.RegistrationAuthorization);
					if (response.Success)
					{
						details.Entity.EntityId = response.EntityId;

						Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition comp = new Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition()
						{
							Entity = details.Entity,
							EntityId = details.Entity.EntityId,
							LocationId = this.LocationId
						};

						if (this.UpdateCompetitor(comp))
						{
							List<Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition> comps = new List<Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition>();
							if (this.Competitors != null)
								comps.AddRange(this.Competitors);
							comps.Add(comp);
							this.Competitors = comps.ToArray();
							this.listCompetitors.SelectedItem = comp;
						}
					}
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// The button's Tag carries the competitor. The new size's LocationId is set to that
		/// competitor's CompetitionId, the size is appended to a copy of Pricing (which starts
		/// empty when Pricing is null), and the whole competitor is saved.
		/// </summary>
		private void buttonAddSize_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				SizeDetails details = new SizeDetails()
				{
					Owner = this,
					size = new Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size()
				};

				if (details.ShowDialog().GetValueOrDefault())
				{
					Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition comp = ((Button)sender).Tag as Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition;
					List<Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size> sizes = new List<Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size>();

					details.size.LocationId = comp.CompetitionId;

					if (comp.Pricing != null)
						sizes.AddRange(comp.Pricing);
					sizes.Add(details.size);
					comp.Pricing = sizes.ToArray();
					this.UpdateCompetitor(comp);
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void buttonEdit_Click(object sender, RoutedEventArgs e)
		{
			this.Edit((Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition)((Button)sender).Tag);
		}

		private void buttonEditSize_Click(object sender, RoutedEventArgs e)
		{
			this.EditSize(((Button)sender).Tag as Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size);
		}

		private void buttonOK_Click(object sender, RoutedEventArgs e)
		{
			this.DialogResult = true;
			this.Close();
		}

		/// <summary>
		/// Needs a selected competitor and a Yes answer (No is the default button). On success the
		/// list is reloaded from the service instead of being edited locally.
		/// </summary>
		private void buttonRemove_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition comp = this.listCompetitors.SelectedItem as Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition;
				if (comp != null && MessageBox.Show(string.Format("Remove {0}?", comp.Entity.BusinessName).Trim(), "", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
				{
					Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Competition response = App.estClient.RemoveCompetitor(comp, App.RegistrationAuthorization);
					if (response.Success)
					{
						// A load that is still running is not restarted; its result arrives
						// through the same completion handler.
						if (!this._worker.IsBusy)
							this._worker.RunWorkerAsync();
					}
					else
					{
						App.MessageBoxShow(response.ErrorDescription[0]);
					}
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// The button's Tag holds the size ListBox and its DataContext holds the competitor. The
		/// selected size is removed from a copy of Pricing, and the competitor is saved with the
		/// shorter array.
		/// </summary>
		private void buttonRemoveSize_Click(object sender, RoutedEventArgs e)
		{
			ListBox list = ((Button)sender).Tag as ListBox;
			if (list.SelectedItem != null && MessageBox.Show("Remove size: " + ((Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size)list.SelectedItem).Description + "?", "", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
			{
				Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition comp = ((Button)sender).DataContext as Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition;
				List<Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size> sizes = new List<Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size>(comp.Pricing);
				sizes.Remove((Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size)list.SelectedItem);
				comp.Pricing = sizes.ToArray();
				this.UpdateCompetitor(comp);
			}
		}

		private void buttonViewMap_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition comp = ((Button)sender).DataContext as Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition;
				if (comp != null)
				{
					// Requests a map link plotting the competitor's entity, with the remaining
					// arguments passed as given; a null result or link opens nothing.
					Velsatro.StorageCommander.ConfigurationManager.ESTServices._MapLinks links = App.estClient.GetGoogleMap(new Velsatro.StorageCommander.ConfigurationManager.ESTServices._Entity[] { comp.Entity }, comp.Entity.BusinessName, Velsatro.StorageCommander.ConfigurationManager.ESTServices.MappingFunctionType.Plot, false, 3, App.RegistrationAuthorization);
					if (links != null && links.MapLink != null)
					{
						System.Diagnostics.Process.Start(links.MapLink);
					}
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}
		#endregion

		/// <summary>
		/// Does nothing for null, such as a double-click with no selection; otherwise it opens
		/// FacilityDetails on comp.Entity and saves the competitor on OK.
		/// </summary>
		private void Edit(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition comp)
		{
			if (comp != null)
			{
				FacilityDetails details = new FacilityDetails()
				{
					Owner = (Window)this,
					IsCompetitor = true,
					Entity = comp.Entity
				};

				if (details.ShowDialog().GetValueOrDefault())
				{
					this.UpdateCompetitor(comp);
				}
			}
		}

		/// <summary>
		/// Saves only the edited size through UpdateSize, not the whole competitor; on failure it
		/// shows the first error.
		/// </summary>
		private void EditSize(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size size)
		{
			try
			{
				SizeDetails details = new SizeDetails()
				{
					Owner = this,
					size = size
				};

				if (details.ShowDialog().GetValueOrDefault())
				{
					Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Size response = App.estClient.UpdateSize(details.size, App.RegistrationAuthorization);
					if (!response.Success)
						App.MessageBoxShow(response.ErrorDescription[0]);
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Works out whether a double-click hit a size or a competitor. For each generated
		/// competitor container it finds the template's listSizes ListBox and checks whether the
		/// element under the mouse lies inside that list's selected size container. For example,
		/// double-clicking a selected size of the third competitor matches at i = 2 and edits the
		/// size. A click on a competitor's name matches no container, so the loop ends and the
		/// selected competitor is edited.
		/// </summary>
		private void listCompetitors_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			for (int i = 0; i < listCompetitors.Items.Count; i++)
			{
				ListBoxItem lbi = (ListBoxItem)(listCompetitors.ItemContainerGenerator.ContainerFromIndex(i));
				if (lbi != null)
				{
					ContentPresenter cp = App.FindVisualChild<ContentPresenter>(lbi);
					if (cp != null)
					{
						ListBox list = (ListBox)cp.ContentTemplate.FindName("listSizes", cp);
						if (list != null && list.SelectedItem != null)
						{
							UIElement ct = (UIElement)e.MouseDevice.DirectlyOver;
							ListBoxItem cur = (ListBoxItem)list.ItemContainerGenerator.ContainerFromIndex(list.SelectedIndex);
							if (cur != null)
							{
								if (ct.IsDescendantOf(cur))
								{
									if (list.SelectedItem != null)
										this.EditSize((Velsatro.StorageCommander.ConfigurationManager.ESTServices._Size)list.SelectedItem);
									return;
								}
							}
						}
					}
				}
			}
			this.Edit((Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition)this.listCompetitors.SelectedItem);
		}

		/// <summary>
		/// Returns false after showing the first error of a failed response, or after logging an
		/// exception. On success it stores the service-assigned CompetitionId on comp and refreshes
		/// the default view over listCompetitors.ItemsSource, so changed fields show without
		/// replacing the array.
		/// </summary>
		private bool UpdateCompetitor(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Competition comp)
		{
			try
			{
				Velsatro.StorageCommander.ConfigurationManager.ESTServices.Response_Competition response = App.estClient.UpdateCompetitor(comp, App.RegistrationAuthorization);
				if (!response.Success)
				{
					App.MessageBoxShow(response.ErrorDescription[0]);
					return false;
				}
				comp.CompetitionId = response.CompetitionId;
				ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(listCompetitors.ItemsSource);
				if (view != null)
					view.Refresh();
				return true;
			}
			catch (Exception ex)
			{
				App.LogError(ex);
				return false;
			}
		}

		/// <summary>
		/// Unhooks both handlers before disposing, so a late completion does not reach this window;
		/// the null check covers a close before the worker was created.
		/// </summary>
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			if (this._worker != null)
			{
				this._worker.DoWork -= new DoWorkEventHandler(this._worker_DoWork);
				this._worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
				this._worker.Dispose();
				this._worker = null;
			}
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Reads the owner's icon, so the window must be shown with Owner set.
			this.Icon = this.Owner.Icon;
			App.WaitCursorChange();
			this._worker = new BackgroundWorker();
			this._worker.DoWork += new DoWorkEventHandler(this._worker_DoWork);
			this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
			// Copied before the worker starts, because DoWork cannot read the dependency property.
			this._locationId = this.LocationId;

			this._worker.RunWorkerAsync();
		}

		#endregion

	}
}
