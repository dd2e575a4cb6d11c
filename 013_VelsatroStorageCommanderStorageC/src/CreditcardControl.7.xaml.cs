using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Navigation;
using System.Net.Security;
using System.Windows.Threading;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

using Velsatro.Web.Security;
using System.Runtime.InteropServices;
using System.Diagnostics;
using Velsatro.Financial.Processing;
using Velsatro.Ingenico;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;


namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Interaction logic for CreditcardControl.xaml
	/// </summary>
	public partial class CreditcardControl : UserControl
	{
		public ESTServices._Address[] Addresses
		{
			get { return (ESTServices._Address[])GetValue(AddressesProperty); }
			set { SetValue(AddressesProperty, value); }
		}

		public static DependencyProperty AddressesProperty = DependencyProperty.Register("Addresses", typeof(ESTServices._Address[]), typeof(Velsatro.StorageCommander.StorageCommanderV5.CreditcardControl));

		public bool AllowCardCharge
		{
			get { return (bool)GetValue(AllowCardChargeProperty); }
			set { SetValue(AllowCardChargeProperty, value); }
		}

		public static DependencyProperty AllowCardChargeProperty = DependencyProperty.Register("AllowCardCharge", typeof(bool), typeof(Velsatro.StorageCommander.StorageCommanderV5.CreditcardControl));

		public decimal BalanceDue
		{
			get { return (decimal)GetValue(BalanceDueProperty); }
			set { SetValue(BalanceDueProperty, value); }
		}

		public static DependencyProperty BalanceDueProperty = DependencyProperty.Register("BalanceDue", typeof(decimal), typeof(Velsatro.StorageCommander.StorageCommanderV5.CreditcardControl), new FrameworkPropertyMetadata(decimal.Zero, FrameworkPropertyMetadataOptions.AffectsRender));

		public ESTServices._TokenizedCreditCard CardOnFile
		{
			get { return (ESTServices._TokenizedCreditCard)GetValue(CardOnFileProperty); }
			set { SetValue(CardOnFileProperty, value); }
		}

		public static DependencyProperty CardOnFileProperty = DependencyProperty.Register("CardOnFile", typeof(ESTServices._TokenizedCreditCard), typeof(Velsatro.StorageCommander.StorageCommanderV5.CreditcardControl));

		public ESTServices._CartContainer Cart
		{
			get { return (ESTServices._CartContainer)GetValue(CartProperty); }
			set { SetValue(CartProperty, value); }
		}

		public static DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(ESTServices._CartContainer), typeof(Velsatro.StorageCommander.StorageCommanderV5.CreditcardControl));

		public bool IsMerchandiseOnly
		{
			get { return (bool)GetValue(IsMerchandiseOnlyProperty); }
			set { SetValue(IsMerchandiseOnlyProperty, value); }
		}

		public static DependencyProperty IsMerchandiseOnlyProperty = DependencyProperty.Register("IsMerchandiseOnly", typeof(bool), typeof(Velsatro.StorageCommander.StorageCommanderV5.CreditcardControl), new UIPropertyMetadata(false));

		public ESTServices._Location Location
		{
			get { return (ESTServices._Location)GetValue(LocationProperty); }
			set { SetValue(LocationProperty, value); }
		}

		public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(Velsatro.StorageCommander.StorageCommanderV5.CreditcardControl));

		public static readonly RoutedEvent CreditCardSuccessEvent = EventManager.RegisterRoutedEvent("CreditCardSuccessEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CreditcardControl));

		[StructLayout(LayoutKind.Sequential)]
		public struct NativeMessage
		{
			public IntPtr handle;
			public uint msg;
			public IntPtr wParam;
			public IntPtr lParam;
			public uint time;
			public System.Drawing.Point p;
		}

		enum PaymentProgress { ppDisplayAccountInfo, ppScanCard, ppSignature, ppGetPinNumber };
	}

	public partial class CreditcardControl : System.Windows.Controls.UserControl, System.Windows.Markup.IComponentConnector, System.Windows.Markup.IStyleConnector
	{
		[System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
		{
			switch (connectionId)
			{
				case 1:
					((Velsatro.StorageCommander.StorageCommanderV5.CreditcardControl)(target)).Loaded += new System.Windows.RoutedEventHandler(UserControl_Loaded);
					((Velsatro.StorageCommander.StorageCommanderV5.CreditcardControl)(target)).Unloaded += new System.Windows.RoutedEventHandler(UserControl_Unloaded);
					break;
				case 2:
					this.stackCardStuff = ((System.Windows.Controls.StackPanel)(target));
					break;
				case 3:
					this.comboPriorCreditcards = ((System.Windows.Controls.ComboBox)(target));
					this.comboPriorCreditcards.DropDownOpened += new System.EventHandler(this.comboPriorCreditcards_DropDownOpened);
					this.comboPriorCreditcards.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.comboPriorCreditcards_SelectionChanged);
					break;
				case 5:
					this.buttonClearPriorCard = ((System.Windows.Controls.Button)(target));
					this.buttonClearPriorCard.Click += new System.Windows.RoutedEventHandler(this.buttonClearPriorCard_Click);
					break;
				case 6:
					this.browserReceipt = ((System.Windows.Controls.WebBrowser)(target));
					this.browserReceipt.LoadCompleted += new System.Windows.Navigation.LoadCompletedEventHandler(this.browserReceipt_LoadCompleted);
					return;
				case 7:
					this.textCardNumber = ((System.Windows.Controls.TextBlock)(target));
					break;
				case 8:
					this.passwordCreditCardNumber = ((System.Windows.Controls.PasswordBox)(target));
					this.passwordCreditCardNumber.PasswordChanged += new System.Windows.RoutedEventHandler(this.passwordCreditCardNumber_PasswordChanged);
					break;
				case 9:
					this.textCreditCardNumber = ((System.Windows.Controls.TextBlock)(target));
					break;
				case 10:
					this.labelExpDate = ((System.Windows.Controls.TextBlock)(target));
					break;
				case 11:
					this.textboxExpDate = ((System.Windows.Controls.TextBox)(target));
					break;
				case 12:
					this.imageCardType = ((System.Windows.Controls.Image)(target));
					break;
				case 13:
					this.textboxCCNameOnCard = ((System.Windows.Controls.TextBox)(target));
					break;
				case 14:
					this.textCVV = ((System.Windows.Controls.TextBlock)(target));
					break;
				case 15:
					this.textboxCC_CVV = ((System.Windows.Controls.TextBox)(target));
					this.textboxCC_CVV.LostFocus += new System.Windows.RoutedEventHandler(this.textboxCC_CVV_LostFocus);
					break;
				case 16:
					this.textboxCCBilingAddress = ((System.Windows.Controls.TextBox)(target));
					break;
				case 17:
					this.textboxCCBillZip = ((System.Windows.Controls.TextBox)(target));
					break;
				case 18:
					this.labelApprovalCode = ((System.Windows.Controls.TextBlock)(target));
					break;
				case 19:
					this.textboxCCApproval = ((System.Windows.Controls.TextBox)(target));
					this.textboxCCApproval.TextChanged += new System.Windows.Controls.TextChangedEventHandler(this.textboxCCApproval_TextChanged);
					this.textboxCCApproval.LostFocus += new System.Windows.RoutedEventHandler(this.textboxCCApproval_LostFocus);
					break;
				case 20:
					this.checkBoxOpenEdgeKeyedEntry = ((System.Windows.Controls.CheckBox)(target));
					break;
				case 21:
					this.checkTermPhoneCharge = ((System.Windows.Controls.CheckBox)(target));
					this.checkTermPhoneCharge.Checked += new System.Windows.RoutedEventHandler(this.checkTermPhoneCharge_Checked);
					this.checkTermPhoneCharge.Unchecked += new System.Windows.RoutedEventHandler(this.checkTermPhoneCharge_Checked);
					break;
				case 22:
					this.checkAutoBill = ((System.Windows.Controls.CheckBox)(target));
					this.checkAutoBill.Checked += new System.Windows.RoutedEventHandler(this.checkAutoBill_Checked);
					break;
				case 23:
					this.doubleCCAmount = ((QuaneniaSoftware.Windows.Controls.Editors.DoubleEditBox)(target));
					this.doubleCCAmount.ValueChanged += new System.EventHandler<QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<System.Nullable<double>>>(this.doubleCCAmount_ValueChanged);
					break;
				case 24:
					this.buttonChargeCard = ((System.Windows.Controls.Button)(target));
					this.buttonChargeCard.Click += new System.Windows.RoutedEventHandler(this.buttonChargeCard_Click);
					break;
				case 25:
					this.buttonAuthorizeCard = ((System.Windows.Controls.Button)(target));
					this.buttonAuthorizeCard.Click += new System.Windows.RoutedEventHandler(this.buttonAuthorizeCard_Click);
					break;
				case 26:
					this.buttonCancelFirstAmerican = ((System.Windows.Controls.Button)(target));
					this.buttonCancelFirstAmerican.Click += new System.Windows.RoutedEventHandler(this.buttonCancelFirstAmerican_Click);
					break;
				case 27:
					this.buttonScanIngenico = ((System.Windows.Controls.Button)(target));
					this.buttonScanIngenico.Click += new System.Windows.RoutedEventHandler(this.buttonScanIngenico_Click);
					break;
				case 28:
					this.buttonScanMove5000 = ((System.Windows.Controls.Button)(target));
					this.buttonScanMove5000.Click += new System.Windows.RoutedEventHandler(this.ButtonScanMove5000_Click);
					break;
				case 29:
					this.buttonTdAutopay = ((System.Windows.Controls.Button)(target));
					this.buttonTdAutopay.Click += new System.Windows.RoutedEventHandler(this.tdAutopay_Click);
					break;
				case 30:
					this.buttonScanIPP320 = ((System.Windows.Controls.Button)(target));
					this.buttonScanIPP320.Click += new System.Windows.RoutedEventHandler(this.buttonScanIngenico_Click);
					break;
				case 31:
					this.buttonScanNorlara = ((System.Windows.Controls.Button)(target));
					this.buttonScanNorlara.Click += new System.Windows.RoutedEventHandler(this.buttonScanNorlara_Click);
					break;
				case 32:
					this.buttonScanCardMini = ((System.Windows.Controls.Button)(target));
					this.buttonScanCardMini.Click += new System.Windows.RoutedEventHandler(this.buttonScanCardMini_Click);
					break;
				case 33:
					this.buttonScanPAX = ((System.Windows.Controls.Button)(target));
					this.buttonScanPAX.Click += new System.Windows.RoutedEventHandler(this.buttonScanPAX_Click);
					break;
				case 34:
					this.buttonScanCayan = ((System.Windows.Controls.Button)(target));
					this.buttonScanCayan.Click += new System.Windows.RoutedEventHandler(this.buttonScanCayan_Click);
					break;
				case 35:
					this.buttonCancelCayan = ((System.Windows.Controls.Button)(target));
					this.buttonCancelCayan.Click += new System.Windows.RoutedEventHandler(this.buttonCancelCayan_Click);
					break;
				case 36:
					this.formsHostNorlara = ((System.Windows.Forms.Integration.WindowsFormsHost)(target));
					break;
				case 37:
					this.formsHost = ((System.Windows.Forms.Integration.WindowsFormsHost)(target));
					break;
				case 38:
					this.PanelProcessorSelection = ((System.Windows.Controls.StackPanel)(target));
					break;
				case 39:
					this.textProcessor = ((System.Windows.Controls.TextBlock)(target));
					break;
				case 40:
					this.comboProcessor = ((System.Windows.Controls.ComboBox)(target));
					this.comboProcessor.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(this.comboProcessor_SelectionChanged);
					break;
				case 41:
					this.buttonSignOnCustomerScreen = ((System.Windows.Controls.Button)(target));
					this.buttonSignOnCustomerScreen.Click += new System.Windows.RoutedEventHandler(this.buttonSignOnCustomerScreen_Click);
					break;
				case 42:
					this.textSignButton = ((System.Windows.Controls.TextBlock)(target));
					break;
				case 43:
					this.buttonCancelSignature = ((System.Windows.Controls.Button)(target));
					this.buttonCancelSignature.Click += new System.Windows.RoutedEventHandler(this.buttonCancelSignature_Click);
					break;
				default:
					this._contentLoaded = true;
					break;
			}
		}

		[System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
		[System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
		void System.Windows.Markup.IStyleConnector.Connect(int connectionId, object target)
		{
			if ((connectionId == 4))
			{
				((System.Windows.Controls.Button)(target)).Click += new System.Windows.RoutedEventHandler(this.buttonRemoveCard_Click);
			}
		}
	}

	class CardNumberConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			string strValue = "";
			if (value != null)
			{
				strValue = value.ToString().Trim();
				if (strValue.Length > 0)
				{
					if (strValue.Length == 10 || strValue.Length >= 15)
					{
						strValue = string.Format("{0}...{1}", strValue.Substring(0, 6), strValue.Substring(strValue.Length - 4, 4));
					}
					else if (strValue.Length == 8)
					{
						strValue = string.Format("{0}...{1}", strValue.Substring(0, 4), strValue.Substring(strValue.Length - 4, 4));
					}
					else if (strValue.Length == 4)
					{
						strValue = string.Format("{0}...", strValue.Substring(0, 4));
					}
					else
					{
						strValue = string.Empty;
					}
				}
			}
			return strValue;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	class ImageCCSourceConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is ESTServices._TokenizedCreditCard tokenizedCard)
			{
				string type = CreditCard.CardType(tokenizedCard.FirstFour.PadRight(5));
				switch (type)
				{
					case "American Express":
						return "/Images/CreditCards/Amex.bmp";
					case "MasterCard":
						return "/Images/CreditCards/MasterCard.bmp";
					case "Visa":
						return "/Images/CreditCards/Visa.bmp";
					case "Discover":
						return "/Images/CreditCards/Discover.bmp";
				}

				switch (tokenizedCard.TypeOfCard)
				{
					case "AmericanExp":
					case "Amex":
					case "American Express":
					case "AmericanExpress":
						return "/Images/CreditCards/Amex.bmp";
					case "MasterCard":
					case "MC":
					case "Master Card":
						return "/Images/CreditCards/MasterCard.bmp";
					case "Visa":
						return "/Images/CreditCards/Visa.bmp";
					case "Discover":
						return "/Images/CreditCards/Discover.bmp";
				}
				return "/Images/CreditCards/Unknown.bmp";
			}
			else
				return "";
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}

	class TdApiTokenObject
	{
		public int code { get; set; }
		public string expiryMonth { get; set; }
		public string expiryYear { get; set; }
		public string last4 { get; set; }
		public string token { get; set; }
	}
}
