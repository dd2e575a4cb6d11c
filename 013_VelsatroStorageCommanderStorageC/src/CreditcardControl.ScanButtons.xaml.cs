/*
 * Handles the scan and charge buttons of the credit card payment control. A swipe read through the
 * ScanCardMini dialog is parsed into tracks and copied into Cart.Payment.CreditCardPayment. The
 * terminal buttons check the amount, billing fields and selected processor, then hand off to a
 * processor-specific charge routine. Those routines first get a transaction and order id from
 * App.estClient, then run the terminal request on a BackgroundWorker that is created once and
 * reused. Shared state includes Cart.Payment, the comboProcessor selection, doubleCCAmount,
 * _allowManualCardEntry and the worker fields.
 */
using QuaneniaSoftware.Windows.Controls.Editors;
using Velsatro.Financial.Processing;
using Velsatro.Registration;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;
using StorageCollectionsLib;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CreditCard = Velsatro.Financial.Processing.CreditCard;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Interaction logic for CreditcardControl.xaml
	/// </summary>
	public partial class CreditcardControl : UserControl
	{
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonScanCardMini_Click(object sender, RoutedEventArgs e)
		{
			ScanCardMini window = new ScanCardMini();
			window.Owner = App.GetTopParent(this);
			bool? dialogResult = window.ShowDialog();

			// ShowDialog returns a nullable bool, so a dialog closed without confirming (false or
			// null) leaves the payment untouched.
			if (dialogResult == true)
			{
				CreditCard creditCard = new CreditCard();
				// Empty raw text ends the handler silently, with no message and no change to the
				// cart.
				if (window.textboxRawData.Text.Length > 0)
				{
					creditCard.RawData = window.textboxRawData.Text;
					creditCard.SplitRawIntoTracks();
					// The raw text is split into tracks, then tracks I, II and III are parsed in
					// that order; track II is checked with App.VerifyTrackII before it is parsed.
					try
					{
						creditCard.ParseTrackI();
						if (App.VerifyTrackII(creditCard))
							creditCard.ParseTrackII();
						else
						{
							// A failed track II check returns before track III is parsed and
							// before anything is copied into the cart.
							App.MessageBoxShow("The card did not scan correctly, pleae retry.");
							return;
						}
						creditCard.ParseTrackIII();
					}
					catch (Exception ex)
					{
						// Any exception during parsing is only logged; the user gets no message
						// and the cart keeps its previous card data.
						App.LogError(ex);
						return;
					}

					// A usable scan needs an account number and at least one of the plain or E
					// track II values.
					if (creditCard.Account.Length == 0 || (creditCard.TrackII.Length == 0 && creditCard.ETrackII.Length == 0))
					{
						App.MessageBoxShow(App.GetTopParent(this), "Error reading card.");
						return;
					}

					// An account of exactly "E" is reported as a scan error rather than copied
					// into the payment.
					if (creditCard.Account == "E")
					{
						App.MessageBoxShow(App.GetTopParent(this), "Card scan error.");
						return;
					}

					// For a 16-digit account, FirstFour is characters 0 to 3; LastFour starts at
					// trimmed length 16 minus 4, so it is characters 12 to 15.
					Cart.Payment.CreditCardPayment.FirstFour = creditCard.Account.Substring(0, 4);
					Cart.Payment.CreditCardPayment.LastFour = creditCard.Account.Substring(creditCard.Account.Trim().Length - 4);
					Cart.Payment.CreditCardPayment.Account = creditCard.Account;
					// The password box keeps the full account in its Tag, beside the copy in
					// CreditCardPayment.Account.
					this.passwordCreditCardNumber.Tag = creditCard.Account;
					Cart.Payment.CreditCardPayment.ExpDate = creditCard.ExpDate;
					Cart.Payment.CreditCardPayment.Name = creditCard.Name;
					Cart.Payment.CreditCardPayment.FirstName = creditCard.FirstName;
					Cart.Payment.CreditCardPayment.LastName = creditCard.LastName;
					Cart.Payment.CreditCardPayment.TrackI = creditCard.TrackI;
					Cart.Payment.CreditCardPayment.TrackII = creditCard.TrackII;
					// A successful swipe enables authorize and lets EnableChargeCardButton decide
					// on the charge button.
					buttonAuthorizeCard.IsEnabled = true;
					EnableChargeCardButton(null);

					System.Windows.Media.Imaging.BitmapImage bmp = new System.Windows.Media.Imaging.BitmapImage();
					// BitmapImage properties must be set between BeginInit and EndInit, so the
					// UriSource switch sits inside that block.
					bmp.BeginInit();
					// The card type string picks the logo; any type not listed, including an empty
					// one, shows Unknown.bmp.
					switch (creditCard.CardType())
					{
						case "American Express":
							bmp.UriSource = new Uri("/Images/CreditCards/Amex.bmp", UriKind.Relative);
							break;
						case "MasterCard":
							bmp.UriSource = new Uri("/Images/CreditCards/MasterCard.bmp", UriKind.Relative);
							break;
						case "Visa":
							bmp.UriSource = new Uri("/Images/CreditCards/Visa.bmp", UriKind.Relative);
							break;
						case "Discover":
							bmp.UriSource = new Uri("/Images/CreditCards/Discover.bmp", UriKind.Relative);
							break;
						default:
							bmp.UriSource = new Uri("/Images/CreditCards/Unknown.bmp", UriKind.Relative);
							break;
					}
					bmp.EndInit();
					imageCardType.Source = bmp;
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonScanCayan_Click(object sender, RoutedEventArgs e)
		{

			try
			{
				// The scan button is disabled and the cancel button shown before any check, so a
				// second click cannot start another request.
				this.buttonScanCayan.IsEnabled = false;
				this.buttonCancelCayan.IsEnabled = true;
				this.buttonCancelCayan.Visibility = Visibility.Visible;

				App.DoEvents();
				// A null or non-_Processor selection stops here with a message.
				_Processor pc = this.comboProcessor.SelectedItem as _Processor;
				if (pc == null)
				{
					Mouse.OverrideCursor = null;
					App.MessageBoxShow("The processor information was not loaded.  Please check the processor settings in the facility setup. (CC-Cayan)");
					return;
				}
				// Each of the four terminal credentials must be non-empty; the first empty one
				// shows its message and stops the request.
				if (string.IsNullOrEmpty(pc.MerchantName))
				{
					App.MessageBoxShow("Processor Customer Id not set. Please check facility options.");
					return;
				}
				if (string.IsNullOrEmpty(pc.MerchantId))
				{
					App.MessageBoxShow("Processor Site Id not set. Please check facility options.");
					this.buttonScanCayan.IsEnabled = true;
					return;
				}
				if (string.IsNullOrEmpty(pc.MerchantPassword))
				{
					App.MessageBoxShow("Merchant Key not set. Please check facility options.");
					this.buttonScanCayan.IsEnabled = true;
					return;
				}
				if (string.IsNullOrEmpty(pc.DeviceId))
				{
					App.MessageBoxShow("Device IP Address not set. Check facility options.");
					this.buttonScanCayan.IsEnabled = true;
					return;
				}

				// A new terminal object is built on every click and kept in the cayanTerminal
				// field, so other members of the class reach the current request through it.
				cayanTerminal = new Cayan();
				cayanTerminal.SetAuthenticationData(pc.MerchantName, pc.MerchantId, pc.MerchantPassword);
				cayanTerminal.DeviceIpAddress = pc.DeviceId;
				cayanTerminal.TerminalId = Settings.Default.TerminalID;

				// AllowCardCharge picks the transaction type: true asks for ContractPosPayment,
				// false for ContractManualCharge.
				Response_PayTran tran = App.estClient.GetPaymentTransaction(this.Cart.TransactionCart.ContractId, (this.AllowCardCharge ? EnumTransactionTypes.ContractPosPayment : EnumTransactionTypes.ContractManualCharge), App.RegistrationAuthorization);
				// The transaction id is stored before Success is checked, so it is kept even when
				// no order id is issued.
				this.paymentTransactionId = tran.TransactionId;

				if (tran.Success)
					this.cayanTerminal.OrderId = tran.OrderId;
				else
				{
					Mouse.OverrideCursor = null;
					App.MessageBoxShow(App.GetTopParent(this), "Unable to obtain new transaction order id.");
					this.EnableChargeCardButton(null);
					this.buttonScanCayan.IsEnabled = true;
					return;
				}

				// The worker is built on the first click only, so its DoWork and
				// RunWorkerCompleted handlers are attached once and reused on later clicks.
				if (_workerCayan == null)
				{
					_workerCayan = new BackgroundWorker();
					_workerCayan.DoWork += _workerCayan_DoWork;
					_workerCayan.RunWorkerCompleted += _workerCayan_RunWorkerCompleted;
					_workerCayan.WorkerSupportsCancellation = true;
				}

				// The clerk id joins the trimmed first and last names of the current employee with
				// a single space.
				cayanTerminal.ClerkId = App.CurrentEmployee.Entity.FirstName.Trim() + " " + App.CurrentEmployee.Entity.LastName.Trim();
				cayanTerminal.FacilityNameDisplayedToCustomer = ((MainWindow)App.Current.MainWindow).CurrentFacility.LocationInfo.BusinessName;
				// The double from doubleCCAmount is converted to decimal; dAmountAttempted keeps
				// the amount sent to the terminal.
				cayanTerminal.Amount = Convert.ToDecimal(this.doubleCCAmount.Value);
				dAmountAttempted = cayanTerminal.Amount;
				// IsChecked is a nullable bool, so only a ticked box (true) allows keyed entry;
				// unchecked or indeterminate both give false.
				if (checkBoxOpenEdgeKeyedEntry.IsChecked == true)
				{
					_allowManualCardEntry = true;
				}
				else
				{
					_allowManualCardEntry = false;
				}

				// AllowCardCharge is passed as the worker argument, so the background step gets
				// the value read at click time.
				_workerCayan.RunWorkerAsync(this.AllowCardCharge);
			}
			catch (Exception ex)
			{
				//try to reset anything if we fail
				cayanTerminal.SendCancelRequest();
				// Any exception while preparing the request is logged and the scan button is
				// re-enabled for a retry.
				App.LogError(ex);
				this.buttonScanCayan.IsEnabled = true;
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonScanNorlara_Click(object sender, RoutedEventArgs e)
		{
			// The handler does no scanning: it shows an information message and restores the
			// button and the IsScanButtonProcessing flag, both on success and on exception.
			try
			{
				/* FALL 2020 We are no longer utilizing Norlara */
				if (IsScanButtonProcessing)
					return;

				this.buttonScanNorlara.IsEnabled = false;
				IsScanButtonProcessing = true;

				// Pending mouse messages are flushed before the message box opens.
				this.FlushMouseMessages();

				App.MessageBoxShow("INFO: Scan Credit Card using the Magtek Norlara has been permanently disabled to follow PCI Compliance regulations.");
				this.buttonScanNorlara.IsEnabled = true;
				IsScanButtonProcessing = false;
			}
			catch (Exception ex)
			{
				this.buttonScanNorlara.IsEnabled = true;
				IsScanButtonProcessing = false;
				App.LogError(ex);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonScanIngenico_Click(object sender, RoutedEventArgs e)
		{
			// Checks run in order, and the first failure shows its message and returns: processor
			// configured, card not yet processed, amount above zero when charging, amount not
			// above the total due, auto-bill fields, then billing address and zip.
			if (Location.ProcessorType == EnumProcessorTypes.None || Location.Processors == null || Location.Processors.Length == 0)
			{
				App.MessageBoxShow("The processor type for this facility is 'None'. Please select a processor in the Configuration Manager and try again", "No Processor Selected", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Hand);
				return;
			}

			//check if card has already been charged.
			if (this.Cart.Payment.CreditCardProcessed)
			{
				App.MessageBoxShow(App.GetTopParent(this), "A credit card has already been processed during this payment. You must start a new session to charge the card again");
				return;
			}

			//check amount to charge
			if (Convert.ToDecimal(this.doubleCCAmount.Value) <= 0.00m && this.AllowCardCharge == true)
			{
				App.MessageBoxShow("The amount to charge to a credit card must be greater than $0.00", "Charge Amount Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
				return;
			}

			// This check does not depend on AllowCardCharge; an amount equal to TotalDue passes,
			// while one cent over is refused.
			if (Convert.ToDecimal(this.doubleCCAmount.Value) > this.Cart.TransactionCart.TotalDue)
			{
				App.MessageBoxShow("The amount to charge to a credit card must be less than the total due", "Charge Amount Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
				return;
			}

			// Auto-bill enrolment uses IsNullOrEmpty, so fields holding only spaces pass this
			// check.
			if (this.checkAutoBill.IsChecked == true)
			{
				if (String.IsNullOrEmpty(this.textboxCCNameOnCard.Text) || String.IsNullOrEmpty(this.textboxCCBilingAddress.Text) || String.IsNullOrEmpty(this.textboxCCBillZip.Text))
				{
					App.MessageBoxShow("Name on Card, Billing Address, and Billing ZIP are required to enroll in auto payment", "Missing Field", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
					return;
				}
			}

			// For sales that are not merchandise only, address and zip must contain non-whitespace
			// text; the message names whichever are missing.
			if (!this.IsMerchandiseOnly)
			{
				bool _billingAddressisempty = string.IsNullOrWhiteSpace(this.textboxCCBilingAddress.Text);
				bool _billingZipisempty = string.IsNullOrWhiteSpace(this.textboxCCBillZip.Text);

				if (_billingAddressisempty && _billingZipisempty)
				{
					App.MessageBoxShow("INFO: You must set the billing address and zip code before charging the card.");
					return;
				}
				if (_billingAddressisempty)
				{
					App.MessageBoxShow("INFO: You must set the billing address before charging the card.");
					return;
				}
				if (_billingZipisempty)
				{
					App.MessageBoxShow("INFO: You must set the billing zip code before charging the card.");
					return;
				}
			}

			// A processor must be selected; a null selection shows a message and returns. Processor
			// types not listed fall through and do nothing.
			_Processor pc = this.comboProcessor.SelectedItem as _Processor;
			if (pc == null)
			{
				App.MessageBoxShow("The processor information was not loaded.  Please check the processor settings in the facility setup.");
				return;
			}
			// PayPros opens the terminal through OpenIngenico, while TDBank only shows a message,
			// because that processor is charged from ButtonScanMove5000_Click.
			switch (pc.ProcessorType)
			{
				case EnumProcessorTypes.FirstAmerican:
					ChargeFirstAmerican();
					break;
				case EnumProcessorTypes.PayPros:
					OpenIngenico();
					break;
				case EnumProcessorTypes.OpenEdge:
					ChargeOpenEdge();
					break;
				case EnumProcessorTypes.StorageCommanderPay:
					ChargeFullSteam();
					break;
				case EnumProcessorTypes.TDBank:
					App.MessageBoxShow("The current processor is Bambora/TD. Please select another processor as the default in the Preferences menu and try again");
					break;
			}
		}

		/// <summary>
		/// Charges the card using the TD Bank Cash Machine processor
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ButtonScanMove5000_Click(object sender, RoutedEventArgs e)
		{
			//check if card has already been charged.
			if (this.Cart.Payment.CreditCardProcessed)
			{
				App.MessageBoxShow(App.GetTopParent(this), "A credit card has already been processed during this payment. You must start a new session to charge the card again");
				return;
			}

			//check amount to charge
			if (Convert.ToDecimal(this.doubleCCAmount.Value) <= 0.00m && this.AllowCardCharge == true)
			{
				App.MessageBoxShow("The amount to charge to a credit card must be greater than $0.00", "Charge Amount Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
				return;
			}

			if (Convert.ToDecimal(this.doubleCCAmount.Value) > this.Cart.TransactionCart.TotalDue)
			{
				App.MessageBoxShow("The amount to charge to a credit card must be less than the total due", "Charge Amount Error", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
				return;
			}

			if (this.checkAutoBill.IsChecked == true)
			{
				if (String.IsNullOrEmpty(this.textboxCCNameOnCard.Text) || String.IsNullOrEmpty(this.textboxCCBilingAddress.Text) || String.IsNullOrEmpty(this.textboxCCBillZip.Text))
				{
					App.MessageBoxShow("Name on Card, Billing Address, and Billing ZIP are required to enroll in auto payment", "Missing Field", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
					return;
				}
			}


			// An amount below TotalDue must be confirmed as a partial payment; answering No ends
			// the click without charging. An equal amount charges straight away, and a larger one
			// was refused above.
			if (Convert.ToDecimal(this.doubleCCAmount.Value) < this.Cart.TransactionCart.TotalDue)
			{
				if (App.MessageBoxShow("The credit card amount is less than the total due. Would you like to make a partial payment?", "Partial Payment", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
				{
					if (App.IsDebug) { App.Log("Partial payment selected"); }
					ChargeTDBank();
				}
			}
			else
			{
				ChargeTDBank();
			}
		}

		/// <summary>
		/// Charges the card using the PAX Terminal
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonScanPAX_Click(object sender, RoutedEventArgs e)
		{
			// This handler checks only the auto-bill fields and the PAX settings; it does not
			// check the amount, the total due or whether a card was already processed.
			if (this.checkAutoBill.IsChecked == true)
			{
				if (String.IsNullOrEmpty(this.textboxCCNameOnCard.Text) || String.IsNullOrEmpty(this.textboxCCBilingAddress.Text) || String.IsNullOrEmpty(this.textboxCCBillZip.Text))
				{
					App.MessageBoxShow("Name on Card, Billing Address, and Billing ZIP are required to enroll in auto payment", "Missing Field", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Exclamation);
					return;
				}
			}

			try
			{
				// A missing IP address or device id is only logged (App.LogError with false), and
				// no charge is started.
				if (String.IsNullOrEmpty(Settings.Default.PAXIP))
				{
					App.LogError("The PAX IP address is not set", false);
					return;
				}

				if (String.IsNullOrEmpty(Settings.Default.PAXDevId))
				{
					App.LogError("The PAX Device Id is not set", false);
					return;
				}

				// Exceptions raised by ChargeELTEREL are caught below, logged and reported as a
				// connection error.
				this.ChargeELTEREL(true);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
				App.MessageBoxShow("Error connecting to PAX terminal");
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonSignOnCustomerScreen_Click(object sender, RoutedEventArgs e)
		{
			// When the customer window is disabled, the click does nothing.
			if (Settings.Default.CustomerWindowEnabled)
			{
				if (Cart.Payment.CreditCardProcessed)
				{
					// The sign button is hidden and the cancel-signature button shown before the
					// signature is requested.
					this.buttonSignOnCustomerScreen.Visibility = Visibility.Hidden;
					this.buttonCancelSignature.Visibility = Visibility.Visible;
					this.GetCCSignatureFromCustomer();
				}
				else
				{
					App.MessageBoxShow(App.GetTopParent(this), "A credit card must be processed before it can be signed.", "Credit Card Signature", MessageBoxButton.OK);
				}
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void CardData_TextChanged(object sender, TextChangedEventArgs e)
		{
			//activate charge card button.
			EnableChargeCardButton(sender);

			//set authorize button to enabled
			this.buttonAuthorizeCard.IsEnabled = true;
		}

		/// <summary>
		/// 
		/// </summary>
		private void ChargeFirstAmerican()
		{
			// The busy cursor set here is cleared on every early exit below except the two
			// pending-request checks.
			Mouse.OverrideCursor = Cursors.AppStarting;

			this.bNorlaraWasDisabled = false;

			try
			{
				// The scan button stays disabled until a failure path below turns it back on.
				this.buttonScanIngenico.IsEnabled = false;
				this.buttonCancelFirstAmerican.IsEnabled = true;
				this.buttonCancelFirstAmerican.Visibility = Visibility.Visible;

				//get new order id from EST servicehost
				Response_PayTran tran = App.estClient.GetPaymentTransaction(this.Cart.TransactionCart.ContractId, (this.AllowCardCharge ? EnumTransactionTypes.ContractPosPayment : EnumTransactionTypes.ContractManualCharge), App.RegistrationAuthorization);
				// Without a new order id, the cursor is reset, the buttons are restored and
				// nothing is sent to the terminal.
				if (!tran.Success)
				{
					Mouse.OverrideCursor = null;
					App.MessageBoxShow(App.GetTopParent(this), "Unable to obtain new transaction order id.");
					this.EnableChargeCardButton(null);
					this.buttonScanIngenico.IsEnabled = true;
					return;
				}
				// The transaction id is recorded as LastPaymentTransactionId before the terminal
				// is configured.
				this.LastPaymentTransactionId = tran.TransactionId;

				// App.fa is shared application-wide and is created lazily. The port is at least
				// 9999: a fapsPort of 8080 becomes 9999, while 10001 stays 10001.
				if (App.fa == null)
				{
					App.fa = new FirstAmerican(Settings.Default.fapsPort < 9999 ? (ushort)9999 : (ushort)Settings.Default.fapsPort);
					App.LogError("A new class of FirstAmerican() was created during the Credit Card charge process", true);
				}
				// A busy worker is checked before App.fa.Reset, so the pending request's amount
				// and order id are not overwritten.
				if (_workerFirstAmerican != null && _workerFirstAmerican.IsBusy == true)
				{
					App.MessageBoxShow("A previous request to the terminal is still pending. Please wait or close and retry the payment.");
					return;
				}
				// Reset runs first, then the amount, order id (also kept in this.orderId) and
				// device mode are set on the shared instance.
				App.fa.Reset();
				App.fa.Amount = Convert.ToDecimal(this.doubleCCAmount.Value);
				App.fa.OrderId = this.orderId = tran.OrderId;
				App.fa.IsUsingDevice = true;
				// The processor is checked after App.fa is configured; a null selection still
				// returns before any worker starts.
				_Processor pc = this.comboProcessor.SelectedItem as _Processor;
				if (pc == null)
				{
					Mouse.OverrideCursor = null;
					EnableChargeCardButton(null);
					App.MessageBoxShow("The processor information was not loaded.  Please check the processor settings in the facility setup. (CC-FAPS)");
					this.buttonScanIngenico.IsEnabled = true;
					return;
				}
				// The chosen processor id is stored on the payment.
				this.Cart.Payment.ProcessorId = pc.ProcessorId;

				

				if (checkBoxOpenEdgeKeyedEntry.IsChecked == true)
				{
					_allowManualCardEntry = true;
				}
				else
				{
					_allowManualCardEntry = false;
				}

				if (_workerFirstAmerican == null)
				{
					_workerFirstAmerican = new BackgroundWorker();
					_workerFirstAmerican.DoWork += _workerFirstAmerican_DoWork;
					_workerFirstAmerican.RunWorkerCompleted += _workerFirstAmerican_RunWorkerCompleted;
					_workerFirstAmerican.WorkerSupportsCancellation = true;
				}

				// IsKeyed is only ever set to true here; the unchecked case relies on whatever
				// state Reset leaves.
				if (_allowManualCardEntry == true)
				{
					App.fa.IsKeyed = true;
				}

				if (_workerFirstAmerican.IsBusy == true) // We don't want to mess the with Security Sign On.  We need to check if the the thread is busy and prompt the user.
				{
					App.MessageBoxShow("A previous request to the terminal is still pending. Please wait or close and retry the payment.");
					return;
				}

				// The worker receives AllowCardCharge as its argument, as in the other terminal
				// path.
				_workerFirstAmerican.RunWorkerAsync(this.AllowCardCharge);
			}
			catch (FormatException fx)
			{
				Mouse.OverrideCursor = null;
				// FormatException is reported as a merchant settings problem. Both catch blocks
				// clear the cursor and log, but the scan button is left disabled.
				App.LogError("Error: Please verify merchant account settings.  Details: " + fx.Message, false);
			}
			catch (Exception ex)
			{
				Mouse.OverrideCursor = null;
				App.LogError(ex);
			}
		}
	}
}
