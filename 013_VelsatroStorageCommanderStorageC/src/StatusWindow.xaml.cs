/*
 * Runs a batch of pending autopay charges on a BackgroundWorker while this window shows progress,
 * then writes the results back and closes. Window_Loaded reads AutoPayRequests on the UI thread
 * and passes the array to the worker, whose DoWork calls ProcessTransaction. For each item, that
 * method rechecks the contract balance, picks and configures a payment engine, charges a card or
 * ACH, posts accepted payments and queues contract comments, and it collects in badList the items
 * that should stay pending. Progress text moves through fields the worker writes (sUnit, sName,
 * LastError) and _worker_ProgressChanged displays. IsCancelled is the shared stop flag, checked
 * before each item; on completion the items' states go back through UpdatePendingAutoPayItem and,
 * unless the run was cancelled, the owning PendingChargesWindow receives badList as its new list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;
using Velsatro.Financial.Processing;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Interaction logic for StatusWindow.xaml
	/// </summary>
	public partial class StatusWindow : Window
	{
		/// <summary>
		/// Set by the cancel button or by an attempt to close while the worker is busy; the worker
		/// loop reads it before each item and stops at that boundary, so the item in progress
		/// always finishes.
		/// </summary>
		private bool IsCancelled;
		/// <summary>
		/// Set false before a break when no engine could be created, and set true once the loop has
		/// ended normally.
		/// </summary>
		public bool IsProcessed;
		/// <summary>
		/// Public so the worker can be reached from outside; it is created in Window_Loaded and
		/// disposed and nulled in Window_Closing once it is idle.
		/// </summary>
		public BackgroundWorker _worker;
		/// <summary>
		/// Must be set before the window loads: ProcessTransaction reads its LocationId,
		/// AutoPayFullBalance, ProcessorType, Processors, LocationInfo and DefaultCulture for every
		/// item.
		/// </summary>
		public _Location Location;
		/// <summary>
		/// Dependency property backing AutoPayRequests; the worker never reads it, because
		/// Window_Loaded copies its value on the UI thread and hands it over as the worker
		/// argument.
		/// </summary>
		public static DependencyProperty myAutoPayRequestProperty = DependencyProperty.Register("myAutoPayRequests", typeof(myAutoPayRequest[]), typeof(StatusWindow));
		public myAutoPayRequest[] AutoPayRequests {
			get {
				return (myAutoPayRequest[])GetValue(myAutoPayRequestProperty);
			}
			set {
				SetValue(myAutoPayRequestProperty, value);
			}
		}
		public _AutoPayRequest itemToProcess;
		/// <summary>
		/// Shared status text: written by the worker for each item and shown by
		/// _worker_ProgressChanged as the second status line.
		/// </summary>
		public string LastError;
		/// <summary>
		/// Read only by the completion handler to decide whether to show LastError in a message
		/// box.
		/// </summary>
		private bool IsError;
		private string sClerkName;
		private string sFacilityName;
		/// <summary>
		/// Processor in use for the current item; it is reassigned per item during engine selection
		/// and keeps its value between items, so an item without its own processor id reuses what
		/// the previous item left.
		/// </summary>
		public _Processor Processor;
		/// <summary>
		/// Fallback used when an item's own processor id cannot be resolved and Processor is still
		/// null.
		/// </summary>
		public _Processor originalProcessor;
		/// <summary>
		/// TDBank processor found among the location's processors; once set, every later check or
		/// ACH item in the run is sent through a fresh TD engine built from it.
		/// </summary>
		public _Processor tdAchProcessor;

		public StatusWindow()
		{
			InitializeComponent();

			IsCancelled = false;
			IsProcessed = false;
			IsError = false;
			sClerkName = String.Empty;
			sFacilityName = String.Empty;
		}

		/// <summary>
		/// Cancel button: only raises the flag, so the current charge completes and the loop stops
		/// before the next item.
		/// </summary>
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			IsCancelled = true;
			App.DoEvents();
		}

        /// <summary>
        /// Set true only when the loop runs to its end or is left by cancel or break; an empty
        /// input or an outer exception leaves it false.
        /// </summary>
        public bool bWorkerFinished = false;
		/// <summary>
		/// Charges each selected item and returns the same array with its items updated in place,
		/// or null for null or empty input or an exception outside the per-item handler. Item
		/// outcomes: a zero or negative balance cancels the item; an approved and posted charge
		/// marks it Approved; a decline, an error, an unposted payment, a missing order id or an
		/// unselected item goes to badList. Comments are collected and sent in one batch after the
		/// loop.
		/// </summary>
		private myAutoPayRequest[] ProcessTransaction(myAutoPayRequest[] autoPays)
		{
			try
			{
				if (autoPays != null && autoPays.Length > 0)
				{
					// Progress counters are fields so _worker_ProgressChanged can read them; they
					// are reset for each run.
					nPercent = 0;
					nCount = 0;

					List<_Command> commands = new List<_Command>();
					List<_Comment> comments = new List<_Comment>();
					// Rebuilt for each run; the completion handler hands it to the owner window as
					// the list of charges still pending.
					badList = new List<myAutoPayRequest>();

					
					foreach (myAutoPayRequest r in autoPays)
					{
						if(IsCancelled)
                        {
							break;
                        }
						nCount++;
						// The balance is fetched from the server for each item right before
						// charging, so it reflects payments made since the pending list was built.
						var balance = App.estClient.GetContractBalance(r.AutoPayRequest.ContractId, App.RegistrationAuthorization);

                        // Runs before the IsSelected check, so unselected items with no balance
                        // are cancelled too. The item is not added to badList, so after a normal
                        // finish it drops out of the owner's pending list.
                        if (balance <= 0.00m)
                        {
                            r.IsSelected = false;
                            r.AutoPayRequest.Status = "Not Charged";
                            r.AutoPayRequest.IsCancelled = true;
							r.ResultString = "Customer no longer has an outstanding balance. Cancelled";
							_Comment oComment = new _Comment()
							{
								Timestamp = System.DateTime.SpecifyKind(System.DateTime.Now, DateTimeKind.Local),
								User = User,
								UserId = UserId,
                                ContractId = r.AutoPayRequest.ContractId,
                                Comment = $"Autopayment was cancelled due to contract balance being $0.00 or less. Balance at time of autopayment attempt: ${balance.ToString()}"
							};
							comments.Add(oComment);
                            continue;
                        }

                        // A smaller current balance lowers the charge: requested 120.00 with a
                        // balance of 80.00 charges 80.00. A larger balance leaves the requested
                        // amount, unless the location setting below applies.
                        if(balance > 0.00m && balance < r.AutoPayRequest.Balance)
                        {
                            r.AutoPayRequest.Balance = balance;
                        }

						// With AutoPayFullBalance the charge is always the current balance, even
						// above the request: requested 50.00 with a balance of 80.00 charges
						// 80.00.
						if (Location.AutoPayFullBalance)
						{
							r.AutoPayRequest.Balance = balance;
						}

						var cnt = autoPays.Length;
						// Percent of items reached so far, including skipped ones: item 3 of 4
						// gives 75; item 1 of 3 gives 33.33, which the int cast reports as 33.
						nPercent = ((decimal)nCount / (decimal)cnt) * 100;
						LastError = "Processing...";
						sUnit = r.AutoPayRequest.ContractItem.UnitName;
						// Business contracts show the business name; others show first and last
						// name with a space.
						sName = r.AutoPayRequest.ContractItem.Business ? r.AutoPayRequest.ContractItem.BusinessName : r.AutoPayRequest.ContractItem.FirstName + " " + r.AutoPayRequest.ContractItem.LastName;
						_worker.ReportProgress((int)nPercent);
						App.DoEvents();

						// re-process the selected items only
						if (r.IsSelected)
						{
							try
							{
								// The cart is what ProcessPayment posts later; its payment fields
								// are filled only after the processor accepts the charge.
								_CartContainer cart = new _CartContainer()
								{
									TransactionCart = new _TransactionCart()
									{
										EngineMode = EnumTransactionEngineMode.Payment,
										IsCalculated = false
									},
									Payment = new _PaymentBucket()
									{
										CheckPayment = new ESTServices.Check() { m_AccountType = ESTServices.AccountType.Checking },
										CreditCardPayment = new ESTServices.CreditCard(),
										DebitCardPayment = new ESTServices.DebitCard()
									},
									ShoppingCart = new _ShoppingCart()
								};
								cart.TransactionCart.ContractId = r.AutoPayRequest.ContractId;
								cart.TransactionCart.LocationId = this.Location.LocationId;
								cart.TransactionCart.Location = this.Location;
								// Uses Processor as it stands before the selection below, which
								// may still hold the previous item's processor; a null Processor
								// here throws and lands in the per-item catch.
								cart.Payment.ProcessorId = Processor.ProcessorId;

								EnumTransactionTypes etran; 
								
								// ACH needs both account and routing numbers; with either one
								// missing the item is charged as a credit card, and for TDBank a
								// lone AccountNumber is then read as a series id.
								if (!string.IsNullOrEmpty(r.AutoPayRequest.AutoPayItem.AccountNumber) && !string.IsNullOrEmpty(r.AutoPayRequest.AutoPayItem.RoutingNumber))
								{
									etran = EnumTransactionTypes.PaymentCheck;
								}
                                else
                                {
									etran = EnumTransactionTypes.PaymentCreditCard;
								}

								// Each charge needs a fresh order id from the server. When that
								// call fails, the item is skipped without being marked as an error
								// and is kept in badList.
								Response_PayTran transOrder = App.estClient.GetPaymentTransaction(r.AutoPayRequest.ContractId, etran, App.RegistrationAuthorization);
								if (!transOrder.Success)
								{
									LastError = "Unable to obtain new transaction order id.";
									r.ResultString = LastError;
									r.AutoPayRequest.IsProcessed = false;
									r.IsError = false;
									badList.Add(r);
									_worker.ReportProgress((int)nPercent);
									continue;
								}

								IProcessor oProcessor = null;
								bool bTdAch = false;
								// Looked up only for StorageCommanderPay locations with more than
								// one processor; the field is never cleared here, so a match
								// persists for the rest of the run.
								if (this.Location.Processors != null && Location.ProcessorType == EnumProcessorTypes.StorageCommanderPay && Location.Processors.Length > 1)
								{
									_Processor td = this.Location.Processors.FirstOrDefault(p => p.ProcessorType == EnumProcessorTypes.TDBank);
									if(td != null)
									{
										tdAchProcessor = td;
									}
								}

								// An item with its own processor id loads that processor from the
								// server, except for the one facility id compared here. A lookup
								// that returns nothing leaves Processor unchanged.
								if (r.AutoPayRequest.AutoPayItem.ProcessorId != Guid.Empty && App.RegistrationAuthorization.FacilityId != Guid.Parse("470450C0-7846-4550-8526-63424BD2D5A4"))
								{
									var dbProcessor = App.estClient.GetProcessor(r.AutoPayRequest.AutoPayItem.ProcessorId, App.RegistrationAuthorization);
									if (dbProcessor != null && dbProcessor.ProcessorId != Guid.Empty)
									{
										this.Processor = dbProcessor;
									}
									if (this.Processor == null) //still cannot find processor, then use whatever processor is on file
									{
										Processor = originalProcessor;
										if (this.Processor == null) //still cannot find processor so use whatever we have
										{
											// Last fallback: the location's first processor of the
											// location's own type, which can still be null and
											// then raises the exception below.
											this.Processor = this.Location.Processors.FirstOrDefault(p=>p.ProcessorType == this.Location.ProcessorType);
										}
									}
								}
                                else if (this.Location.ProcessorType == EnumProcessorTypes.StorageCommanderPay && App.RegistrationAuthorization.FacilityId != Guid.Parse("470450C0-7846-4550-8526-63424BD2D5A4"))
                                {
									// Without an item processor id, StorageCommanderPay locations
									// always switch to their first StorageCommanderPay processor;
									// other locations keep the current Processor.
									this.Processor = this.Location.Processors.FirstOrDefault(p => p.ProcessorType == EnumProcessorTypes.StorageCommanderPay);
								}

								// This exception is caught by the per-item handler, so only this
								// item fails with its message and the loop goes on.
								if (this.Processor == null)
								{
									throw new Exception("Unable to find available processor. Please contact technical support");
								}
								// Each case creates the matching charge engine and loads its
								// credentials from Processor; PayPros and any type not listed fall
								// through to the default engine, which uses RetailToken as the
								// merchant.
								switch (this.Processor.ProcessorType)
								{
									case EnumProcessorTypes.Cayan:
										oProcessor = ProcessorBase.ProcessorByType(ChargeEngine.CayanEngine);
										((Cayan)oProcessor).SetAuthenticationData(this.Processor.MerchantName, this.Processor.MerchantId, this.Processor.MerchantPassword);
										((Cayan)oProcessor).ClerkId = App.CurrentEmployee.Entity.FirstName.Trim() + " " + App.CurrentEmployee.Entity.LastName.Trim();
										((Cayan)oProcessor).FacilityNameDisplayedToCustomer = Location.LocationInfo.BusinessName;
										((Cayan)oProcessor).TerminalId = Settings.Default.TerminalID;
										break;

									case EnumProcessorTypes.OpenEdge:
										oProcessor = ProcessorBase.ProcessorByType(ChargeEngine.OpenEdgeEngine);
										oProcessor.Merchant = this.Processor.RetailToken;
										((OpenEdge)oProcessor).AchTransactionConditionCode = OpenEdge.EnumAchTransactionConditionCode.PPD_PrearrangedPayment;
										break;

									case EnumProcessorTypes.StorageCommanderPay:
                                        oProcessor = ProcessorBase.ProcessorByType(ChargeEngine.StorageCommanderPay);
										((StorageCommanderPay)oProcessor).SetAuthenticationData(this.Processor.MerchantId);
										((StorageCommanderPay)oProcessor).LanguagePreferenceMerchant = Location.DefaultCulture;
										// The literal test merchant id switches the engine into
										// debug mode.
										if (this.Processor.MerchantId == "StorageCommander-TestMerchant")
										{
											((StorageCommanderPay)oProcessor).IsDebug = true;
										}
										((StorageCommanderPay)oProcessor).achEntryContext = StorageCommanderPay.AchEntryContext.ProcessRecurringTransactions;

										oProcessor.bRecurringCharge = true;
										// Duplicate transactions are allowed only when the
										// customer's entity has more than one contract in the
										// server's answer; a null answer leaves them disallowed.
										bool customer_duplicates_allowed = false;
										var qContracts = App.estClient.GetContractsFromEntity(r.AutoPayRequest.ContractItem.EntityId, true, false, App.RegistrationAuthorization);
										if (qContracts?.Length > 1)
										{
											customer_duplicates_allowed = true;
										}
										((StorageCommanderPay)oProcessor).AllowDuplicateTransactions = customer_duplicates_allowed;
										((StorageCommanderPay)oProcessor).IsCvvPromptDisabled = Settings.Default.DisableCvvPromptOnTerminal;

										break;
                                    case EnumProcessorTypes.TDBank:
										oProcessor = ProcessorBase.ProcessorByType(ChargeEngine.TD);
										oProcessor.Merchant = this.Processor.MerchantId;
										// Every listed test is also matched by the final
										// StartsWith, so any address whose lower-cased country
										// starts with "ca" marks the location as Canadian.
										bool isCanada = Location.LocationInfo.Addresses.Any(a => a.Country.ToLower() == "canada" || a.Country.ToLower() == "can" || a.Country.ToLower() == "ca" || a.Country.ToLower().StartsWith("ca"));
										((TD)oProcessor).IsCanada = isCanada;
										((TD)oProcessor).SetCredentials(!string.IsNullOrEmpty(this.Processor.MerchantId) ? Convert.ToInt32(this.Processor.MerchantId) : 0, this.Processor.MerchantPassword, this.Processor.RegKey, this.Processor.AchMerchantId, "", !string.IsNullOrEmpty(this.Processor.DeviceId) ? Convert.ToInt32(this.Processor.DeviceId) : 0);
                                        // MerchantId and DeviceId in the call above are parsed as
                                        // integers, an empty string giving 0; non-numeric text
                                        // throws FormatException, which fails just this item. Here
                                        // a TDBank card item passes its AccountNumber as the
                                        // series id, which must parse as an int.
                                        if (etran == EnumTransactionTypes.PaymentCreditCard && !string.IsNullOrEmpty(r.AutoPayRequest.AutoPayItem.AccountNumber))
										{
											((TD)oProcessor).SeriesId = Convert.ToInt32(r.AutoPayRequest.AutoPayItem.AccountNumber);
											((TD)oProcessor).bRecurringCharge = true;
										}
										bTdAch = true;
										break;
									case EnumProcessorTypes.ELTEREL:
                                        oProcessor = ProcessorBase.ProcessorByType(ChargeEngine.ElterelPayments);
										((Elterel)oProcessor).SetAuthenticationData(this.Processor.MerchantId, this.Processor.MerchantName, this.Processor.MerchantPassword, this.Processor.DeviceId, Settings.Default.PAXDevId, this.Processor.ECommerceId, this.Processor.GatewayId, this.Processor.RegKey);
										((Elterel)oProcessor).AchTransactionConditionCode = Elterel.EnumAchTransactionConditionCode.BusinessToBusiness_CCD;
                                        ((Elterel)oProcessor).IsDebug = false;
										break;
									case EnumProcessorTypes.FirstAmerican:
										oProcessor = ProcessorBase.ProcessorByType(ChargeEngine.FirstAmericanBank);
										((FirstAmerican)oProcessor).SetAuthenticationData(new Guid(this.Processor.GatewayId), this.Processor.MerchantId, this.Processor.DeviceId, this.Processor.TransCenterId, this.Processor.RetailId, this.Processor.BankId, this.Processor.AchDeviceId);
										((FirstAmerican)oProcessor).IsUsingDevice = false;
										break;
                                    
                                    case EnumProcessorTypes.PayPros:
                                        default:
										oProcessor = ProcessorBase.ProcessorByType(ChargeEngine.ISOEngine);
										oProcessor.Merchant = this.Processor.RetailToken;
										break;
								}

								// A null engine from ProcessorByType stops the whole run; items
								// not yet reached stay unchanged.
								if (oProcessor != null)
								{
									bool isAch = false;
									oProcessor.OrderId = transOrder.OrderId;
									oProcessor.Amount = r.AutoPayRequest.Balance;
									oProcessor.UseMPD = true;
									// These flags apply to every engine, whatever its case above
									// set.
									oProcessor.bRecurringCharge = true;
									oProcessor.cardholderPresent = false;

									// Never assigned here, so the check path below always records
									// transOrder.TransactionId.
									Response_PayTran manAch = null;
									// FirstAmerican and ELTEREL do not receive the last four digits
									// as SecurePrimaryAccountNumber. Every other processor does.
									if (Processor.ProcessorType != EnumProcessorTypes.FirstAmerican && Processor.ProcessorType != EnumProcessorTypes.ELTEREL)
									{
										oProcessor.SecurePrimaryAccountNumber = r.AutoPayRequest.AutoPayItem.LastFour;
									}

									if (etran == EnumTransactionTypes.PaymentCreditCard)
									{
										// The chained assignment puts the stored token both on the
										// card and on the engine's PayerIdentifier. Name uses the
										// engine's customerName when one is set.
										oProcessor.m_creditCard = new Velsatro.Financial.Processing.CreditCard()
										{
											ExpDate = r.AutoPayRequest.AutoPayItem.Expiration,
											PayerIdentifierToken = oProcessor.PayerIdentifier = r.AutoPayRequest.AutoPayItem.Token,
											Address = r.AutoPayRequest.AutoPayItem.BillingAddress,
											Zip = r.AutoPayRequest.AutoPayItem.BillingZip,
											FirstName = r.AutoPayRequest.ContractItem.FirstName,
											LastName = r.AutoPayRequest.ContractItem.LastName,
											Name = (oProcessor.customerName != null) ? oProcessor.customerName : r.AutoPayRequest.ContractItem.FirstName + r.AutoPayRequest.ContractItem.LastName
										};
										// The outcome is read afterwards from m_Response,
										// m_sResponseText, m_sApprovalCode and related engine
										// fields.
										oProcessor.SendSaleRequest();
									}
									else
                                    {
										//approach from a different direction, run the ach by ach processor if it equals TD
                                        if (this.tdAchProcessor != null)
                                        {
											// This replaces the engine chosen by the switch, so
											// the ACH is sent by TD with tdAchProcessor's
											// credentials, while this.Processor, and with it the
											// ProcessorType checks below, stays the location's
											// processor.
											oProcessor = ProcessorBase.ProcessorByType(ChargeEngine.TD);
											oProcessor.OrderId = transOrder.OrderId;
											oProcessor.Amount = r.AutoPayRequest.Balance;
											oProcessor.UseMPD = true;
											oProcessor.bRecurringCharge = true;
											oProcessor.cardholderPresent = false;

											((TD)oProcessor).Merchant = this.tdAchProcessor.MerchantId;
											bool tdIsCanada = Location.LocationInfo.Addresses.Any(a => a.Country.ToLower() == "canada" || a.Country.ToLower() == "can" || a.Country.ToLower() == "ca" || a.Country.ToLower().StartsWith("ca"));
											((TD)oProcessor).IsCanada = tdIsCanada;
											((TD)oProcessor).SetCredentials(!string.IsNullOrEmpty(this.tdAchProcessor.MerchantId) ? Convert.ToInt32(this.tdAchProcessor.MerchantId) : 0, this.tdAchProcessor.MerchantPassword, this.tdAchProcessor.RegKey, this.tdAchProcessor.AchMerchantId, "", !string.IsNullOrEmpty(this.tdAchProcessor.DeviceId) ? Convert.ToInt32(this.tdAchProcessor.DeviceId) : 0);
										}
										oProcessor.m_checks = new Velsatro.Financial.Processing.Check()
										{
											m_AccountNumber = r.AutoPayRequest.AutoPayItem.AccountNumber,
											m_RoutingNumber = r.AutoPayRequest.AutoPayItem.RoutingNumber,
											m_AccountClass = (r.AutoPayRequest.AutoPayItem.AccountClass == ConfigurationManager.ESTServices.AccountClass.Business) ? Velsatro.Financial.Processing.AccountClass.Business : Velsatro.Financial.Processing.AccountClass.Personal,
											m_AccountType = (r.AutoPayRequest.AutoPayItem.AccountType == ConfigurationManager.ESTServices.AccountType.Checking) ? Velsatro.Financial.Processing.AccountType.Checking : Velsatro.Financial.Processing.AccountType.Savings,
											m_BankNumber = r.AutoPayRequest.AutoPayItem.BankNumber,
											m_CheckNumber = "ACH",
											m_FirstName = string.IsNullOrEmpty(r.AutoPayRequest.AutoPayItem.FirstName) ? r.AutoPayRequest.ContractItem.FirstName : r.AutoPayRequest.AutoPayItem.FirstName,
											m_LastName = string.IsNullOrEmpty(r.AutoPayRequest.AutoPayItem.LastName) ? r.AutoPayRequest.ContractItem.LastName : r.AutoPayRequest.AutoPayItem.LastName,
											m_CompanyName = r.AutoPayRequest.AutoPayItem.BusinessName,
											m_AddressCity = r.AutoPayRequest.AutoPayItem.City
										};
										oProcessor.m_checks.m_AddressState = r.AutoPayRequest.AutoPayItem.Region;
										oProcessor.m_checks.m_AddressStreet = r.AutoPayRequest.AutoPayItem.BillingAddress;
										oProcessor.m_checks.m_AddressZip = r.AutoPayRequest.AutoPayItem.BillingZip;
										oProcessor.m_checks.PayerIdentifierToken = oProcessor.PayerIdentifier = r.AutoPayRequest.AutoPayItem.Token;
										// A stored token switches UseMPD off for this ACH request;
										// an empty token or the text of Guid.Empty leaves it on.
										if (!string.IsNullOrEmpty(oProcessor.m_checks.PayerIdentifierToken) && oProcessor.m_checks.PayerIdentifierToken != Guid.Empty.ToString())
										{
											oProcessor.UseMPD = false;
										}

										if (
											this.Processor.ProcessorType == EnumProcessorTypes.FirstAmerican 
											|| this.Processor.ProcessorType == EnumProcessorTypes.ELTEREL 
											|| this.Processor.ProcessorType == EnumProcessorTypes.OpenEdge
											|| this.Processor.ProcessorType == EnumProcessorTypes.TDBank
										)
                                        {
											// The token is also cleared on the autopay item
											// itself, so the posted check payment below and the
											// write-back in the completion handler both carry an
											// empty token for these types.
											oProcessor.m_checks.PayerIdentifierToken = oProcessor.PayerIdentifier = r.AutoPayRequest.AutoPayItem.Token = string.Empty;
										}

										oProcessor.AchRequest();

										isAch = true;
									}
									// ACH records the text "ACH" where card payments record the
									// AVS result.
									if (isAch)
									{
										App.estClient.UpdatePaymentStatus(transOrder.TransactionId, oProcessor.m_sResponseText, "ACH", App.RegistrationAuthorization);
									}
									else
									{
										App.estClient.UpdatePaymentStatus(transOrder.TransactionId, oProcessor.m_sResponseText, oProcessor.m_AvsResult.ToString(), App.RegistrationAuthorization);
									}
									if (cart.TransactionCart.Cart == null)
									{
										cart.TransactionCart.Cart = new _ShoppingCart();
									}

									cart.TransactionCart.MoveOutOptions = new _MoveOutOptions();
									// Stays Unknown unless TypeOfCard parses as a CardType name
									// below.
									ESTServices.CardType ct = ESTServices.CardType.Unknown;
									// Some processors can report an approved response text while
									// leaving the response code at something other than Approved.
									// Any text starting with "APPROVED", in any letter case, is
									// promoted to Approved so the payment is posted rather than
									// treated as an error.
									if(!string.IsNullOrWhiteSpace(oProcessor.m_sResponseText) && oProcessor.m_sResponseText.StartsWith("APPROVED", StringComparison.OrdinalIgnoreCase) && oProcessor.m_Response != ResponseType.Approved)
                                    {
										oProcessor.m_Response = ResponseType.Approved;
                                    }
									// A check or ACH payment that comes back Pending is posted the
									// same way as an approved one. A credit card payment is posted
									// only on Approved.
									if (oProcessor.m_Response == ResponseType.Approved || (etran == EnumTransactionTypes.PaymentCheck && oProcessor.m_Response == ResponseType.Pending))
									{
										// Reached for approved results and for check Pending; the
										// card and check branches fill different parts of the same
										// payment bucket.
										cart.Payment.ContractId = r.AutoPayRequest.ContractId;
										cart.Payment.EmployeeId = App.CurrentEmployee.EmployeeId;
										if (etran == EnumTransactionTypes.PaymentCreditCard)
										{
											cart.Payment.CreditCardApproval = oProcessor.m_sApprovalCode;
											cart.Payment.CreditCardBalance = oProcessor.Amount;
											cart.Payment.CreditCardProcessed = true;
											cart.Payment.CreditCardTransaction = transOrder.TransactionId;
											cart.Payment.CreditCardPayment.CVV2 = oProcessor.m_CvvResponse.ToString();
											cart.Payment.CreditCardPayment.PayerIdentifierToken = string.IsNullOrEmpty(oProcessor.PayerIdentifier) ? r.AutoPayRequest.AutoPayItem.Token : oProcessor.PayerIdentifier;
											// The stored account is only the first four and last
											// four digits joined, for example "4111" and "1111"
											// give "41111111".
											cart.Payment.CreditCardPayment.Account = r.AutoPayRequest.AutoPayItem.FirstFour + r.AutoPayRequest.AutoPayItem.LastFour;
											cart.Payment.CreditCardPayment.FirstFour = r.AutoPayRequest.AutoPayItem.FirstFour;
											cart.Payment.CreditCardPayment.LastFour = r.AutoPayRequest.AutoPayItem.LastFour;
											
											if (Enum.TryParse(r.AutoPayRequest.AutoPayItem.TypeOfCard, out ct))
											{
												cart.Payment.CreditCardPayment.CardTypeFromDevice = ct;
											}
											cart.Payment.CreditCardPayment.Name = r.AutoPayRequest.AutoPayItem.BillingName;
											cart.Payment.CreditCardPayment.Address = r.AutoPayRequest.AutoPayItem.BillingAddress;
											cart.Payment.CreditCardPayment.Zip = r.AutoPayRequest.AutoPayItem.BillingZip;
											// Slashes are removed from the expiration: "12/27"
											// becomes "1227".
											cart.Payment.CreditCardPayment.ExpDate = r.AutoPayRequest.AutoPayItem.Expiration.Replace("/", "");
											cart.Payment.CreditCardPayment.ReceiptInfo = oProcessor.m_creditCard.ReceiptInfo;
											// A Cayan sale is named by the token its reply
											// gave, which its void sends.
											string saleTid = oProcessor is Cayan ? oProcessor.PayerIdentifier : oProcessor.TransId;
											if (!string.IsNullOrEmpty(saleTid))
											{
												App.estClient.UpdateProcessorTransactionId(transOrder.TransactionId, saleTid, App.RegistrationAuthorization);
											}
											// TDBank card items without a stored series id keep
											// the SeriesId the engine now holds; it is written
											// back with the item and, on the next run, is passed
											// to the engine as SeriesId.
											if (bTdAch && string.IsNullOrEmpty(r.AutoPayRequest.AutoPayItem.AccountNumber))
											{
												r.AutoPayRequest.AutoPayItem.AccountNumber = ((TD)oProcessor).SeriesId.ToString();
											}
										}
										else
										{
											cart.Payment.CheckApproval = oProcessor.m_sApprovalCode;
											cart.Payment.CheckProcessed = true;
											cart.Payment.CheckBalance = oProcessor.Amount;
											cart.Payment.CheckTransaction = manAch == null ? transOrder.TransactionId : manAch.TransactionId;
											cart.Payment.CheckPayment.PayerIdentifierToken = string.IsNullOrEmpty(oProcessor.PayerIdentifier) ? r.AutoPayRequest.AutoPayItem.Token : oProcessor.PayerIdentifier;
											cart.Payment.CreditCardPayment.PayerIdentifierToken = cart.Payment.CheckPayment.PayerIdentifierToken;
											// Business maps to 1 and anything else to 0; Checking
											// maps to 1 and anything else to 0, cast back to the
											// service enums.
											cart.Payment.CheckPayment.m_AccountClass = (ConfigurationManager.ESTServices.AccountClass)((r.AutoPayRequest.AutoPayItem.AccountClass == ConfigurationManager.ESTServices.AccountClass.Business) ? 1 : 0);
											cart.Payment.CheckPayment.m_AccountType = (ConfigurationManager.ESTServices.AccountType)((r.AutoPayRequest.AutoPayItem.AccountType == ConfigurationManager.ESTServices.AccountType.Checking) ? 1 : 0);
											cart.Payment.CheckPayment.m_BankNumber = r.AutoPayRequest.AutoPayItem.BankNumber;
											cart.Payment.CheckPayment.m_CheckNumber = string.Empty;
											cart.Payment.CheckPayment.m_AccountNumber = r.AutoPayRequest.AutoPayItem.AccountNumber;
											cart.Payment.CheckPayment.m_RoutingNumber = r.AutoPayRequest.AutoPayItem.RoutingNumber;
											cart.Payment.CheckPayment.m_FirstName = r.AutoPayRequest.AutoPayItem.FirstName;
											cart.Payment.CheckPayment.m_LastName = r.AutoPayRequest.AutoPayItem.LastName;
											cart.Payment.CheckPayment.m_CompanyName = r.AutoPayRequest.AutoPayItem.BusinessName;
											cart.Payment.CheckPayment.ReceiptInfo = oProcessor.m_checks.ReceiptInfo;
										}

										// Posts the payment to the contract; the aftermath call
										// runs only after a successful post.
										var procResult = App.estClient.ProcessPayment(cart, true, App.RegistrationAuthorization);
										if (procResult.Success)
										{
											App.estClient.ProcessPaymentAftermath(cart.TransactionCart.ContractId, App.RegistrationAuthorization);
											r.AutoPayRequest.IsProcessed = true;
											LastError = oProcessor.m_sResponseText;
											r.IsError = false;
										}
										else
										{
											// The card was charged, so the item stays processed
											// and is not charged again.
											LastError = "Unable to post payment to the server.";
											// IsProcessed stays true so a later run does not
											// charge the card again, while IsError routes the item
											// to badList below.
											r.ResultString = LastError;
											r.AutoPayRequest.IsProcessed = true;
											r.IsError = true;
											App.LogError(String.Format("Autopay charge approved but not posted. ContractID: {0}", r.AutoPayRequest.ContractId.ToString("D")), true);
										}

										// r.IsError is set from the posting result above, so an
										// item whose payment was not posted skips the gate update,
										// is left unselected and is kept in badList. The status is
										// then set to its result text.
										if (!r.IsError)
										{
											// Builds a Gate command such as
											// "Update,ContractId=<id>" for each posted payment and
											// collects it in commands.
											_Command command = new _Command()
											{
												CommandType = EnumCommandTypes.Gate,
												LocationID = this.Location.LocationId,
												Command = string.Format("Update,ContractId={0}", r.AutoPayRequest.ContractId)
											};
											commands.Add(command);
										}
										

										if (!r.IsError)
										{
											r.AutoPayRequest.Status = "Approved";
											r.AutoPayRequest.IsProcessed = true;
											r.IsSelected = false;
										}
										else
										{
											// The pending list shows "Unable to post payment to
											// the server." for this item.
											r.AutoPayRequest.Status = r.ResultString;
											r.IsSelected = false;
											badList.Add(r);
											_worker.ReportProgress((int)nPercent);
											continue;
										}																				
									}
									else if (oProcessor.m_Response == ResponseType.Declined)
									{
										// Declined: recorded as an error with the processor's
										// text, left unprocessed, kept in badList, noted in a
										// contract comment and written to the server as declined.
										LastError = oProcessor.m_sResponseText;

										r.AutoPayRequest.Status = oProcessor.m_sResponseText;
										r.IsError = true;

										r.AutoPayRequest.IsProcessed = false;
										r.ResultString = LastError;
										badList.Add(r);
										_worker.ReportProgress((int)nPercent);
										_Comment oComment = new _Comment()
										{
											Timestamp = System.DateTime.SpecifyKind(System.DateTime.Now, DateTimeKind.Local),
											User = User,
											UserId = UserId,
											ContractId = r.AutoPayRequest.ContractId,
											Comment = "Card declined: (" + r.AutoPayRequest.AutoPayItem.FirstFour + "..." + r.AutoPayRequest.AutoPayItem.LastFour + "): " + oProcessor.m_sResponseText
										};
										comments.Add(oComment);

										// A failed write only shows a message; the item has
										// already been added to badList.
										var dpResult = App.estClient.UpdatePaymentStatusDeclined(transOrder.TransactionId, cart, App.RegistrationAuthorization);
										if (!dpResult.Success)
										{
											App.MessageBoxShow("Unable to write declined credit card transaction to database");
										}
										continue;
									}
									else
									{
										// Any other result, including Pending on a card, is
										// handled like a decline without the server write.
										LastError = oProcessor.m_sResponseText;

										r.AutoPayRequest.Status = oProcessor.m_sResponseText;
										r.IsError = true;

										r.AutoPayRequest.IsProcessed = false;
										r.ResultString = LastError;
										badList.Add(r);
										_worker.ReportProgress((int)nPercent);
										_Comment oComment = new _Comment()
										{
											Timestamp = System.DateTime.SpecifyKind(System.DateTime.Now, DateTimeKind.Local),
											User = User,
											UserId = UserId,
											ContractId = r.AutoPayRequest.ContractId,
                                            Comment = "Error processing credit card autopay for (" + r.AutoPayRequest.AutoPayItem.FirstFour + "..." + r.AutoPayRequest.AutoPayItem.LastFour + "): " + oProcessor.m_sResponseText
										};
										comments.Add(oComment);
										continue;
									}
									// Reached only by approved items whose payment was posted; the
									// other outcomes leave the loop iteration earlier.
									r.AutoPayRequest.IsProcessed = true;
									r.IsError = false;
									r.ResultString = oProcessor.m_sResponseText.ToUpper();
								}
								else
								{
									// Ends the loop; the comment batch and the return below still
									// run.
									IsProcessed = false;
									break;
								}
							}
							catch (Exception ex)
							{
								// Catches exceptions from any step of this item, including
								// processor lookup, credential parsing and server calls, so one
								// bad item does not stop the batch.
								r.ResultString = "Error processing payment: " + ex.Message;
								r.AutoPayRequest.IsProcessed = false;
								r.IsError = true;
								// The item may already be in badList when the exception comes
								// after it was added, for example in a failing declined-status
								// write.
								if (!badList.Contains(r))
								{
									badList.Add(r);
								}
								App.LogError(ex);
							}
						}
						else
						{
							// Unselected items are not charged and stay pending in the owner's
							// list.
							badList.Add(r);
						}

						_worker.ReportProgress((int)nPercent);
					}

					// Comments are sent in one call after the loop, including after a cancel, and
					// only when at least one was queued.
					if (comments.Count > 0)
					{
						App.estClient.UpdateComments(comments.ToArray(), App.RegistrationAuthorization);
					}

					bWorkerFinished = true;
					IsProcessed = true;
					return autoPays;
				}
				else
				{
					// Null input or an empty array yields a null result, which the completion
					// handler receives as e.Result.
					return null;
				}
			}
			catch (Exception ex)
			{
				// Reached only for exceptions outside the per-item handler, such as the comment
				// batch call; the whole result becomes null.
				App.MessageBoxShow(string.Format("Error charging tokenized card(s)"));
				App.LogError(ex);
				return null;
			}
		}

		/// <summary>
		/// Starts the run as soon as the window loads: it wires the worker events, resets the
		/// progress bar, records clerk and facility names, and disables the owner's Process button
		/// until Window_Closing re-enables it.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			_worker = new BackgroundWorker();
			_worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
			_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
			_worker.ProgressChanged += new ProgressChangedEventHandler(_worker_ProgressChanged);
			// WorkerReportsProgress must be true or ReportProgress throws
			// InvalidOperationException.
			_worker.WorkerSupportsCancellation = true;
			_worker.WorkerReportsProgress = true;
			this.progressBar.Maximum = 100;
			this.progressBar.Value = 0;

			sClerkName = App.CurrentEmployee.Entity.FirstName.Trim() + " " + App.CurrentEmployee.Entity.LastName.Trim();
			sFacilityName = ((MainWindow)Application.Current.MainWindow).CurrentFacility.LocationInfo.BusinessName;

			// The dependency property is read here on the UI thread and passed as the worker
			// argument, since the worker thread cannot read it.
			myAutoPayRequest[] array = this.AutoPayRequests;
			App.DoEvents();
			_worker.RunWorkerAsync(array);

			// The Process button is disabled only when the owner is a PendingChargesWindow.
			if (this.Owner != null && this.Owner.GetType() == typeof(PendingChargesWindow))
			{
				((PendingChargesWindow)this.Owner).buttonProcess.IsEnabled = false;
			}

		}

		#region Background Worker
		/// <summary>
		/// Raised on the UI thread by ReportProgress; it shows the percent and the unit, customer
		/// and status text the worker last wrote to the shared fields.
		/// </summary>
		private void _worker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			this.progressBar.Value = e.ProgressPercentage;
			textStatus1.Text = String.Format("Unit: {0}, Customer: {1}", sUnit, sName);
			textStatus2.Text = LastError;
			// Replaces the status lines with a cancelling notice when a cancellation has been
			// requested through the worker.
			if (_worker.CancellationPending)
			{
				textStatus1.Text = "Cancelling...";
				textStatus2.Text = string.Empty;
			}
			App.DoEvents();
		}

		/// <summary>
		/// Runs on the UI thread after ProcessTransaction returns. A cancelled run writes every
		/// item's state back and closes at once. Otherwise it marks the owner dirty, writes the
		/// items back, and on success replaces the owner's list with badList; the window closes in
		/// every case.
		/// </summary>
		private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (IsError)
			{
				App.MessageBoxShow(LastError);
			}
			// The items' states, including those already charged, are saved before closing; the
			// owner's list is not replaced on this path.
			if (IsCancelled)
			{
				//try to recover list from the background worker
				AutoPayRequests = e.Result as myAutoPayRequest[];
				// Only the inner request of each item is sent to the server.
				List<_AutoPayRequest> ll = new List<_AutoPayRequest>();
				foreach(var apr in AutoPayRequests)
				{
					ll.Add(apr.AutoPayRequest);
				}

				App.estClient.UpdatePendingAutoPayItem(ll.ToArray(), App.RegistrationAuthorization);
				((PendingChargesWindow)this.Owner).Focus();
                Close();
                return;
			}

			try
			{
				// e.Result is the array ProcessTransaction returned, holding the items it updated
				// in place.
				AutoPayRequests = e.Result as myAutoPayRequest[];
				((PendingChargesWindow)this.Owner).IsDirty = true;
				App.WaitCursorChange();
				List<_AutoPayRequest> ll = new List<_AutoPayRequest>();
				foreach (var apr in AutoPayRequests)
				{
					ll.Add(apr.AutoPayRequest);
				}
				// Sends every item's updated state, charged or not, in one call.
				ESTServices.Response result = App.estClient.UpdatePendingAutoPayItem(ll.ToArray(), App.RegistrationAuthorization);
                if (!result.Success)
                {
					// On failure the first error is shown and the owner's list is left as it was;
					// the finally block below still closes the window.
					App.WaitCursorChange(true);
					App.MessageBoxShow(result.ErrorDescription[0]);
                    return;
                }
				((PendingChargesWindow)this.Owner).AutoPayRequests = badList.ToArray();
				((PendingChargesWindow)this.Owner).listDocs.GetBindingExpression(ItemsControl.ItemsSourceProperty).UpdateTarget();
			}

			catch (Exception ex)
			{
				App.LogError(ex);
			}
			finally
			{
				// Closing again runs Window_Closing, which by then finds the worker no longer busy
				// and releases it.
				this.Close();
			}
		}

		/// <summary>
		/// Runs on the worker thread; whatever ProcessTransaction returns becomes e.Result for the
		/// completion handler.
		/// </summary>
		private void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			myAutoPayRequest[] list = e.Argument as myAutoPayRequest[];
			e.Result = ProcessTransaction(list);
		}
		#endregion

		/// <summary>
		/// Closing during a run is refused and turned into a cancel request; the completion handler
		/// closes the window after the loop stops. Once idle, the worker is released and the
		/// owner's Process button re-enabled.
		/// </summary>
		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (_worker != null)
			{
				// Check to see if the background process is running
				if (_worker.IsBusy)
				{
					// The close is cancelled; the loop stops before its next item and the
					// completion handler then closes the window.
					IsCancelled = true;
					e.Cancel = true;
					return;
				}
				else // Free the objects
				{
					// Removes the three handlers before disposing, so the released worker holds no
					// references to this window.
					_worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
					_worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
					_worker.ProgressChanged -= new ProgressChangedEventHandler(_worker_ProgressChanged);
					_worker.Dispose();
					_worker = null;
				}
			}
			// Re-enables the Process button disabled in Window_Loaded.
			if (this.Owner != null && this.Owner.GetType() == typeof(PendingChargesWindow))
			{
				((PendingChargesWindow)this.Owner).buttonProcess.IsEnabled = true;
			}
		}

		/// <summary>
		/// Stamped as the author on every contract comment queued by ProcessTransaction.
		/// </summary>
		public System.Guid UserId;
		public string User;
		/// <summary>
		/// Unit and customer of the item in progress, written by the worker and shown by
		/// _worker_ProgressChanged.
		/// </summary>
		private string sUnit;
		private string sName;
		/// <summary>
		/// Number of items reached so far, skipped ones included; it is the numerator of nPercent.
		/// </summary>
		private int nCount;
		private decimal nPercent;

		/// <summary>
		/// Null until the first run; it holds the items the owner should still list as pending
		/// after a normal finish.
		/// </summary>
		private List<myAutoPayRequest> badList = null;
	}
}
