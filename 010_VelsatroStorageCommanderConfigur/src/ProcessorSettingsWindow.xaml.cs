/*
 * Lets the user edit a location's payment processor settings in a dialog. The caller must set
 * Location before the window loads. On load, the window fills the password box and, for First
 * American, splits the stored PPIToken2 string into the four terminal and bank properties. On OK,
 * it writes values back onto that same Location object according to its processor type, then
 * closes with a true DialogResult.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
	/// <summary>
	/// Interaction logic for ProcessorSettingsWindow.xaml
	/// </summary>
	public partial class ProcessorSettingsWindow : Window
	{
		/// <summary>
		/// Each value is registered as a dependency property so the XAML can bind its text boxes to
		/// it. Only the three terminal IDs and the bank ID are ever packed into PPIToken2.
		/// </summary>
		public static DependencyProperty BankIDProperty = DependencyProperty.Register("BankID", typeof(string), typeof(ProcessorSettingsWindow));
		public static DependencyProperty ECommerceTIDProperty = DependencyProperty.Register("ECommerceTID", typeof(string), typeof(ProcessorSettingsWindow));
		public static DependencyProperty EmployeeProperty = DependencyProperty.Register("Employee", typeof(_Employee), typeof(ProcessorSettingsWindow));
		public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(ProcessorSettingsWindow));
		public static DependencyProperty MotoTIDProperty = DependencyProperty.Register("MotoTID", typeof(string), typeof(ProcessorSettingsWindow));
		public static DependencyProperty RetailTIDProperty = DependencyProperty.Register("RetailTID", typeof(string), typeof(ProcessorSettingsWindow));

		public string BankID
		{
			get { return (string)GetValue(BankIDProperty); }
			set { SetValue(BankIDProperty, value); }
		}

		public string ECommerceTID
		{
			get { return (string)GetValue(ECommerceTIDProperty); }
			set { SetValue(ECommerceTIDProperty, value); }
		}

		public _Employee Employee
		{
			get { return (_Employee)GetValue(EmployeeProperty); }
			set { SetValue(EmployeeProperty, value); }
		}

		public _Location Location
		{
			get { return (_Location)GetValue(LocationProperty); }
			set { SetValue(LocationProperty, value); }
		}

		public string MotoTID
		{
			get { return (string)GetValue(MotoTIDProperty); }
			set { SetValue(MotoTIDProperty, value); }
		}

		public string RetailTID
		{
			get { return (string)GetValue(RetailTIDProperty); }
			set { SetValue(RetailTIDProperty, value); }
		}

		public ProcessorSettingsWindow()
		{
			this.InitializeComponent();
		}

		private void buttonOK_Click(object sender, RoutedEventArgs e)
		{
			// TrustCommerce keeps only the password. First American keeps only the packed ID
			// string. PayPros, and any type not listed, leave Location unchanged.
			switch (this.Location.ProcessorType)
			{
				case EnumProcessorTypes.TrustCommerce:
					this.Location.ProcessorPassword = this.passwordCustomer.Password;
					break;
				case EnumProcessorTypes.FirstAmerican:
					// The order must match the split in Window_Loaded, for example "R1,M1,E1,B9".
					// A null property formats as empty text, so a missing BankID gives
					// "R1,M1,E1,".
					this.Location.PPIToken2 = String.Format("{0},{1},{2},{3}", this.RetailTID, this.MotoTID, this.ECommerceTID, this.BankID);
					break;
				case EnumProcessorTypes.PayPros:
					break;
			}
			this.DialogResult = true;
			this.Close();
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// The password box's Password is copied by hand here and in buttonOK_Click, not bound.
			this.passwordCustomer.Password = this.Location.ProcessorPassword;
			if (this.Location.ProcessorType == EnumProcessorTypes.FirstAmerican && this.Location.PPIToken2 != null)
			{
				String[] stringArray = this.Location.PPIToken2.Split(',');
				// At least three parts are needed before anything is loaded. "R1,M1" sets nothing,
				// "R1,M1,E1" sets three IDs and leaves BankID as it was, and "R1,M1,E1,B9" sets
				// all four.
				if (stringArray != null && stringArray.Length > 2)
				{
					this.RetailTID = stringArray[0];
					this.MotoTID = stringArray[1];
					this.ECommerceTID = stringArray[2];
					if (stringArray.Length > 3)
						this.BankID = stringArray[3];
				}
			}
		}
	}
}
