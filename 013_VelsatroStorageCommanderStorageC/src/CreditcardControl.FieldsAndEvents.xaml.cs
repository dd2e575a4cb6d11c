/*
 * Holds the card tender's state and wires its devices and events together. Ingenico PIN pad
 * payments move through paymentProcessStep: OpenIngenico shows the charges, Enter on the pad
 * starts the card read, and a swipe in Ing_MSRDataEvent fills the cart's card and shows the
 * signature form, whose Enter is read by GetCCSignatureFromPad. Cayan and First American terminal
 * sales run on BackgroundWorkers, and both completions pass the processor to
 * ProcessTerminalResponse, which writes the result onto Cart.Payment. Keyed cards can instead be
 * authorized for a token (buttonAuthorizeCard_Click) or tokenized with TD (CreateTDToken).
 * Handlers that change the amount, the card or the processor call EnableChargeCardButton so the
 * charge button follows the cart, and UnInit stops the timers, releases idle workers and resets
 * the pad.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using System.Windows.Threading;
using Velsatro.Financial.Processing;
using Velsatro.Ingenico;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Interaction logic for CreditcardControl.xaml
	/// </summary>
	public partial class CreditcardControl : UserControl
	{
		#region Fields

		/// <summary>
		/// Restarted after a pad signature or a swipe without a signature form; its Tick stops it
		/// and resets the pad, so the device is released outside its own event handler.
		/// </summary>
		private DispatcherTimer _timer;
		/// <summary>
		/// Each tick runs ProcessHostedPageEvent, as the receipt browser's LoadCompleted does;
		/// UnInit stops it.
		/// </summary>
		private DispatcherTimer hostedPageTimer;
		/// <summary>
		/// Runs the Cayan terminal request off the UI thread; its Boolean argument chooses a sale
		/// or an authorization, and its completion passes cayanTerminal to ProcessTerminalResponse.
		/// </summary>
		private BackgroundWorker _workerCayan;
		/// <summary>
		/// Same as the Cayan worker, driving App.fa; its completion re-enables buttonScanIngenico
		/// on failure.
		/// </summary>
		private BackgroundWorker _workerFirstAmerican;

		/// <summary>
		/// Set by the first successful App.Ing.OpenAllDevices, the only time the pad's event
		/// handlers are attached; while false, OpenIngenico tries the open again.
		/// </summary>
		private bool bIngenico;
		private bool bNorlara;
		private bool bNorlaraWasDisabled;
		/// <summary>
		/// Set only by an approved terminal response; once true the charge button stays off and
		/// IsCreditCardProcessed reports it.
		/// </summary>
		private bool bCreditCardProcessed;
		/// <summary>
		/// When true, the Cayan worker sends a keyed sale, so the card number is typed on the
		/// terminal instead of read.
		/// </summary>
		private bool _allowManualCardEntry;

		/// <summary>
		/// True while a Storage Commander Pay terminal sale runs; the payment window waits for it.
		/// </summary>
		public bool bScPayTerminalProcessing;

		/// <summary>
		/// The Cayan processor the worker drives; the cancel button sends its cancel request, and
		/// its PayerIdentifier becomes processorTID.
		/// </summary>
		private Cayan cayanTerminal;
		/// <summary>
		/// Replaced on each LoadCompleted of the receipt browser.
		/// </summary>
		private mshtml.HTMLDocument doc;
		private ESTServices._TokenizedCreditCard[] cards;
		/// <summary>
		/// The pad's stage: ppDisplayAccountInfo until the customer accepts the charges, ppScanCard
		/// while waiting for the swipe, ppSignature while the SignCC form is up; Ing_FormDataEvent
		/// reads it to tell an acceptance Enter from a signature Enter.
		/// </summary>
		private PaymentProgress paymentProcessStep = PaymentProgress.ppDisplayAccountInfo;

		/// <summary>
		/// The order id the service gave for the latest authorization.
		/// </summary>
		private int orderId;
		/// <summary>
		/// Put back as the payment's and the processor's amount when a terminal sale is declined.
		/// </summary>
		private decimal dAmountAttempted;
		/// <summary>
		/// The processor's id of the last attempt: a Cayan sale's PayerIdentifier token, otherwise
		/// TransId.
		/// </summary>
		private string processorTID;
		/// <summary>
		/// Backs LastPaymentTransactionId; set when the service hands out a payment transaction and
		/// read when the processor's result is recorded against it.
		/// </summary>
		private Guid paymentTransactionId;

		/// <summary>
		/// The signature the customer gave on the customer screen for this card payment.
		/// </summary>
		public byte[] signature_data;

		#endregion

		#region Constructors

		public CreditcardControl()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// Set by CreateTDToken: true in debug runs, or when any facility address has a country
		/// that starts with "ca" ignoring case, as "Canada" does.
		/// </summary>
		public bool IsCanada { get; set; }

		/// <summary>
		/// Read-only view of bCreditCardProcessed, which only an approved terminal response sets.
		/// </summary>
		public bool IsCreditCardProcessed
		{
			get { return bCreditCardProcessed; }
		}

		public bool IsScanButtonProcessing { get; set; }

		/// <summary>
		/// The service's payment transaction of the attempt in progress.
		/// </summary>
		public Guid LastPaymentTransactionId
		{
			// Whatever sets it, ProcessTerminalResponse records the processor's id and a decline
			// against this transaction.
			get { return paymentTransactionId; }
			set { paymentTransactionId = value; }
		}

		#endregion

		#region Native

		[DllImport("user32.dll")]
		private static extern bool SetCursorPos(int X, int Y);

		/// <summary>
		/// Used by FlushMouseMessages to pull messages off this thread's queue.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern bool PeekMessage(out NativeMessage lpMsg, IntPtr hWnd, uint wMsgFilterMin, uint wMsgFilterMax, uint wRemoveMsg);

		/// <summary>
		/// Drops the mouse messages queued while a button was busy.
		/// </summary>
		private void FlushMouseMessages()
		{
			// WM_MOUSEFIRST to WM_MOUSELAST spans the Win32 mouse messages, moves, clicks and the
			// wheel; PM_REMOVE takes each one off the queue instead of only looking at it.
			const uint WM_MOUSEFIRST = 0x0200;
			const uint WM_MOUSELAST = 0x020D;
			const uint PM_REMOVE = 0x0001;
			NativeMessage msg;
			// With no window handle the filter covers every window of the thread; the loop ends
			// once no mouse message is left, so clicks made while a button was busy never reach it
			// afterwards.
			while (PeekMessage(out msg, IntPtr.Zero, WM_MOUSEFIRST, WM_MOUSELAST, PM_REMOVE))
			{
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Timers stop first so a late tick cannot reset the pad after teardown; a worker is
		/// detached and disposed only when idle, so a running sale still reaches its completion
		/// handler.
		/// </summary>
		public void UnInit()
		{
			if (hostedPageTimer != null)
				hostedPageTimer.Stop();
			if (_timer != null)
				_timer.Stop();
			if (_workerCayan != null && !_workerCayan.IsBusy)
			{
				_workerCayan.DoWork -= _workerCayan_DoWork;
				_workerCayan.RunWorkerCompleted -= _workerCayan_RunWorkerCompleted;
				_workerCayan.Dispose();
				_workerCayan = null;
			}
			if (_workerFirstAmerican != null && !_workerFirstAmerican.IsBusy)
			{
				_workerFirstAmerican.DoWork -= _workerFirstAmerican_DoWork;
				_workerFirstAmerican.RunWorkerCompleted -= _workerFirstAmerican_RunWorkerCompleted;
				_workerFirstAmerican.Dispose();
				_workerFirstAmerican = null;
			}
			ResetIngenico();
		}

		/// <summary>
		/// The charge button is on only where charging is allowed, while nothing has been charged yet and
		/// there is an amount and a card to charge: a card on file, a swipe, or a keyed number.
		/// </summary>
		private void EnableChargeCardButton(object sender = null)
		{
			// No charge is possible without a cart, a payment and a card payment, or once this
			// control or the payment itself has a processed card.
			if (!AllowCardCharge || bCreditCardProcessed || Cart == null || Cart.Payment == null || Cart.Payment.CreditCardProcessed || Cart.Payment.CreditCardPayment == null)
			{
				buttonChargeCard.IsEnabled = false;
				return;
			}
			// The amount must be above zero and one card source present. For example, 25.00 with a
			// typed number enables the button; 0 disables it whatever card there is. The box's Tag
			// holds a swiped number.
			buttonChargeCard.IsEnabled = doubleCCAmount.Value.GetValueOrDefault() > 0d
				&& (!string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.PayerIdentifierToken)
					|| !string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.TrackII)
					|| passwordCreditCardNumber.Tag != null
					|| passwordCreditCardNumber.Password.Length > 0);
		}

		/// <summary>
		/// Shows the card entry the selected processor takes: its terminal's scan button, and the charge button
		/// for a card on file (terminal processors) or a keyed or swiped card (the others).
		/// </summary>
		private void EnableControlsByProcessType()
		{
			// The selected processor decides; with none selected the facility's processor type is
			// used, and with no facility the type is None, which counts as a non-terminal
			// processor.
			ESTServices._Processor processor = comboProcessor.SelectedItem as ESTServices._Processor;
			ESTServices.EnumProcessorTypes processorType = processor != null ? processor.ProcessorType : (Location != null ? Location.ProcessorType : ESTServices.EnumProcessorTypes.None);

			// Six processor types take cards on their own terminal; FirstAmerican, OpenEdge and
			// StorageCommanderPay are also in the Ingenico list below.
			bool isTerminalProcessor = processorType == ESTServices.EnumProcessorTypes.Cayan || processorType == ESTServices.EnumProcessorTypes.FirstAmerican
				|| processorType == ESTServices.EnumProcessorTypes.OpenEdge || processorType == ESTServices.EnumProcessorTypes.StorageCommanderPay
				|| processorType == ESTServices.EnumProcessorTypes.TDBank || processorType == ESTServices.EnumProcessorTypes.ELTEREL;
			// These four use the Ingenico pad, so its scan button is shown for them.
			bool isIngenicoProcessor = processorType == ESTServices.EnumProcessorTypes.PayPros || processorType == ESTServices.EnumProcessorTypes.FirstAmerican
				|| processorType == ESTServices.EnumProcessorTypes.OpenEdge || processorType == ESTServices.EnumProcessorTypes.StorageCommanderPay;

			// Each terminal's scan button appears only for its own processor: Cayan, PAX for
			// ELTEREL, Move5000 and the TD autopay button for TDBank.
			buttonScanCayan.Visibility = processorType == ESTServices.EnumProcessorTypes.Cayan ? Visibility.Visible : Visibility.Collapsed;
			buttonScanPAX.Visibility = processorType == ESTServices.EnumProcessorTypes.ELTEREL ? Visibility.Visible : Visibility.Collapsed;
			buttonScanMove5000.Visibility = processorType == ESTServices.EnumProcessorTypes.TDBank ? Visibility.Visible : Visibility.Collapsed;
			buttonTdAutopay.Visibility = processorType == ESTServices.EnumProcessorTypes.TDBank ? Visibility.Visible : Visibility.Collapsed;
			// The IPP320 button needs an Ingenico processor other than PayPros and the machine's
			// HasIPP320 setting; for example OpenEdge with the setting on shows both the IPP320
			// and the Ingenico buttons.
			buttonScanIPP320.Visibility = isIngenicoProcessor && processorType != ESTServices.EnumProcessorTypes.PayPros && Settings.Default.HasIPP320 ? Visibility.Visible : Visibility.Collapsed;
			buttonScanIngenico.Visibility = isIngenicoProcessor ? Visibility.Visible : Visibility.Collapsed;
			// PayPros also gets the Norlara reader when the machine's HasNorlaraSTX setting is on.
			buttonScanNorlara.Visibility = processorType == ESTServices.EnumProcessorTypes.PayPros && Settings.Default.HasNorlaraSTX ? Visibility.Visible : Visibility.Collapsed;
			// The card mini reader is for non-terminal processors only; terminal processors get
			// the keyed-entry check box instead.
			buttonScanCardMini.Visibility = !isTerminalProcessor ? Visibility.Visible : Visibility.Collapsed;
			checkBoxOpenEdgeKeyedEntry.Visibility = isTerminalProcessor ? Visibility.Visible : Visibility.Collapsed;

			// As when a card on file is cleared: these processors charge from here only a card on file.
			if (isTerminalProcessor && processorType != ESTServices.EnumProcessorTypes.ELTEREL && CardOnFile == null)
				buttonChargeCard.Visibility = Visibility.Hidden;
			else
				buttonChargeCard.Visibility = Visibility.Visible;

			// Visibility has changed, so the enabled state is worked out again for the new
			// processor.
			EnableChargeCardButton(null);
		}

		/// <summary>
		/// Puts the payment on the PIN pad and waits for the customer to accept it; the swipe follows.
		/// </summary>
		private void OpenIngenico()
		{
			// A failed open leaves bIngenico false, so the next call tries again; handlers are
			// attached once, on the first success.
			if (!bIngenico)
			{
				bIngenico = App.Ing.OpenAllDevices();
				if (bIngenico)
				{
					App.Ing.FormDataEvent += new Velsatro.Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
					App.Ing.MSRDataEvent += new Velsatro.Ingenico.Ingenico.IngenicoEventHandler(Ing_MSRDataEvent);
					// Signature capture events go to the form handler, so a signature on the pad
					// arrives in Ing_FormDataEvent.
					App.Ing.SigcapDataEvent += new Velsatro.Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
				}
			}
			if (bIngenico)
			{
				// The receipt form shows the charges and the step returns to ppDisplayAccountInfo;
				// the card reader stays off so no swipe is taken before the customer accepts with
				// Enter, which then calls ScanCreditCard.
				App.Ing.ClearScreen();
				App.Ing.DisplayForm((int)Velsatro.Ingenico.Ingenico.FORMNUMBER.FmtReceipt, App.Ing.GetFormName("Receipt"));
				paymentProcessStep = PaymentProgress.ppDisplayAccountInfo;
				ShowCharges();
				App.Ing.EnableFormDataEvents(true);
				App.Ing.EnableMSRDataEvents(false);
				App.Ing.EnableMSR(false);
			}
			else
			{
				App.MessageBoxShow("Unable to open the Ingenico device. Please check the device settings in the Preferences menu.");
			}
		}

		/// <summary>
		/// Shows the signature screen on the customer window for the card just charged.
		/// </summary>
		private void GetCCSignatureFromCustomer()
		{
			try
			{
				// An open customer window is switched to the signature screen; otherwise one is
				// started on it, and the second lookup finds the new window.
				CustomerWindow customerWindow = App.FindCustomerWindow() as CustomerWindow;
				if (customerWindow != null)
				{
					customerWindow.SwitchContent(CustomerWindow.ScreenContent.CCSignature);
				}
				else
				{
					App.StartCustomerWindow(CustomerWindow.ScreenContent.CCSignature);
					customerWindow = App.FindCustomerWindow() as CustomerWindow;
				}
				if (customerWindow != null)
				{
					// The window's content is the signature control just switched to; the card's
					// cart is handed over and its results are awaited, with an error handled as a
					// cancel.
					CustomerCCSignatureControl signatureControl = (CustomerCCSignatureControl)customerWindow.contentMain.Content;
					signatureControl.Cart = Cart;
					signatureControl.Signature_Complete += signatureControl_Signature_Complete;
					signatureControl.Signature_Cancelled += signatureControl_Signature_Cancelled;
					signatureControl.Signature_Error += signatureControl_Signature_Cancelled;
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Reads the signature the customer gave on the pad's SignCC form into signature_data, decoded as
		/// IngenicoSignatureControl.GetSignatureData decodes it. False while the signature box is empty.
		/// </summary>
		private bool GetCCSignatureFromPad()
		{
			// An empty signature box returns false and leaves the step at ppSignature, so the next
			// Enter on the pad tries again.
			App.Ing.QuerySignatureBoxData();
			if (App.Ing.FormRawData.Length == 0)
				return false;
			AxENFORMSIGDISPLAYLib.AxENFormSigDisplay sigDisplay = (AxENFORMSIGDISPLAYLib.AxENFormSigDisplay)formsHost.Child;
			sigDisplay.SetOPOSBCNIBBLESignatureData(App.Ing.FormRawData);
			// The signature is drawn into a 224 by 112 image buffer; its Unicode string is then
			// turned into code page 1252 bytes, one byte for each character.
			string image = sigDisplay.ConvertSignatureToImageBuffer(1, 224, 112, false);
			signature_data = System.Text.Encoding.Convert(System.Text.Encoding.Unicode, System.Text.Encoding.GetEncoding(1252), System.Text.Encoding.Unicode.GetBytes(image));
			// The pad's input is cleared only after the signature was kept.
			App.Ing.ClearInput();
			return true;
		}

		/// <summary>
		/// Puts the customer window back on the payment screen once the signature is done or dropped.
		/// </summary>
		private void EndCCSignature()
		{
			// The customer window goes back to the payment screen only while it still shows the
			// signature screen; other content is left as it is.
			buttonCancelSignature.Visibility = Visibility.Collapsed;
			CustomerWindow customerWindow = App.FindCustomerWindow() as CustomerWindow;
			if (customerWindow != null && customerWindow.CurrentContent == CustomerWindow.ScreenContent.CCSignature)
				customerWindow.SwitchContent(CustomerWindow.ScreenContent.Payment);
		}

		/// <summary>
		/// Tokenizes the keyed card with TD (Bambora) for auto payments; nothing is charged.
		/// </summary>
		private void CreateTDToken()
		{
			// The TD token is made for the processor selected in the drop-down, not the facility
			// default.
			ESTServices._Processor processor = comboProcessor.SelectedItem as ESTServices._Processor;
			if (processor == null)
			{
				App.MessageBoxShow("The processor information was not loaded.  Please check the processor settings in the facility setup. (CC-TD)");
				return;
			}

			try
			{
				Mouse.OverrideCursor = Cursors.AppStarting;
				buttonTdAutopay.IsEnabled = false;

				TD td = new TD();
				td.Merchant = processor.MerchantId;
				td.IsDebug = App.IsDebug;
				// The control's IsCanada is set along with the processor's.
				td.IsCanada = IsCanada = App.IsDebug || Location.LocationInfo.Addresses.Any(a => a.Country != null && a.Country.ToLower().StartsWith("ca"));
				// An empty merchant or device id becomes 0; a non-numeric one throws, which the
				// catch below logs before re-enabling the button.
				td.SetCredentials(!string.IsNullOrEmpty(processor.MerchantId) ? Convert.ToInt32(processor.MerchantId) : 0, processor.MerchantPassword, processor.RegKey, processor.AchMerchantId, "",
					!string.IsNullOrEmpty(processor.DeviceId) ? Convert.ToInt32(processor.DeviceId) : 0);

				// A swiped number kept in the box's Tag is preferred over the typed one.
				td.m_creditCard.Account = passwordCreditCardNumber.Tag != null ? passwordCreditCardNumber.Tag.ToString() : passwordCreditCardNumber.Password;
				td.m_creditCard.ExpDate = textboxExpDate.Text;
				td.m_creditCard.Name = textboxCCNameOnCard.Text;
				td.m_creditCard.Address = textboxCCBilingAddress.Text;
				td.m_creditCard.Zip = textboxCCBillZip.Text;

				td.GenerateToken();

				// The wait cursor is cleared before any message box appears.
				Mouse.OverrideCursor = null;
				if (td.m_Response == ResponseType.Approved)
				{
					// On approval the payment keeps TD's token and only the card's first and last
					// four as its account, eight characters; the autopay button stays off, while a
					// failure or an exception turns it back on.
					Cart.Payment.ProcessorId = processor.ProcessorId;
					Cart.Payment.CreditCardPayment.PayerIdentifierToken = td.PayerIdentifier;
					Cart.Payment.CreditCardPayment.FirstFour = td.m_creditCard.AccountFirstFour();
					Cart.Payment.CreditCardPayment.LastFour = td.m_creditCard.AccountLastFour();
					Cart.Payment.CreditCardPayment.Account = Cart.Payment.CreditCardPayment.FirstFour + Cart.Payment.CreditCardPayment.LastFour;
					Cart.Payment.CreditCardPayment.ExpDate = td.m_creditCard.ExpDate;
					Cart.Payment.CreditCardPayment.Name = td.m_creditCard.Name;
					Cart.Payment.CreditCardPayment.Address = td.m_creditCard.Address;
					Cart.Payment.CreditCardPayment.Zip = td.m_creditCard.Zip;
					Cart.Payment.CreditCardPayment.CardTypeFromDevice = (ESTServices.CardType)td.m_creditCard.GetCardType();
					SetCardImage(td.m_creditCard.CardType());
					App.MessageBoxShow(App.GetTopParent(this), "The card was saved for auto payments.", "Auto Payment", MessageBoxButton.OK);
				}
				else
				{
					buttonTdAutopay.IsEnabled = true;
					App.MessageBoxShow(App.GetTopParent(this), string.Format("Unable to save the card with TD Bank: {0}", string.IsNullOrEmpty(td.m_sResponseText) ? td.m_Response.ToString() : td.m_sResponseText));
				}
			}
			catch (Exception ex)
			{
				Mouse.OverrideCursor = null;
				buttonTdAutopay.IsEnabled = true;
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Records what a terminal sale or authorization (Cayan, First American) returned, as the other
		/// terminal charges do: the processor's transaction id first, then the card on the cart when
		/// approved, or the decline with its receipt. A Cayan sale is named by the token its reply
		/// gave, which its void sends.
		/// </summary>
		private void ProcessTerminalResponse(ProcessorBase proc, Button buttonScan)
		{
			// Recorded first, so the service has the processor's id of every outcome, approved or
			// not.
			processorTID = proc is Cayan ? proc.PayerIdentifier : proc.TransId;
			App.estClient.UpdateProcessorTransactionId(LastPaymentTransactionId, processorTID, App.RegistrationAuthorization);
			Mouse.OverrideCursor = null;

			switch (proc.m_Response)
			{
				case ResponseType.Approved:
					// The selected processor's id is read directly; with nothing selected this
					// throws, and both callers' catch logs it.
					Cart.Payment.ProcessorId = ((ESTServices._Processor)comboProcessor.SelectedItem).ProcessorId;
					Cart.Payment.ContractId = Cart.TransactionCart.ContractId;
					Cart.Payment.CreditCardApproval = proc.m_sApprovalCode;
					Cart.Payment.CreditCardBalance = proc.Amount;
					Cart.Payment.CreditCardProcessed = true;
					Cart.Payment.EmployeeId = App.CurrentEmployee.EmployeeId;
					Cart.Payment.CreditCardPayment.Name = string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.Name) ? proc.m_creditCard.Name : Cart.Payment.CreditCardPayment.Name;
					Cart.Payment.CreditCardPayment.FirstName = proc.m_creditCard.FirstName;
					Cart.Payment.CreditCardPayment.LastName = proc.m_creditCard.LastName;
					// At most four leading characters are kept; "****" means the terminal masked
					// them, so FirstFour is left empty.
					Cart.Payment.CreditCardPayment.FirstFour = proc.m_creditCard.FirstFour.Length > 4 ? proc.m_creditCard.FirstFour.Substring(0, 4) : proc.m_creditCard.FirstFour;
					if (Cart.Payment.CreditCardPayment.FirstFour == "****")
						Cart.Payment.CreditCardPayment.FirstFour = string.Empty;
					// The last four characters are kept; for example "XXXXXXXX1234" gives "1234".
					Cart.Payment.CreditCardPayment.LastFour = proc.m_creditCard.LastFour.Length > 4 ? proc.m_creditCard.LastFour.Substring(proc.m_creditCard.LastFour.Length - 4) : proc.m_creditCard.LastFour;
					Cart.Payment.CreditCardPayment.Account = Cart.Payment.CreditCardPayment.FirstFour + Cart.Payment.CreditCardPayment.LastFour;
					Cart.Payment.CreditCardPayment.ReceiptInfo = proc.m_creditCard.ReceiptInfo;
					Cart.Payment.CreditCardTransaction = LastPaymentTransactionId;
					Cart.Payment.CreditCardPayment.CVV2 = proc.m_CvvResponse.ToString();
					Cart.Payment.CreditCardPayment.CardTypeFromDevice = (ESTServices.CardType)proc.m_creditCard.CardTypeFromDevice;
					// A three-character expiry gets a leading zero, so "526" becomes "0526"; other
					// lengths are kept.
					Cart.Payment.CreditCardPayment.ExpDate = (!string.IsNullOrEmpty(proc.m_creditCard.ExpDate) && proc.m_creditCard.ExpDate.Length == 3) ? "0" + proc.m_creditCard.ExpDate : proc.m_creditCard.ExpDate;
					// A zip or address already on the payment is kept; the terminal's value only
					// fills a blank one.
					Cart.Payment.CreditCardPayment.Zip = string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.Zip) ? proc.m_creditCard.Zip : Cart.Payment.CreditCardPayment.Zip;
					Cart.Payment.CreditCardPayment.Address = string.IsNullOrEmpty(Cart.Payment.CreditCardPayment.Address) ? proc.m_creditCard.Address : Cart.Payment.CreditCardPayment.Address;
					Cart.Payment.CreditCardPayment.PayerIdentifierToken = proc.PayerIdentifier;
					bCreditCardProcessed = true;
					SetCardImage(proc.m_creditCard.CardTypeFromDevice.ToString());

					// Once charged the amount cannot change and the MoneyControl's credit card
					// check box is turned off, so the card tender cannot be removed.
					doubleCCAmount.IsReadOnly = true;
					MoneyControl moneyControl = App.GetTopParent(this, typeof(MoneyControl)) as MoneyControl;
					if (moneyControl != null)
						moneyControl.checkCreditCard.IsEnabled = false;

					buttonScan.IsEnabled = false;
					buttonChargeCard.IsEnabled = false;
					// Lets the disabled buttons show before the modal approval message.
					App.DoEvents();
					App.MessageBoxShow(App.GetTopParent(this), "Approved", "Transaction Approved", MessageBoxButton.OK);
					break;

				case ResponseType.Cancelled:
					buttonScan.IsEnabled = true;
					EnableChargeCardButton(null);
					App.MessageBoxShow(App.GetTopParent(this), "Transaction Cancelled");
					break;

				case ResponseType.Declined:
					buttonScan.IsEnabled = true;
					EnableChargeCardButton(null);
					// The approval is cleared and the attempted amount goes back on both the
					// payment and the processor.
					proc.m_sApprovalCode = string.Empty;
					Cart.Payment.CreditCardProcessed = false;
					Cart.Payment.CreditCardApproval = string.Empty;
					Cart.Payment.CreditCardBalance = proc.Amount = dAmountAttempted;
					App.MessageBoxShow(App.GetTopParent(this), string.Format("Transaction declined, status = {0}", !string.IsNullOrEmpty(proc.m_sResponseText) ? proc.m_sResponseText : proc.m_Response.ToString()));

					// The decline is recorded and a receipt printed only when the facility has a
					// declined id and a payment transaction exists.
					if (Cart.TransactionCart.Location.DeclinedId != Guid.Empty && LastPaymentTransactionId != Guid.Empty)
					{
						App.estClient.UpdatePaymentStatus(LastPaymentTransactionId, !string.IsNullOrEmpty(proc.m_sResponseText) ? proc.m_sResponseText : proc.m_Response.ToString(), string.Empty, App.RegistrationAuthorization);
						ESTServices.Response_Declined declined = App.estClient.UpdatePaymentStatusDeclined(LastPaymentTransactionId, Cart, App.RegistrationAuthorization);
						if (!declined.Success)
						{
							App.MessageBoxShow("Unable to record payment in Storage Commander, please try again or contact Technical Support.");
							// Leaves the case without a receipt when the service did not record
							// the decline.
							break;
						}

						ReceiptWindow receiptWindow = new ReceiptWindow();
						receiptWindow.Owner = App.GetTopParent(this);
						receiptWindow.Location = Cart.TransactionCart.Location;
						if (Cart.TransactionCart.Contract != null)
							receiptWindow.Entity = Cart.TransactionCart.Contract.Entity;
						receiptWindow.DocList = new List<ESTServices._DescriptionListItem>();
						receiptWindow.DocList.Add(new ESTServices._DescriptionListItem { Description = "Payment Declined Receipt", Identifier = declined.NoticeId });
						receiptWindow.ShowDialog();
					}
					break;

				// Neither outcome changes the cart; the user checks the terminal and can scan
				// again.
				case ResponseType.NotSure:
				case ResponseType.Pending:
					buttonScan.IsEnabled = true;
					EnableChargeCardButton(null);
					App.MessageBoxShow(App.GetTopParent(this), "Transaction Response Pending. Please check the terminal and try again.");
					break;

				default:
					buttonScan.IsEnabled = true;
					EnableChargeCardButton(null);
					App.MessageBoxShow(App.GetTopParent(this), string.Format("Error, unable to process the card: {0}", !string.IsNullOrEmpty(proc.m_sResponseText) ? proc.m_sResponseText : proc.m_Response.ToString()));
					break;
			}
		}

		#endregion

		#region Events

		private void _timer_Tick(object sender, EventArgs e)
		{
			// Stopped first, so one start gives one reset.
			_timer.Stop();
			ResetIngenico();
		}

		/// <summary>
		/// Runs on the worker thread and touches only the terminal; the result is read from
		/// cayanTerminal afterwards.
		/// </summary>
		private void _workerCayan_DoWork(object sender, DoWorkEventArgs e)
		{
			// The argument is AllowCardCharge: a sale, keyed on the terminal when asked, or else an
			// authorization that returns the card's token.
			if ((bool)e.Argument)
			{
				if (_allowManualCardEntry)
					cayanTerminal.SendKeyedSaleRequest();
				else
					cayanTerminal.SendSaleRequest();
			}
			else
			{
				cayanTerminal.AuthOnlyRequest();
			}
		}

		private void _workerCayan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The cancel button goes away first, whatever the outcome.
			buttonCancelCayan.IsEnabled = false;
			buttonCancelCayan.Visibility = Visibility.Collapsed;
			try
			{
				// An exception thrown in the worker arrives here as e.Error; the scan is offered
				// again instead of recording a result.
				if (e.Error != null)
				{
					App.LogError(e.Error);
					buttonScanCayan.IsEnabled = true;
					EnableChargeCardButton(null);
					return;
				}
				ProcessTerminalResponse(cayanTerminal, buttonScanCayan);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
				buttonScanCayan.IsEnabled = true;
			}
		}

		private void _workerFirstAmerican_DoWork(object sender, DoWorkEventArgs e)
		{
			// The same Boolean argument as the Cayan worker: a sale, or else an authorization.
			if ((bool)e.Argument)
				App.fa.SendSaleRequest();
			else
				App.fa.AuthOnlyRequest();
		}

		private void _workerFirstAmerican_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			buttonCancelFirstAmerican.IsEnabled = false;
			buttonCancelFirstAmerican.Visibility = Visibility.Collapsed;
			try
			{
				if (e.Error != null)
				{
					// The cursor is cleared here as ProcessTerminalResponse, which clears it
					// otherwise, is not reached.
					Mouse.OverrideCursor = null;
					App.LogError(e.Error);
					buttonScanIngenico.IsEnabled = true;
					EnableChargeCardButton(null);
					return;
				}
				ProcessTerminalResponse(App.fa, buttonScanIngenico);
			}
			catch (Exception ex)
			{
				Mouse.OverrideCursor = null;
				App.LogError(ex);
				buttonScanIngenico.IsEnabled = true;
			}
		}

		private void browserReceipt_LoadCompleted(object sender, NavigationEventArgs e)
		{
			try
			{
				// Kept for ProcessHostedPageEvent, which the hosted page timer also calls.
				doc = (mshtml.HTMLDocument)browserReceipt.Document;
				// The blank page shown after a cancel is not a payment result.
				if (doc != null && !doc.url.Contains("about:blank"))
				{
					ProcessHostedPageEvent();
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Authorizes the keyed or swiped card without charging it; an approval keeps the processor's
		/// token on the payment so the card can be stored for auto payments.
		/// </summary>
		private void buttonAuthorizeCard_Click(object sender, RoutedEventArgs e)
		{
			ESTServices._Processor processor = comboProcessor.SelectedItem as ESTServices._Processor;
			if (processor == null)
			{
				App.MessageBoxShow("The processor information was not loaded.  Please check the processor settings in the facility setup. (CC-Auth)");
				return;
			}

			try
			{
				// Turned off while the request runs; every failure path turns it back on, an
				// approval leaves it off.
				buttonAuthorizeCard.IsEnabled = false;
				ProcessorBase proc;
				switch (processor.ProcessorType)
				{
					case ESTServices.EnumProcessorTypes.PayPros:
						// PayPros authorizes through the universal engine with the retail token as
						// merchant.
						proc = (ProcessorBase)ProcessorBase.ProcessorByType(ChargeEngine.UniversalEngine);
						proc.Merchant = processor.RetailToken;
						break;
					case ESTServices.EnumProcessorTypes.Cayan:
						Cayan cayan = new Cayan();
						cayan.SetAuthenticationData(processor.MerchantName, processor.MerchantId, processor.MerchantPassword);
						// The clerk is the employee's trimmed first and last name, and the
						// customer sees the facility's business name.
						cayan.ClerkId = App.CurrentEmployee.Entity.FirstName.Trim() + " " + App.CurrentEmployee.Entity.LastName.Trim();
						cayan.FacilityNameDisplayedToCustomer = ((MainWindow)Application.Current.MainWindow).CurrentFacility.LocationInfo.BusinessName;
						proc = cayan;
						break;
					case ESTServices.EnumProcessorTypes.OpenEdge:
						proc = new OpenEdge();
						proc.Merchant = processor.RetailToken;
						break;
					case ESTServices.EnumProcessorTypes.FirstAmerican:
						// First American uses the program's shared App.fa, reset before each use;
						// without it nothing can be authorized.
						if (App.fa == null)
						{
							App.MessageBoxShow("The First American wrapper service is not running. Please restart your computer or call Technical Support");
							buttonAuthorizeCard.IsEnabled = true;
							return;
						}
						App.fa.Reset();
						// Off the device, the keyed card data set below is what gets authorized.
						App.fa.IsUsingDevice = false;
						proc = App.fa;
						break;
					default:
						App.MessageBoxShow("Authorizing a card is not available for this processor. Use the card scan button instead.");
						buttonAuthorizeCard.IsEnabled = true;
						return;
				}

				Mouse.OverrideCursor = Cursors.AppStarting;
				// The amount box holds a double, converted to decimal for the processor.
				proc.Amount = Convert.ToDecimal(doubleCCAmount.Value.GetValueOrDefault());
				// A phone charge is sent as cardholder not present.
				proc.cardholderPresent = !checkTermPhoneCharge.IsChecked.GetValueOrDefault();
				proc.UseMPD = true;
				proc.m_creditCard = new Velsatro.Financial.Processing.CreditCard();
				// The full number, swiped from Tag or typed, goes to the processor and onto the
				// payment's account.
				proc.m_creditCard.Account = Cart.Payment.CreditCardPayment.Account = passwordCreditCardNumber.Tag != null ? passwordCreditCardNumber.Tag.ToString() : passwordCreditCardNumber.Password;
				proc.m_creditCard.ExpDate = Cart.Payment.CreditCardPayment.ExpDate;
				proc.m_creditCard.CVV2 = Cart.Payment.CreditCardPayment.CVV2;
				proc.m_creditCard.Name = Cart.Payment.CreditCardPayment.Name;
				proc.m_creditCard.Address = Cart.Payment.CreditCardPayment.Address;
				proc.m_creditCard.Zip = Cart.Payment.CreditCardPayment.Zip;
				// Missing track data is sent as empty strings.
				proc.m_creditCard.TrackI = Cart.Payment.CreditCardPayment.TrackI ?? string.Empty;
				proc.m_creditCard.TrackII = Cart.Payment.CreditCardPayment.TrackII ?? string.Empty;

				// A PreAuthorize transaction under the cart's contract gives the order id; without
				// it nothing is sent to the processor.
				ESTServices.Response_PayTran res = App.estClient.GetPaymentTransaction(Cart.TransactionCart.ContractId, ESTServices.EnumTransactionTypes.PreAuthorize, App.RegistrationAuthorization);
				if (!res.Success)
				{
					Mouse.OverrideCursor = null;
					App.MessageBoxShow(App.GetTopParent(this), "Unable to obtain new transaction order id.");
					buttonAuthorizeCard.IsEnabled = true;
					return;
				}
				LastPaymentTransactionId = res.TransactionId;
				orderId = proc.OrderId = res.OrderId;

				proc.AuthOnlyRequest();

				// The processor's id and status are recorded against the transaction before the
				// result is checked, so declines are kept too.
				processorTID = proc.TransId;
				App.estClient.UpdateProcessorTransactionId(res.TransactionId, proc.TransId, App.RegistrationAuthorization);
				App.estClient.UpdatePaymentStatus(res.TransactionId, proc.m_sResponseText, proc.m_AvsResult.ToString(), App.RegistrationAuthorization);
				Mouse.OverrideCursor = null;

				if (proc.m_Response == ResponseType.Approved)
				{
					// An approval keeps the processor's token, first and last four and card type,
					// so the card can be stored for auto payments.
					Cart.Payment.ProcessorId = processor.ProcessorId;
					Cart.Payment.CreditCardPayment.PayerIdentifierToken = proc.PayerIdentifier;
					Cart.Payment.CreditCardPayment.FirstFour = proc.m_creditCard.AccountFirstFour();
					Cart.Payment.CreditCardPayment.LastFour = proc.m_creditCard.AccountLastFour();
					Cart.Payment.CreditCardPayment.CardTypeFromDevice = (ESTServices.CardType)proc.m_creditCard.GetCardType();
					SetCardImage(proc.m_creditCard.CardType());
					App.MessageBoxShow(App.GetTopParent(this), "Approved", "Card Authorized", MessageBoxButton.OK);
				}
				else
				{
					buttonAuthorizeCard.IsEnabled = true;
					App.MessageBoxShow(App.GetTopParent(this), string.IsNullOrEmpty(proc.m_sResponseText) ? proc.m_Response.ToString() : proc.m_sResponseText);
				}
			}
			catch (Exception ex)
			{
				Mouse.OverrideCursor = null;
				buttonAuthorizeCard.IsEnabled = true;
				App.LogError(ex);
			}
		}

		private void buttonCancelCayan_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Turned off so the cancel is sent once.
				buttonCancelCayan.IsEnabled = false;
				// The terminal answers the running sale with a cancellation, which ends the worker.
				if (cayanTerminal != null)
					cayanTerminal.SendCancelRequest();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void buttonCancelFirstAmerican_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// App.fa answers its running request, which ends the First American worker.
				buttonCancelFirstAmerican.IsEnabled = false;
				if (App.fa != null)
					App.fa.SendCancelRequest();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void buttonCancelSignature_Click(object sender, RoutedEventArgs e)
		{
			EndCCSignature();
			// The sign-on-customer-screen button comes back so the signature can be asked for
			// again.
			buttonSignOnCustomerScreen.Visibility = Visibility.Visible;
		}

		private void doubleCCAmount_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<double?> e)
		{
			// Any amount change works out the charge button again, so an amount of 0 turns it off.
			EnableChargeCardButton(sender);
		}

		private void HostedPageTimer_Tick(object sender, EventArgs e)
		{
			// Polls the hosted payment page as LoadCompleted does.
			ProcessHostedPageEvent();
		}

		private void Ing_FormDataEvent(object o, IngenicoEventArgs e)
		{
			// FCT1 and ENTER act by the step; FCT2 and CANCEL at any step clear the card and
			// return the pad to its welcome screen.
			switch (e.nKeyValue)
			{
				case (int)Velsatro.Ingenico.Ingenico.KEYNUMBER.FCT1:
				case (int)Velsatro.Ingenico.Ingenico.KEYNUMBER.ENTER:
					// The customer accepted the charges: ask for the card.
					if (paymentProcessStep == PaymentProgress.ppDisplayAccountInfo)
					{
						paymentProcessStep = PaymentProgress.ppScanCard;
						ScanCreditCard();
					}
					// The customer signed: the pad is released a moment later, outside its own event.
					else if (paymentProcessStep == PaymentProgress.ppSignature && GetCCSignatureFromPad())
					{
						_timer.Start();
					}
					break;
				case (int)Velsatro.Ingenico.Ingenico.KEYNUMBER.FCT2:
				case (int)Velsatro.Ingenico.Ingenico.KEYNUMBER.CANCEL:
					ClearFields();
					ShowWelcome();
					break;
			}
		}

		private void Ing_MSRDataEvent(object o, IngenicoEventArgs e)
		{
			switch (e.nKeyValue)
			{
				case (int)Velsatro.Ingenico.Ingenico.KEYNUMBER.FCT2:
				case (int)Velsatro.Ingenico.Ingenico.KEYNUMBER.CANCEL:
					// A cancel while waiting for the swipe turns the card reader's events off
					// before the welcome screen.
					App.Ing.EnableMSRDataEvents(false);
					ShowWelcome();
					break;
				default:
					// A missing account number becomes empty, so the length test below is safe.
					string account = App.Ing.AccountNumber ?? string.Empty;
					Cart.Payment.CreditCardPayment.Account = account;
					Cart.Payment.CreditCardPayment.ExpDate = App.Ing.ExpirationDate;
					Cart.Payment.CreditCardPayment.FirstName = App.Ing.FirstName;
					Cart.Payment.CreditCardPayment.LastName = App.Ing.LastName;
					// First name, middle initial and last name are each trimmed and joined by
					// spaces, with the outer spaces trimmed.
					Cart.Payment.CreditCardPayment.Name = string.Format("{0} {1} {2}", string.IsNullOrEmpty(App.Ing.FirstName) ? string.Empty : App.Ing.FirstName.Trim(), string.IsNullOrEmpty(App.Ing.MiddleInitial) ? string.Empty : App.Ing.MiddleInitial.Trim(), string.IsNullOrEmpty(App.Ing.LastName) ? string.Empty : App.Ing.LastName.Trim()).Trim();
					// Only an account longer than seven characters gets first and last four; for a
					// 16-digit card these are its first four and last four digits.
					if (account.Trim().Length > 7)
					{
						Cart.Payment.CreditCardPayment.FirstFour = account.Substring(0, 4);
						Cart.Payment.CreditCardPayment.LastFour = account.Substring(account.Length - 4);
					}
					Cart.Payment.CreditCardPayment.TrackI = App.Ing.Track1Data;
					Cart.Payment.CreditCardPayment.TrackII = App.Ing.Track2Data;
					// The full number goes with the masked box, as a scan does.
					passwordCreditCardNumber.Tag = account;
					SetCardImage(Velsatro.Ingenico.Ingenico.CardType(account));

					// The reader is turned off after one read, so a second swipe is not taken.
					App.Ing.EnableMSRDataEvents(false);
					App.Ing.EnableMSR(false);
					buttonAuthorizeCard.IsEnabled = true;
					EnableChargeCardButton(null);
					// The customer signs for the card on the pad (shown here as it is read); without the
					// signature form the pad is released a moment later, outside its own event.
					if (formsHost.Child == null)
						formsHost.Child = new AxENFORMSIGDISPLAYLib.AxENFormSigDisplay();
					formsHost.Visibility = Visibility.Visible;
					// Form 33 is the pad's SignCC form; once it shows, the step moves to
					// ppSignature and the signature and form events are turned on so Enter reaches
					// GetCCSignatureFromPad.
					if (App.Ing.DisplaySignatureForm(33, App.Ing.GetFormName("SignCC")))
					{
						paymentProcessStep = PaymentProgress.ppSignature;
						App.Ing.EnableSigcapDataEvents(true);
						App.Ing.EnableFormDataEvents(true);
					}
					else
						_timer.Start();
					break;
			}
		}

		private void passwordCreditCardNumber_PasswordChanged(object sender, RoutedEventArgs e)
		{
			// The typed number stays in the box, which the charge reads. The card takes its first and last
			// four as a swipe does, and only those as its account (shown above, and kept with a phone charge).
			if (Cart != null && Cart.Payment != null && Cart.Payment.CreditCardPayment != null)
			{
				// For example "4111111111111111" gives FirstFour "4111", LastFour "1111" and
				// Account "41111111"; five characters give only LastFour, and three or fewer leave
				// both empty.
				string account = passwordCreditCardNumber.Password.Trim();
				Cart.Payment.CreditCardPayment.FirstFour = account.Length > 7 ? account.Substring(0, 4) : string.Empty;
				Cart.Payment.CreditCardPayment.LastFour = account.Length > 3 ? account.Substring(account.Length - 4) : string.Empty;
				Cart.Payment.CreditCardPayment.Account = Cart.Payment.CreditCardPayment.FirstFour + Cart.Payment.CreditCardPayment.LastFour;
			}
			EnableChargeCardButton(sender);
			// Any change to the number allows authorizing the card again.
			buttonAuthorizeCard.IsEnabled = true;
		}

		private void signatureControl_Signature_Cancelled(object sender, RoutedEventArgs e)
		{
			EndCCSignature();
			buttonSignOnCustomerScreen.Visibility = Visibility.Visible;
		}

		private void signatureControl_Signature_Complete(object sender, RoutedEventArgs e)
		{
			// The customer screen stored the signature on the card payment; it is kept here as the
			// pad's would be.
			signature_data = Cart.Payment.CreditCardPayment.Signature;
			EndCCSignature();
			// Hidden, not collapsed, so the layout stays and the card is not signed for twice.
			buttonSignOnCustomerScreen.Visibility = Visibility.Hidden;
		}

		#endregion
	}
}
