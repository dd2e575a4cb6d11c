/*
 * Handles the card-payment side of a WPF user control. It polls a hosted payment page in an
 * embedded browser for the outcome, drives a card-reader device through App.Ing, picks a payment
 * processor when the control loads, and checks a few text fields. ProcessHostedPageEvent reads the
 * browser's text on each call: a cancel, timeout or account-status message stops hostedPageTimer,
 * restores the buttons and records a status against LastPaymentTransactionId, while a "done"
 * signal in the page starts a processor query by orderId whose approved result is copied into
 * Cart.Payment. ScanCreditCard starts the device, ResetIngenico tears it down, and both depend on
 * bIngenico. UserControl_Loaded resolves Location once, fills billing fields and selects the
 * processor before EnableControlsByProcessType runs.
 */
using mshtml;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using QuaneniaSoftware.Windows.Controls.Editors;
using System.Runtime.InteropServices;

using Velsatro.Ingenico;
using Velsatro.Financial.Processing;
using QuaneniaSoftware.Windows.Controls;
using Visibility = System.Windows.Visibility;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	public partial class CreditcardControl : UserControl
	{
		/// <summary>
		/// Called on each poll while the hosted page is open. A branch that has a final answer
		/// stops hostedPageTimer. If the page shows "done" but the processor query returns empty
		/// text or "Transaction does not exist", no branch matches and the timer keeps running, so
		/// the next call queries again.
		/// </summary>
		private void ProcessHostedPageEvent()
		{
			try
			{
				// The document is read again on every call because the browser content changes as
				// the hosted page moves through its steps.
				doc = (HTMLDocument)browserReceipt.Document;

				// While the page is still loading, body or its text can be null. The checks below
				// are then skipped and only the Norlara restore at the end runs.
				if (doc != null && doc.body != null && doc.body.innerText != null)
				{
					// Matching is a case-sensitive substring search over all visible page text,
					// and both spellings of the cancel wording are accepted.
					if (doc.body.innerText.Contains("Function Canceled") || doc.body.innerText.Contains("Transaction Cancelled"))
					{
						hostedPageTimer.Stop();
						// Only the cancel branch blanks the browser. The timeout and
						// account-status branches leave the page on screen.
						browserReceipt.Navigate("About:blank", "", null, "");
						buttonScanIngenico.IsEnabled = true;
						EnableChargeCardButton();
						// The server-side payment record is marked with the same text that the
						// user is shown.
						App.estClient.UpdatePaymentStatus(LastPaymentTransactionId, "Transaction Cancelled", string.Empty, App.RegistrationAuthorization);
						Mouse.OverrideCursor = null;
						App.MessageBoxShow("Transaction Cancelled.");
						// The Norlara button is re-enabled only if this flow disabled it. Clearing
						// the flag makes sure it is restored only once.
						if (bNorlaraWasDisabled)
						{
							buttonScanNorlara.IsEnabled = true;
							bNorlaraWasDisabled = false;
						}
						return;
					}
					else if (doc.body.innerText.Contains("Remote Client Manager timeout"))
					{
						hostedPageTimer.Stop();
						buttonScanIngenico.IsEnabled = true;
						EnableChargeCardButton();
						Mouse.OverrideCursor = null;
						App.estClient.UpdatePaymentStatus(LastPaymentTransactionId, "Connection timed out, please retry.", string.Empty, App.RegistrationAuthorization);
						App.MessageBoxShow("Connection timed out, please retry.");
						if (bNorlaraWasDisabled)
						{
							buttonScanNorlara.IsEnabled = true;
							bNorlaraWasDisabled = false;
						}
						return;
					}
					else if (doc.body.innerText.Contains("Account Status must match Prod Environment"))
					{
						hostedPageTimer.Stop();
						buttonScanIngenico.IsEnabled = true;
						EnableChargeCardButton();
						Mouse.OverrideCursor = null;
						App.estClient.UpdatePaymentStatus(LastPaymentTransactionId, "Account Status does not match Production Environment.", string.Empty, App.RegistrationAuthorization);
						App.MessageBoxShow("Account Status does not match Production Environment.");
						if (bNorlaraWasDisabled)
						{
							buttonScanNorlara.IsEnabled = true;
							bNorlaraWasDisabled = false;
						}
						return;
					}
					else if (doc.getElementById("paymentFinishedSignal") != null)
					{
						// getAttribute returns an object. object.Equals with a string argument is
						// true only when the attribute holds the string "done"; a null or
						// non-string value does not match.
						if (Equals(doc.getElementById("paymentFinishedSignal").getAttribute("value", 0), @"done"))
						{
							// Builds a query, not a new charge, for the result of the payment
							// taken on the hosted page. It uses the merchant token of the selected
							// processor and the orderId sent to that page. If SelectedItem is not
							// a _Processor, the cast throws and the catch below logs it.
							var processor = new OpenEdge();
							processor.Merchant = ((ESTServices._Processor)comboProcessor.SelectedItem).RetailToken;
							processor.ChargeType = OpenEdge.EnumChargeType.CREDIT_CARD_QUERY_PAYMENT;

							processor.OrderId = orderId;
							// The result is read through the ProcessorBase fields that
							// ProcessResponse fills in.
							var prc = (ProcessorBase)processor;
							prc.ProcessResponse();

							// The timer stops only on a usable answer. Example: a response with
							// text "Approved" and no "does not exist" wording enters this block,
							// while empty text or "Invalid Reference Error: Transaction does not
							// exist" falls through so the query is retried on the next poll.
							if (prc.m_Response != ResponseType.Error && !string.IsNullOrEmpty(prc.m_sResponseText) && !prc.m_sResponseText.Contains("Invalid Reference Error: Transaction does not exist") && !processor.FullResponse.Contains("Invalid Reference Error: Transaction does not exist"))
							{
								hostedPageTimer.Stop();
								// The processor's TransId is stored first. If the status update
								// then fails, the timer is already stopped and the cart is not
								// filled, so the user must retry the charge.
								App.estClient.UpdateProcessorTransactionId(LastPaymentTransactionId, prc.TransId, App.RegistrationAuthorization);
								if (!App.estClient.UpdatePaymentStatus(LastPaymentTransactionId, prc.m_sResponseText, prc.m_AvsResult.ToString(), App.RegistrationAuthorization).Success)
								{
									Mouse.OverrideCursor = null;
									App.MessageBoxShow("Unable to record payment in Storage Commander, please try again or contact Technical Support.");
									EnableChargeCardButton();
									if (bNorlaraWasDisabled)
									{
										buttonScanNorlara.IsEnabled = true;
										bNorlaraWasDisabled = false;
									}
									return;
								}

								// The status has already been recorded for every outcome. Only an
								// Approved response fills the cart; other responses go to the else
								// branch.
								if (prc.m_Response == ResponseType.Approved)
								{
									Cart.Payment.ContractId = Cart.TransactionCart.ContractId;
									Cart.Payment.CreditCardApproval = prc.m_sApprovalCode;
									Cart.Payment.CreditCardBalance = prc.Amount;
									Cart.Payment.CreditCardProcessed = true;
									Cart.Payment.EmployeeId = App.CurrentEmployee.EmployeeId;
									Cart.Payment.CreditCardPayment.Name = prc.m_creditCard.Name;
									Cart.Payment.CreditCardPayment.FirstName = prc.m_creditCard.FirstName;
									Cart.Payment.CreditCardPayment.LastName = prc.m_creditCard.LastName;
									// Keeps at most the first four characters, e.g. "411111"
									// becomes "4111".
									Cart.Payment.CreditCardPayment.FirstFour = prc.m_creditCard.FirstFour.Length > 4 ? prc.m_creditCard.FirstFour.Substring(0, 4) : prc.m_creditCard.FirstFour;
									// Keeps at most the last four characters, e.g. "123456"
									// becomes "3456". The Account field built below is then the
									// eight-character "41113456".
									Cart.Payment.CreditCardPayment.LastFour = prc.m_creditCard.LastFour.Length > 4 ? prc.m_creditCard.LastFour.Substring(prc.m_creditCard.LastFour.Length - 4) : prc.m_creditCard.LastFour;
									// Putting it back together!
									Cart.Payment.CreditCardPayment.Account = Cart.Payment.CreditCardPayment.FirstFour + Cart.Payment.CreditCardPayment.LastFour;
									Cart.Payment.CreditCardPayment.ReceiptInfo = prc.m_creditCard.ReceiptInfo;
									Cart.Payment.CreditCardTransaction = LastPaymentTransactionId;
									Cart.Payment.CreditCardPayment.CVV2 = prc.m_CvvResponse.ToString(); // Needed for Hosted Page
									Cart.Payment.CreditCardPayment.CardTypeFromDevice = (ESTServices.CardType)prc.m_creditCard.CardTypeFromDevice;
									// A three-character expiry gets a leading zero, e.g. "125"
									// becomes "0125". Other lengths and empty values pass through
									// unchanged.
									Cart.Payment.CreditCardPayment.ExpDate = (!string.IsNullOrEmpty(prc.m_creditCard.ExpDate) && prc.m_creditCard.ExpDate.Length == 3) ? "0" + prc.m_creditCard.ExpDate : prc.m_creditCard.ExpDate;
									Cart.Payment.CreditCardPayment.Zip = prc.m_creditCard.Zip;
									Cart.Payment.CreditCardPayment.Address = prc.m_creditCard.Address;

									// The token is set only when the processor returned one, so an
									// existing token on the payment is kept otherwise.
									if (!string.IsNullOrEmpty(prc.PayerIdentifier))
									{
										Cart.Payment.CreditCardPayment.PayerIdentifierToken = prc.PayerIdentifier;
									}

									// Marks the card as processed, shows the brand image and locks
									// the amount. If this control sits inside a MoneyControl, that
									// control's credit-card checkbox is also disabled so the
									// payment cannot be switched away.
									this.bCreditCardProcessed = true;
									SetCardImage(prc.m_creditCard.CardTypeFromDevice.ToString());
									doubleCCAmount.IsReadOnly = true;

									MoneyControl mc = App.GetTopParent(this, typeof(MoneyControl)) as MoneyControl;
									if (mc != null)
										mc.checkCreditCard.IsEnabled = false;
								}
								else
								{
									// A non-approved response re-enables the scan and charge
									// buttons so the operator can retry, and shows the processor's
									// text.
									buttonScanIngenico.IsEnabled = true;
									EnableChargeCardButton();
									Mouse.OverrideCursor = null;
									App.MessageBoxShow(App.GetTopParent(this), string.Format("Unable to process with OpenEdge: {0}", prc.m_sResponseText));
								}

							}
							else if (prc.m_Response == ResponseType.Error)
							{
								// An Error response stops polling, records the processor text as
								// the payment status and restores the buttons.
								hostedPageTimer.Stop();
								buttonScanIngenico.IsEnabled = true;
								App.estClient.UpdatePaymentStatus(LastPaymentTransactionId, string.Format("Unable to process with OpenEdge: {0}", prc.m_sResponseText), string.Empty, App.RegistrationAuthorization);
								App.MessageBoxShow(browserReceipt.Document.ToString());
								EnableChargeCardButton();
								Mouse.OverrideCursor = null;
								App.MessageBoxShow(App.GetTopParent(this), string.Format("Unable to process with OpenEdge: {0}", prc.m_sResponseText));
								if (bNorlaraWasDisabled)
								{
									buttonScanNorlara.IsEnabled = true;
									bNorlaraWasDisabled = false;
								}
							}
						}
					}
				}
				// Runs on every poll, including while the page is still loading, so the Norlara
				// button comes back on the first tick after it was disabled.
				if (bNorlaraWasDisabled)
				{
					buttonScanNorlara.IsEnabled = true;
					bNorlaraWasDisabled = false;
				}
			}
			catch (Exception e)
			{
				// Any exception, including COM or cast failures, is logged and swallowed. The
				// catch does not stop hostedPageTimer, so the next poll runs again.
				App.LogError(e);
			}
		}

		private void ProcessHostedPageTD()
		{
			doc = (HTMLDocument)browserReceipt.Document;

			if (doc != null && doc.body != null)
			{
				var pageText = doc.body.innerText;
			}
		}

		private bool RecordApprovedPayment()
		{
			return false;
		}

		/// <summary>
		/// ShowWelcome checks bIngenico itself, so it must run before the flag is cleared. After
		/// that the devices are closed and the event handlers detached. The handlers can be
		/// detached with new delegate instances because delegates compare by target and method.
		/// </summary>
		private void ResetIngenico()
		{
			if (bIngenico)
			{
				ShowWelcome();
				bIngenico = false;
				App.Ing.CloseAllDevices();
				App.Ing.FormDataEvent -= new Velsatro.Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
				App.Ing.MSRDataEvent -= new Velsatro.Ingenico.Ingenico.IngenicoEventHandler(Ing_MSRDataEvent);
				App.Ing.SigcapDataEvent -= new Velsatro.Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
			}
		}

		/// <summary>
		/// Shows the device's swipe form and turns on the reader and its data events. Card data
		/// then arrives through the FormDataEvent and MSRDataEvent handlers that ResetIngenico
		/// later detaches.
		/// </summary>
		private void ScanCreditCard()
		{
			App.Ing.DisplayForm(32, App.Ing.GetFormName("SwipeCC"));
			App.Ing.EnableMSR(true);
			App.Ing.EnableFormDataEvents(true);
			App.Ing.EnableMSRDataEvents(true);
		}

		/// <summary>
		/// Maps a brand name to a relative image resource. Matching is exact and case-sensitive, so
		/// several spellings are listed per brand. An empty string leaves the current image
		/// unchanged, and a null throws on Length. Debit and Interac show their own image only when
		/// IsCanada is true.
		/// </summary>
		private void SetCardImage(string sType)
		{
			if (sType.Length > 0)
			{
				var Image = new BitmapImage();
				Image.BeginInit();

				switch (sType)
				{
					case "American Express":
					case "AmericanExpress":
					case @"Amex":
						Image.UriSource = new Uri(@"/Images/CreditCards/Amex.bmp", UriKind.Relative);
						break;

					case "MasterCard":
					case "Master Card":
						Image.UriSource = new Uri(@"/Images/CreditCards/MasterCard.bmp", UriKind.Relative);
						break;

					case @"Visa":
						Image.UriSource = new Uri(@"/Images/CreditCards/Visa.bmp", UriKind.Relative);
						break;

					case "Discover":
						Image.UriSource = new Uri(@"/Images/CreditCards/Discover.bmp", UriKind.Relative);
						break;

					case "Debit":
					case "Interac":
						if (IsCanada)
							Image.UriSource = new Uri(@"/Images/CreditCards/Interac.png", UriKind.Relative);
						else
							Image.UriSource = new Uri(@"/Images/CreditCards/Unknown.bmp", UriKind.Relative);
						break;

					default:
						Image.UriSource = new Uri(@"/Images/CreditCards/Unknown.bmp", UriKind.Relative);
						break;
				}

				// UriSource must be set between BeginInit and EndInit for the image to load from
				// it.
				Image.EndInit();
				imageCardType.Source = Image;
			}
		}

		/// <summary>
		/// Converts the window's centre from window coordinates to screen coordinates. DoEvents
		/// lets pending UI work finish before the cursor is moved. The coordinates are truncated to
		/// integers for SetCursorPos.
		/// </summary>
		private void SetMouseToCenterWindow()
		{
			Window w = App.GetTopParent(this);
			System.Windows.Point p = w.PointToScreen(new System.Windows.Point(w.Width / 2, w.Height / 2));

			App.DoEvents();
			SetCursorPos((int)p.X, (int)p.Y);
		}

		private void ShowCharges()
		{
		}

		/// <summary>
		/// Returns the device to its welcome form and turns off its form events and card reader. It
		/// does nothing when no device is in use.
		/// </summary>
		private void ShowWelcome()
		{
			if (bIngenico)
			{
				App.Ing.DisplayForm(30, App.Ing.GetFormName("Welcome"));
				App.Ing.EnableFormDataEvents(false);
				App.Ing.EnableMSR(false);
			}
		}

		/// <summary>
		/// If the name, address or zip is missing, the user is asked to confirm, and only Yes
		/// creates the token. When all three fields are filled, the token is created without
		/// asking.
		/// </summary>
		private void tdAutopay_Click(object sender, RoutedEventArgs e)
		{
			if (string.IsNullOrEmpty(textboxCCBilingAddress.Text) || string.IsNullOrEmpty(textboxCCBillZip.Text) || string.IsNullOrEmpty(textboxCCNameOnCard.Text))
			{
				if(App.MessageBoxShow("Please ensure the name on card, billing address and zip code are provided to get the best rate.\n\nWould you like to continue?", "Missing Fields", MessageBoxButton.YesNo,MessageBoxImage.Warning) == MessageBoxResult.Yes)
				{
					CreateTDToken();
				}
			}
			else
			{
				CreateTDToken();
			}
		}

		private void textboxCC_CVV_LostFocus(object sender, RoutedEventArgs e)
		{
			// Only lengths of one or two are rejected and cleared. An empty field is allowed, and
			// "12" is cleared while "123" is kept.
			if (((System.Windows.Controls.TextBox)sender).Text.Length < 3 && ((System.Windows.Controls.TextBox)sender).Text.Length > 0)
			{
				App.MessageBoxShow(@"Error: The ""CVV"" must be at least 3 characters.", "Incomplete Data", MessageBoxButton.OK, MessageBoxImage.Error);
				textboxCC_CVV.Text = string.Empty;
			}
		}

		private void textboxCCApproval_LostFocus(object sender, RoutedEventArgs e)
		{ 
			// Lengths one to four are rejected, while empty is allowed. Clearing the text raises
			// TextChanged, which calls EnableChargeCardButton, so the explicit disable comes after
			// it and stays in effect for phone charges.
			if (((System.Windows.Controls.TextBox)sender).Text.Length < 5 && ((System.Windows.Controls.TextBox)sender).Text.Length > 0)
			{
				App.MessageBoxShow(@"Error: The ""Approval Code"" must be at least 5 characters. Please ensure that you are typing the 3-4 digit number on the back of the card in the ""CVV"" field instead of this field, which is used to record the approval codes from previously processed payments.", "Incomplete Data", MessageBoxButton.OK, MessageBoxImage.Error);
				textboxCCApproval.Text = string.Empty;

				if (checkTermPhoneCharge.IsChecked.Value)
					buttonChargeCard.IsEnabled = false;
			}
		}

		private void textboxCCApproval_TextChanged(object sender, TextChangedEventArgs e)
		{
			EnableChargeCardButton();
		}

		/// <summary>
		/// The one-second timer is created once and not started here. Location is looked up only
		/// when unset, and any missing prerequisite returns silently before the processor panel is
		/// touched.
		/// </summary>
		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{
			try
			{
				if (!DesignerProperties.GetIsInDesignMode(this))
				{
					if (_timer == null)
					{
						_timer = new DispatcherTimer();
						_timer.Interval = new TimeSpan(0, 0, 1);
						_timer.Tick += new EventHandler(_timer_Tick);
					}
				}

				if (Location == null)
				{
					if (Application.Current == null) return;
					if (Application.Current.MainWindow == null) return;
					if (((MainWindow)Application.Current.MainWindow).CurrentFacility == null) return;
					if (((MainWindow)Application.Current.MainWindow).CurrentFacility.LocationId == Guid.Empty) return;
					if (App.RegistrationAuthorization == null) return;

					// Indexing [0] on an empty result throws, and the catch below handles it.
					Location = App.estClient.GetLocations(new Guid[] { ((MainWindow)Application.Current.MainWindow).CurrentFacility.LocationId }, true, false, ESTServices.EnumLocationTypes.Facility, App.RegistrationAuthorization)[0];
					if (Location == null) return;
				}

				PanelProcessorSelection.Visibility = Visibility.Hidden;

				if (!AllowCardCharge)
				{
					// For the one facility whose id is hard-coded here, the processor combo and
					// its label are hidden when card charging is not allowed.
					if (App.RegistrationAuthorization.FacilityId == Guid.Parse(@"470450C0-7846-4550-8526-63424BD2D5A4"))
					{
						comboProcessor.Visibility = System.Windows.Visibility.Collapsed;
						textProcessor.Visibility = System.Windows.Visibility.Collapsed;
					}

					if (Addresses != null && Addresses.Length > 0)
					{
						// Address preference is Primary, then Mailing, then Other; other address
						// types are never used.
						var ac = Addresses.FirstOrDefault(a => a.Type == ESTServices.EnumAddressTypes.Primary)
						?? Addresses.FirstOrDefault(a => a.Type == ESTServices.EnumAddressTypes.Mailing)
						?? Addresses.FirstOrDefault(a => a.Type == ESTServices.EnumAddressTypes.Other);

						if (ac != null)
						{
							this.textboxCCBilingAddress.Text = ac.AddressLine1;
							this.textboxCCBillZip.Text = ac.PostalCode;

							// A name the user has already typed is kept; the contract holder's
							// name fills only an empty field.
							if (this.textboxCCNameOnCard.Text == string.Empty)
							{
								if (Cart != null && Cart.TransactionCart != null && Cart.TransactionCart.Contract != null && Cart.TransactionCart.Contract.Entity != null)
									this.textboxCCNameOnCard.Text = Cart.TransactionCart.Contract.Entity.FirstName + @" " + Cart.TransactionCart.Contract.Entity.LastName;
							}
						}
					}
				}

				if (Cart != null)
				{
					if (Cart.TransactionCart != null && Cart.TransactionCart.Location != null)
					{
						// A location with a known processor type but no processor list gets a
						// one-element list built from the location itself.
						if (Cart.TransactionCart.Location.Processors == null || Cart.TransactionCart.Location.Processors.Length == 0)
						{
							if (Cart.TransactionCart.Location.ProcessorType != ESTServices.EnumProcessorTypes.Unknown)
								Cart.TransactionCart.Location.Processors = new ESTServices._Processor[1] { App.GetProcessorFromLocation(Cart.TransactionCart.Location) };
						}

						if (comboProcessor.Items != null)
						{
							// For the hard-coded facility, the panel is shown. The
							// default-processor setting is matched by Description among this
							// location's processors, and when there is no match the current
							// selection stays.
							if (App.RegistrationAuthorization.FacilityId == Guid.Parse(@"470450C0-7846-4550-8526-63424BD2D5A4"))
							{
								PanelProcessorSelection.Visibility = Visibility.Visible;
								if (string.IsNullOrEmpty(Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.DefaultProcessor))
									comboProcessor.SelectedIndex = 0;
								else
								{
									foreach (ESTServices._Processor i in Cart.TransactionCart.Location.Processors)
									{
										if (i.LocationId == Cart.TransactionCart.Location.LocationId)
										{
											if (i.Description == Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.DefaultProcessor)
											{
												comboProcessor.SelectedItem = i;
												break;
											}
										}
									}
								}
							}
							else if (comboProcessor.Items.Count > 1 && Location.ProcessorType != ESTServices.EnumProcessorTypes.StorageCommanderPay)
							{
								PanelProcessorSelection.Visibility = Visibility.Visible;
								if (string.IsNullOrEmpty(Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.DefaultProcessor))
									comboProcessor.SelectedIndex = 0;
								else
								{
									foreach (ESTServices._Processor i in Cart.TransactionCart.Location.Processors)
									{
										if (i.LocationId == Cart.TransactionCart.Location.LocationId)
										{
											if (i.Description.Contains("Credit"))
											{
												comboProcessor.SelectedItem = i;
												comboProcessor.IsEnabled = false;
												break;
											}
										}
									}
								}
							}
							else if (comboProcessor.Items.Count == 0 && Location.Processors != null && Location.Processors.Length > 0 && Location.ProcessorType == ESTServices.EnumProcessorTypes.StorageCommanderPay && !AllowCardCharge)
							{               
								// Binds the location's processors and selects the first
								// StorageCommanderPay entry. FindIndex returns -1 when there is
								// none, which clears the selection.
								comboProcessor.ItemsSource = Location.Processors;
								comboProcessor.SelectedIndex = Location.Processors.ToList().FindIndex((i) => { return i.ProcessorType == ESTServices.EnumProcessorTypes.StorageCommanderPay; });
							}
							else if (Location.Processors != null && Location.Processors.Length > 1 && Location.ProcessorType == ESTServices.EnumProcessorTypes.StorageCommanderPay)
							{
								// Looks for a StorageCommanderPay item in the combo. If none is
								// found and nothing is selected, the user is told and the method
								// returns before EnableControlsByProcessType.
								int scpComboIndex = -1;
								foreach (object o in comboProcessor.Items)
								{
									if (o.GetType() == typeof(ESTServices._Processor))
									{
										if (((ESTServices._Processor)o).ProcessorType == ESTServices.EnumProcessorTypes.StorageCommanderPay)
										{
											scpComboIndex = comboProcessor.Items.IndexOf(o);
											break;
										}
									}
								}
								if (scpComboIndex > -1)
								{
									comboProcessor.SelectedIndex = scpComboIndex;
								}

								if (comboProcessor.SelectedItem == null)
								{
									App.MessageBoxShow("Unable to find Storage Commander Pay processor. Please contact technical support");
									return;
								}
							}
							else if (comboProcessor.Items.Count == 1)
								comboProcessor.SelectedIndex = 0;
						}

						// Runs after selection so the enabled controls match the chosen processor.
						EnableControlsByProcessType();

						// For every other facility, this pass re-selects the configured default by
						// Description and can override the choice made above. An IsEnabled=false
						// set earlier stays in place.
						if (!string.IsNullOrEmpty(Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.DefaultProcessor))
						{
							if (App.RegistrationAuthorization.FacilityId != Guid.Parse(@"470450C0-7846-4550-8526-63424BD2D5A4"))
							{
								if (Cart.TransactionCart.Location.Processors != null && Cart.TransactionCart.Location.Processors != null && Cart.TransactionCart.Location.Processors.Length > 0)
								{
									var selectComboIndex = -1;
									foreach (object o in comboProcessor.Items)
									{
										if (o.GetType() == typeof(ESTServices._Processor))
										{
											if (((ESTServices._Processor)o).Description == Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.DefaultProcessor)
											{
												selectComboIndex = comboProcessor.Items.IndexOf(o);
												break;
											}
										}
									}
									if (selectComboIndex > -1)
									{
										comboProcessor.SelectedIndex = selectComboIndex;
									}
								}
							}

						}
					}
				}
			}
			catch (Exception ex)
			{
				// On failure, the device is shut down and its handlers detached, bIngenico is
				// cleared and the error is logged without rethrowing.
				if (bIngenico)
				{
					App.Ing.CloseAllDevices();
					App.Ing.FormDataEvent -= new Velsatro.Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
					App.Ing.MSRDataEvent -= new Velsatro.Ingenico.Ingenico.IngenicoEventHandler(Ing_MSRDataEvent);
					App.Ing.SigcapDataEvent -= new Velsatro.Ingenico.Ingenico.IngenicoEventHandler(Ing_FormDataEvent);
				}
				bIngenico = false;
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Clears bNorlara and releases the card device when the control leaves the tree. Errors
		/// are logged, not thrown.
		/// </summary>
		private void UserControl_Unloaded(object sender, RoutedEventArgs e)
		{
			try
			{
				if (bNorlara) bNorlara = false;
				ResetIngenico();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}
	}
}
