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
using CreditCard = Velsatro.Financial.Processing.CreditCard;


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

		/// <summary>
		/// AffectsRender makes any change to the balance trigger a re-render of the control.
		/// </summary>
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

		/// <summary>
		/// Bubbles, so any ancestor element can handle a successful card charge.
		/// </summary>
		public static readonly RoutedEvent CreditCardSuccessEvent = EventManager.RegisterRoutedEvent("CreditCardSuccessEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(CreditcardControl));

		/// <summary>
		/// Sequential layout keeps the fields in the order native code expects, so they must not be
		/// reordered.
		/// </summary>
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
					// Ten characters or fifteen and more show the first six and last four, so
					// "1234567890123456" becomes "123456...3456".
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
			// Display-only converter, so it must be used in one-way bindings.
			throw new NotSupportedException();
		}
	}

	class ImageCCSourceConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			if (value is ESTServices._TokenizedCreditCard tokenizedCard)
			{
				// PadRight(5) gives CardType at least five characters even though only four digits
				// are stored.
				string type = CreditCard.CardType(tokenizedCard.FirstFour.PadRight(5));
				// The type derived from the digits wins; the stored TypeOfCard is consulted only
				// when the digits match none of these four names.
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

				// Stored type names vary in spelling, so each known spelling maps to the same
				// image.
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
