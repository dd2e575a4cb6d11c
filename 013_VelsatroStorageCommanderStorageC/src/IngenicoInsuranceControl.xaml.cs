using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Interaction logic for IngenicoInsuranceControl.xaml
	/// </summary>
	public partial class IngenicoInsuranceControl : UserControl
	{
		public static DependencyProperty DisplayItemsProperty = DependencyProperty.Register("DisplayItems", typeof(List<string>), typeof(IngenicoInsuranceControl));
		public List<string> DisplayItems
		{
			get { return (List<string>)GetValue(DisplayItemsProperty); }
			set { SetValue(DisplayItemsProperty, value); }
		}
		/// <summary>
		/// Defaults to true when nothing sets it.
		/// </summary>
		public static DependencyProperty IngenicoReadyProperty = DependencyProperty.Register("IngenicoReady", typeof(bool), typeof(IngenicoInsuranceControl), new PropertyMetadata(true));
		public bool IngenicoReady
		{
			get { return (bool)GetValue(IngenicoReadyProperty); }
			set { SetValue(IngenicoReadyProperty, value); }
		}
		public static DependencyProperty SelectedInsuranceProperty = DependencyProperty.Register("SelectedInsurance", typeof(ESTServices._Products), typeof(IngenicoInsuranceControl));
		public ESTServices._Products SelectedInsurance
		{
			get { return (ESTServices._Products)GetValue(SelectedInsuranceProperty); }
			set { SetValue(SelectedInsuranceProperty, value); }
		}
		public string InsuranceTitle;

		/// <summary>
		/// Construct
		/// </summary>
		public IngenicoInsuranceControl()
		{
			InitializeComponent();
			// Set after InitializeComponent and before Loaded, so a caller can replace the title
			// before the lines are built.
			InsuranceTitle = "Insurance";
		}

		/// <summary>
		/// Display Data On The Signature Terminal
		/// </summary>
		public void DisplayData()
		{
			// Clear Status & Select Screen
			textStatus.Text = "Waiting For Customer...";
			textStatus.Foreground = Brushes.Black;
			App.Ing.ClearScreen();

			// Draw Receipt Screen
			if (App.Ing.DisplayForm(31, App.Ing.GetFormName("Receipt")))
			{
				// Default To Small Font
				App.Ing.SetFontTypeface(13);

				// Output Display
				foreach (string sLine in DisplayItems)
				{
					// DisplayItems must already be filled by LoadEntityData on Loaded; calling
					// this before the control loads iterates a null list.
					App.Ing.DisplayText(sLine);
				}
			}

			// Start Capturing Ingenico Events
			App.Ing.EnableFormDataEvents(true);
		}

		/// <summary>
		/// Set This To Be The Active Ingenico Page
		/// </summary>
		public void SetAsActive()
		{
			// Listen For Events
			App.Ing.FormDataEvent += Ing_FormDataEvent;
		}

		/// <summary>
		/// Set This To Be No Longer The Ingenico Page
		/// </summary>
		public void SetAsNotActive()
		{
			// Stop Listening To Events
			App.Ing.FormDataEvent -= Ing_FormDataEvent;
		}

		/// <summary>
		/// Ingenico Gates
		/// </summary>
		/// <param name="o"></param>
		/// <param name="e"></param>
		private void Ing_FormDataEvent(object o, Velsatro.Ingenico.IngenicoEventArgs e)
		{
			// What Event Key
			switch (e.nKeyValue)
			{
				// Enter and a confirmed signature are handled alike, and Cancel and a rejected
				// signature are handled alike; any other key value leaves the status text
				// unchanged.
				case (int)Velsatro.Ingenico.Ingenico.KEYNUMBER.ENTER:
				case (int)Velsatro.Ingenico.Ingenico.KEYNUMBER.FCT1: // Signature Is OK
					// Move To Next Tab They Have Arrived
					if ((Parent != null) && (App.GetTopParent(this, typeof(TabControl)) != null))
					{
						// Move To Next Tab
						TabControl t = (TabControl)App.GetTopParent(this, typeof(TabControl));
						// Only advances while a later tab exists, so a confirmation on the last
						// tab leaves the selection where it is.
						if (t.SelectedIndex < (t.Items.Count - 1))
						{
							t.SelectedIndex++;
						}
					}

					// Display Status
					textStatus.Text = "Customer Confirmed";
					textStatus.Foreground =  Brushes.Green;
					break;
				case (int)Velsatro.Ingenico.Ingenico.KEYNUMBER.CANCEL:
				case (int)Velsatro.Ingenico.Ingenico.KEYNUMBER.FCT2: // Signature Is NOT OK
					// Display Status
					textStatus.Text = "Customer Declined";
					textStatus.Foreground =  Brushes.Red;
					break;
			}
		}

		/// <summary>
		/// Load Entity Data Into Text Boxes
		/// </summary>
		private void LoadEntityData()
		{
			var dcColumns = App.Ing.FormColumns;

			// Display Items Set From Closing App
			DisplayItems = new List<string>();
			DisplayItems.Add($"{InsuranceTitle} Details");
			DisplayItems.Add(@"------------------------------");
			DisplayItems.Add(@"");

			// A null selection means no cover was chosen, so the pad shows the decline wording
			// instead of a price.
			if (SelectedInsurance == null)
			{
				DisplayItems.Add(@"Declined By Customer or ");
				DisplayItems.Add(@"Provided Proof Of Coverage.");
				return;
			}

			// Description and Amount are read only after the null check above, so a declined cover
			// never reaches here.
			DisplayItems.Add(@"" + $"{InsuranceTitle}: {SelectedInsurance.Description}");
			// Uses the current culture's currency format, for example 12.5 becomes "$12.50" under
			// en-US.
			DisplayItems.Add(@"" + $"Monthly Cost: {SelectedInsurance.Amount.ToString("C")}");
		}

		#region Events

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			// Set Description
			if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
			{
				// Set Labels
				LoadEntityData();
			}
		}

		#endregion
	}
}
