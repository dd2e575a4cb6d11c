/*
 * Runs a move-out wizard for one storage contract: the user picks a contract, recalculates
 * move-out billing, optionally adds merchandise, takes payment and then finishes. A single
 * _CartContainer built in the constructor is shared with the billing and merchandise child
 * controls, so every tab reads and writes the same transaction, payment and shopping-cart objects.
 * Window_Loaded copies the location into the cart, prepares an optional Cayan card device, starts
 * a background fetch of the reason list, and starts a 250 ms timer that recalculates whenever
 * anything is dirty. FinishButton_Clicked validates dates, balances and payments, reserves payment
 * transaction ids, sends a gate delete command, posts the cart to the service and then runs the
 * follow-up steps. Window_Closing cancels any pending device activity and tears down the worker,
 * timer and child controls.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Activities.Classes;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Documents;
using System.ComponentModel;
using System.Management;
using System.Text;
using System.Security.Principal;
using Velsatro.Map.Wpf;
using Microsoft.Win32;
using Velsatro.Financial.Processing;
using System.Data;
using System.Windows.Threading;
using System.Net;
using Twilio.Clients;
using Twilio.Rest.Pricing.V1;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Net.NetworkInformation;
using System.Windows.Media.Effects;
using System.Net.Http;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	public partial class MoveOutWindow : Window
    {
		#region Public Dependancy Properties

		/// <summary>
		/// Registered with a change callback. The constructor assigns a fresh container here and
		/// then hands the same instance to the billing control.
		/// </summary>
		public static DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(_CartContainer), 
            typeof(MoveOutWindow), new PropertyMetadata(new PropertyChangedCallback(CartChanged)));
		/// <summary>
		/// Passed to the contract list on load, and to both balance dialogs so they can offer other
		/// contracts as transfer targets.
		/// </summary>
		public static DependencyProperty ContractListItemsProperty = DependencyProperty.Register("ContractListItems", typeof(_ContractListItem[]), typeof(MoveOutWindow));
		/// <summary>
		/// Set in moveoutBilling_Recalculated to mirror whether the billing control is clean. The
		/// Finish button itself follows buttons.EnableFinish.
		/// </summary>
		public static DependencyProperty EnableFinishProperty = DependencyProperty.Register("EnableFinish", typeof(bool), typeof(MoveOutWindow));
		/// <summary>
		/// Defaults to true so a new window counts as dirty until the first recalculation copies
		/// the billing control's clean state into it.
		/// </summary>
		public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(MoveOutWindow), new PropertyMetadata(true));
		/// <summary>
		/// Must be set by the caller before the window loads. Window_Loaded reads
		/// Location.LocationId without a null check, and FinishButton_Clicked reads its backdating
		/// and login rules.
		/// </summary>
		public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(MoveOutWindow));

		#endregion

		#region Public Properties

		public _CartContainer Cart
		{
			get { return (_CartContainer)GetValue(CartProperty); }
			set { SetValue(CartProperty, value); }
		}

		static void CartChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			d.SetValue(MoveOutBilling.CartProperty, e.NewValue);
		}

		public _ContractListItem[] ContractListItems
		{
			get { return (_ContractListItem[])GetValue(ContractListItemsProperty); }
			set { SetValue(ContractListItemsProperty, value); }
		}

		public bool EnableFinish
		{
			get { return (bool)GetValue(EnableFinishProperty); }
			set { SetValue(EnableFinishProperty, value); }
		}

		public bool IsDirty
		{
			get { return (bool)GetValue(IsDirtyProperty); }
			set { SetValue(IsDirtyProperty, value); }
		}

		public _Location Location
		{
			get { return (_Location)GetValue(LocationProperty); }
			set { SetValue(LocationProperty, value); }
		}

		#endregion

		#region Private Variables

		/// <summary>
		/// Copied from Location on load so the worker thread reads a plain Guid. A WPF dependency
		/// property can only be read on the UI thread.
		/// </summary>
		private Guid _locationId;
		/// <summary>
		/// Hands the result from DoWork, which runs on a worker thread, to RunWorkerCompleted on
		/// the UI thread. It is cleared after the billing control takes it.
		/// </summary>
		private _DescriptionListItem[] _reasons;
		/// <summary>
		/// Created in Window_Loaded. Window_Closing refuses to close while it is busy, and
		/// otherwise unhooks and disposes it.
		/// </summary>
		private BackgroundWorker _worker;
		/// <summary>
		/// Created by PrepCayan only when the location uses the Cayan processor and the HasCayan
		/// setting is on. Otherwise it stays null, and CloseCayan checks for that.
		/// </summary>
		public Cayan cayan;
		public int cayanItem;
		/// <summary>
		/// Set to true by CloseCayan after the end-order request has been sent to the device.
		/// </summary>
		public bool cayanOrderEnded;
		/// <summary>
		/// Random.Next excludes its upper bound, so this is a four-digit value from 1000 to 9998.
		/// PrepCayan assigns it to the device as its OrderId.
		/// </summary>
		public int cayanOrderId;
		/// <summary>
		/// CloseCayan sends an end-order request only when this is true. The constructor starts it
		/// at false.
		/// </summary>
		public bool cayanOrderStarted;
		public decimal cayanOrderTax;
		public decimal cayanOrderTotal;
		/// <summary>
		/// Created on load. Window_Closing uses it to post a page view.
		/// </summary>
		private ApplicationInsightWindow aiw;
		private bool IsLoaded;
		/// <summary>
		/// Dispatcher timer with a 250 ms interval. Its ticks run on the UI thread, so Recalculate
		/// can touch controls directly.
		/// </summary>
		private DispatcherTimer TimerRecalc;

		#endregion

		/// <summary>
		/// Builds the shared cart in MoveOut engine mode with no refund or balance option and
		/// IsCalculated false. Finish therefore refuses to proceed until a recalculation marks the
		/// cart calculated.
		/// </summary>
		public MoveOutWindow()
		{
			InitializeComponent();
			Random random = new Random();
			this.cayanOrderId = random.Next(1000, 9999);
			this.cayanItem = 1;
			this.cayanOrderTax = new decimal(0);
			this.cayanOrderTotal = new decimal(0);
			this.cayanOrderStarted = false;
			this.cayanOrderEnded = false;
			Cart = new _CartContainer { 
				TransactionCart = new _TransactionCart {
					Contract = new _Contract(),	
					EngineMode = EnumTransactionEngineMode.MoveOut,
					MoveOutOptions = new _MoveOutOptions {  RefundType = EnumRefundTypes.None, BalanceOption = EnumMoveOutBalanceOptions.None },
					IsCalculated = false
				},
				Payment = new _PaymentBucket { CheckPayment = new ESTServices.Check { m_AccountType = ESTServices.AccountType.Checking }, CreditCardPayment = new ESTServices.CreditCard(), DebitCardPayment = new ESTServices.DebitCard() }, 
				ShoppingCart = new _ShoppingCart() 
			};
			Cart.TransactionCart.MoveOutOptions = new _MoveOutOptions { BalanceOption = EnumMoveOutBalanceOptions.None };
			// The billing control gets the same instance, so its recalculations write into the
			// cart that ProcessMoveOut later sends.
			moveoutBilling.Cart = Cart;
			// The handler attached here has an empty body.
			moveoutBilling.IsDirtyChanged +=new MoveOutBilling.IsDirtyChanged_EventHandler(moveout_IsDirtyChanged);
			// The merchandise control edits this shopping cart directly.
			// tabitemMerchandise_LostKeyboardFocus copies it into TransactionCart.Cart.
			merchandiseControl.ShoppingCart = Cart.ShoppingCart;
		}

		/// <summary>
		/// Runs on a thread-pool thread. If the service call throws, BackgroundWorker passes the
		/// exception to the completed handler, which does not read e.Error, so the billing control
		/// receives null reasons.
		/// </summary>
		private void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			_reasons = App.estClient.GetContractSourceListFor(new Guid[] { _locationId }, EnumMarketType.Reason, App.RegistrationAuthorization);
		}

		/// <summary>
		/// Runs back on the UI thread because the worker was started from Window_Loaded, so setting
		/// the control property here is allowed.
		/// </summary>
		private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			moveoutBilling.Reasons = _reasons;
			_reasons = null;
		}

        /// <summary>
        /// Returns true only after an end-order request is sent. That requires the Cayan processor
        /// with HasCayan on, a positive cash or check balance, an order marked as started, a device
        /// object, and an Online status check. Every other path returns false. The finish path
        /// ignores the result.
        /// </summary>
        private Boolean CloseCayan()
        {
            if (this.Cart.TransactionCart.Location.ProcessorType == EnumProcessorTypes.Cayan && Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.HasCayan)
            {
                if (this.Cart.Payment.CashBalance > 0 || this.Cart.Payment.CheckBalance > 0)
                {
                    if (this.cayanOrderStarted == true && this.cayan != null)
                    {
                        this.cayan.SendStatusCheck();
                        if (this.cayan.ResponseStatusCheck != Cayan.Enum_ResponseStatusCheck.Online)
                        {
                            App.LogError("The Cayan device is not online or active. Please check the device or contact Technical Support.", true);
                            return false;
                        }
                        else
                        {
                            // Send line item end order
                            Cayan.LineItem.EndOrder.Request.Required EndOrder = new Cayan.LineItem.EndOrder.Request.Required();
                            // Cash takes precedence: when both cash and check balances are
                            // positive, the order ends as a cash payment.
                            if (this.Cart.Payment.CashBalance > 0)
                            {
                                EndOrder.ExternalPaymentType = Cayan.LineItem.Enum_ExternalPaymentType.Cash;
                            }
                            else if (this.Cart.Payment.CheckBalance > 0)
                            {
                                EndOrder.ExternalPaymentType = Cayan.LineItem.Enum_ExternalPaymentType.Check;
                            }
                            else
                            {
                                EndOrder.ExternalPaymentType = Cayan.LineItem.Enum_ExternalPaymentType.Other;
                            }
                            this.cayan.SendLineItemEndOrder(EndOrder);
                            this.cayanOrderEnded = true;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

		/// <summary>
		/// The order of checks matters. The demo and calculation checks, the backdating rules, the
		/// extra employee login and the confirmation all run before any service call. The balance
		/// handling and then each payment type follow, and only after that the gate command and
		/// ProcessMoveOut.
		/// </summary>
		private void FinishButton_Clicked(object sender, RoutedEventArgs e)
		{
			if (App.IsDemo)
			{
				App.MessageBoxShow("The Demo version does not allow Move-Out to be processed.\n" +
								   "Please contact Velsatro Software for assistance at sales@vendor.example or 555-010-0100");
				return;
			}
			else if (!Cart.TransactionCart.IsCalculated)
			{
				// Marking billing dirty makes IsDirtyNow true. The recalculation timer then
				// recalculates once the user is back on the billing tab.
				moveoutBilling.IsDirty = true;
				App.MessageBoxShow("Please re-calculate before continuing.");
				return;
			}

            DateTime? moveoutDate = moveoutBilling.dtMoveOut.DateValue;
            DateTime minDate;
            // Positive values allow backdating up to that many days. For example, with 3 on day
            // 10, minDate is midnight of day 7, so day 7 passes and day 6 is rejected. A null
            // move-out date compares as false and passes. Negative values skip both checks.
            if (Location.RestrictBackdatingMoveOut > 0)
            {
                minDate = DateTime.Now.AddDays((Location.RestrictBackdatingMoveOut * -1)).Date;
                if (moveoutDate < minDate)
                {
                    App.MessageBoxShow($"You may not backdate a move-out more than {Location.RestrictBackdatingMoveOut} day(s) in the past", 
                        "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
                    return;
                }
            }
            // Zero forbids any date before today's midnight. Today itself is allowed.
            if (Location.RestrictBackdatingMoveOut == 0)
            {
                minDate = DateTime.Now.Date;
                if (moveoutDate < minDate)
                {
                    App.MessageBoxShow("You may not backdate move-outs");
                    return;
                }
            }

            // Bitwise flag test. If the owner's additional employee login returns false, the
            // move-out stops before anything is disabled.
            if ((Location.AdditionalLogins & EnumAdditionalLogins.MoveOut) == EnumAdditionalLogins.MoveOut)
			{
				if (!((MainWindow)Owner).AdditionalEmployeeLogin())
				{
					return;
				}
			}

			// Finish stays disabled from here on. Every later early return, the failure branch and
			// the catch all set it back to true, and the success path closes the window.
			buttons.EnableFinish = false;
			App.DoEvents();
			// The default result is No, and anything other than Yes (No, Cancel or closing the
			// box) aborts and restores the button.
			if (App.MessageBoxShow(string.Format("MOVE-OUT customer: {0} {1} from unit: {2}?",
														Cart.TransactionCart.Contract.Entity.FirstName,
														Cart.TransactionCart.Contract.Entity.LastName,
														Cart.TransactionCart.Contract.Unit.Name), 
														"Move-Out Confirmation", 
														MessageBoxButton.YesNoCancel, 
														MessageBoxImage.Question, 
														MessageBoxResult.No) != MessageBoxResult.Yes)
			{
				buttons.EnableFinish = true;
				e.Handled = true;
				return;
			}

			Mouse.OverrideCursor = Cursors.AppStarting;
			
			try
			{
				if (Cart.TransactionCart.MoveOutOptions == null)
				{
					Cart.TransactionCart.MoveOutOptions = new _MoveOutOptions { RefundType = EnumRefundTypes.None, BalanceOption = EnumMoveOutBalanceOptions.None };
				}

				//If any balance is due lets make sure we have set payment, refund or something.
				if (Cart.TransactionCart.TotalDue != 0)
				{
					Mouse.OverrideCursor = null;

					// A negative total is a credit owed to the customer, and the refund dialog
					// decides where it goes.
					if (Cart.TransactionCart.TotalDue < 0)
					{
						//If the total due is negative, you need to do something with it
						//Give the user a couple options to handle the overpayment
						Mouse.OverrideCursor = null;
						var moRefund = new MoveoutRefundOptions
						{
							Owner = this,
							CurrentContractID = Cart.TransactionCart.ContractId,
							ContractListItems = ContractListItems,
							Location = Location,
							CurrentContractEntityID = Cart.TransactionCart.Contract.EntityId
						};

						// Dispatcher.Invoke called from the UI thread runs the delegate
						// synchronously, so execution waits here until the modal dialog closes.
						Application.Current.Dispatcher.Invoke(() => { moRefund.ShowDialog(); });

						// A DialogResult of null, for example when the dialog is closed by its
						// window frame, converts to false and aborts just like Cancel.
						if (!Convert.ToBoolean(moRefund.DialogResult))
						{
							buttons.EnableFinish = true;
							return;
						}
						Mouse.OverrideCursor = null;

						if (Cart.TransactionCart.MoveOutOptions == null)
						{
							Cart.TransactionCart.MoveOutOptions = new _MoveOutOptions { RefundType = EnumRefundTypes.None, BalanceOption = EnumMoveOutBalanceOptions.None };
						}
						//Collect the options from the radio buttons stored in this dialog and set the appropriate options
						if (moRefund.radioHoldOnAccount.IsChecked.GetValueOrDefault())
						{
							Cart.TransactionCart.MoveOutOptions.BalanceOption = EnumMoveOutBalanceOptions.None;
						}
						else if (moRefund.radioForfeit.IsChecked.GetValueOrDefault())
						{
							Cart.TransactionCart.MoveOutOptions.BalanceOption = EnumMoveOutBalanceOptions.Forfeit;
						}
						else if (moRefund.radioTransfer.IsChecked.GetValueOrDefault())
						{
							Cart.TransactionCart.MoveOutOptions.BalanceOption = EnumMoveOutBalanceOptions.Transfer;
							Cart.TransactionCart.MoveOutOptions.TransferToContractID = moRefund.TransferToContractID;
						}
						else if (moRefund.radioRefund.IsChecked.GetValueOrDefault())
						{
							Cart.TransactionCart.MoveOutOptions.BalanceOption = EnumMoveOutBalanceOptions.Refund;
							if (moRefund.radioCash.IsChecked.GetValueOrDefault())
							{
								Cart.TransactionCart.MoveOutOptions.RefundType = EnumRefundTypes.Cash;
							}
							else if (moRefund.radioCheck.IsChecked.GetValueOrDefault())
							{
								Cart.TransactionCart.MoveOutOptions.RefundType = EnumRefundTypes.Check;
							}
							else if (moRefund.radioCreditCard.IsChecked.GetValueOrDefault())
							{
								Cart.TransactionCart.MoveOutOptions.RefundType = EnumRefundTypes.CreditCard;
							}
							else if (moRefund.radioDebitCard.IsChecked.GetValueOrDefault())
							{
								Cart.TransactionCart.MoveOutOptions.RefundType = EnumRefundTypes.DebitCard;
							}
							else
							{
								Cart.TransactionCart.MoveOutOptions.RefundType = EnumRefundTypes.None;
							}
						}
					}
					else
					{
						//The total was positive, but you haven't payed the whole amount so now we have to check to see if there is still more than 5 cents
						//of an amount left to pay, if there is, the user needs to do something with that remainder otherwise we should just go ahead and
						//pay whatever remainder exists and close the contract out
						if (Cart.TransactionCart.TotalDue - (Cart.Payment.CashBalance + Cart.Payment.CheckBalance 
								+ Cart.Payment.CreditCardBalance + Cart.Payment.DebitCardBalance) > 0)
						{
							Mouse.OverrideCursor = null;
							// Reached when TotalDue exceeds the sum of all four payment balances.
							// For example, 120.00 due with 100.00 in cash leaves 20.00, so this
							// dialog opens, while exactly 120.00 paid goes to the Payment branch
							// instead.
							var moDue = new MoveOutBalanceDueOptions
							{
								Owner = this,
								ContractListItems = ContractListItems,
								CurrentContractID = Cart.TransactionCart.ContractId,
								CurrentContractEntityID = Cart.TransactionCart.Contract.EntityId
							};

							Application.Current.Dispatcher.Invoke(() => { moDue.ShowDialog(); });

							// Cancelling or closing the dialog converts to false and returns
							// through the else branch, with Finish re-enabled.
							if (Convert.ToBoolean(moDue.DialogResult))
							{
								//They didn't just cancel out of the box, let's do something with the box
								if (Convert.ToBoolean(moDue.radioHoldOnAccount.IsChecked))
								{
									// Hold on account only resets the option. The checks below
									// still run independently of it.
									Cart.TransactionCart.MoveOutOptions.BalanceOption = EnumMoveOutBalanceOptions.None;
								}

								if (Convert.ToBoolean(moDue.radioPayment.IsChecked))
								{
									// Choosing payment sends the user to the payment tab and
									// abandons this finish attempt instead of setting any option.
									tabMain.SelectedItem = tabitemPayment;
									buttons.EnableFinish = true;
									return;
								}

								if (Convert.ToBoolean(moDue.radioUncollectable.IsChecked))
								{
									Cart.TransactionCart.MoveOutOptions.BalanceOption = EnumMoveOutBalanceOptions.Uncollectable;
								}
								else if (Convert.ToBoolean(moDue.radioTransfer.IsChecked))
								{
									Cart.TransactionCart.MoveOutOptions.BalanceOption = EnumMoveOutBalanceOptions.Transfer;
									Cart.TransactionCart.MoveOutOptions.TransferToContractID = moDue.TransferToContractID;
								}

								Mouse.OverrideCursor = null;
							}
							else
							{
								//They cancelled the moDue box so keep going through the move-out options
								buttons.EnableFinish = true;
								return;
							}
						}
						else
						{
							// The payments cover TotalDue, so the balance is settled as a payment.
							Cart.TransactionCart.MoveOutOptions.BalanceOption = EnumMoveOutBalanceOptions.Payment;
						}
					}
				}

				// Reused for the credit card, check and cash transaction requests below. Each one
				// stops the finish on failure and shows the first error description.
				Response_PayTran payTran;

				/*We want to be able to store the last four of the card number used to process for move-out,
					however if leaving credit card field blank, call to this WCF function needs to be skipped 
					or an empty token will be created*/
				if (moneyControl.creditcardControl.checkTermPhoneCharge.IsChecked.GetValueOrDefault() &&
				   !string.IsNullOrEmpty(Cart.Payment.CreditCardApproval))
				{
					// A phone charge that already has an approval code needs at least four
					// characters in the card number box before a transaction id is requested.
					if (string.IsNullOrEmpty(moneyControl.creditcardControl.textCreditCardNumber.Text) ||
						   moneyControl.creditcardControl.textCreditCardNumber.Text.Length < 4)
					{
						Mouse.OverrideCursor = null;
						App.MessageBoxShow("Please enter at least the last four digits of the credit card.");
						moneyControl.creditcardControl.textCreditCardNumber.Focus();
						buttons.EnableFinish = true;
						return;
					}

					// Reserves a credit card transaction id for the contract, records it on the
					// cart, and marks the card processed before updating the payment status.
					payTran = App.estClient.GetPaymentTransaction(Cart.TransactionCart.Contract.ContractId, EnumTransactionTypes.PaymentCreditCard, App.RegistrationAuthorization);
					if (!payTran.Success)
					{
						Mouse.OverrideCursor = null;
						App.MessageBoxShow(payTran.ErrorDescription[0]);
						buttons.EnableFinish = true;
						return;
					}
					Cart.Payment.CreditCardTransaction = payTran.TransactionId;
					Cart.Payment.CreditCardProcessed = true;
					App.estClient.UpdatePaymentStatus(payTran.TransactionId, "", "", App.RegistrationAuthorization);
				}
				else if (Cart.Payment.CreditCardBalance > 0 && !Cart.Payment.CreditCardProcessed)
				{
					// Without a phone-approved charge, any positive credit card amount must
					// already have been processed through the card control.
					Mouse.OverrideCursor = null;
					App.MessageBoxShow("An amount has been entered for a credit card, yet it has not been processed.\n\nClick the \"Charge Card\" button to process the card.",
						"Payment Error", MessageBoxButton.OK, MessageBoxImage.Error);
					moneyControl.tabitemCredit.Focus();
					buttons.EnableFinish = true;
					return;
				}

				if (Cart.Payment.CheckBalance > 0 && !Cart.Payment.CheckProcessed)
				{
					// An unprocessed check needs a check number before a transaction id is
					// requested.
					if (string.IsNullOrEmpty(Cart.Payment.CheckPayment.m_CheckNumber))
					{
						Mouse.OverrideCursor = null;
						App.MessageBoxShow("Check number is required.", "Payment Error", MessageBoxButton.OK, MessageBoxImage.Error);
						moneyControl.checkControl.textboxCheckNumber.Focus();
						buttons.EnableFinish = true;
						return;
					}

					payTran = App.estClient.GetPaymentTransaction(Cart.TransactionCart.Contract.ContractId, EnumTransactionTypes.PaymentCheck, App.RegistrationAuthorization);
					if (!payTran.Success)
					{
						Mouse.OverrideCursor = null;
						App.MessageBoxShow(payTran.ErrorDescription[0]);
						buttons.EnableFinish = true;
						return;
					}
					Cart.Payment.CheckTransaction = payTran.TransactionId;
					Cart.Payment.CheckProcessed = true;
					// The status for the check transaction is recorded as a non-ACH check.
					App.estClient.UpdatePaymentStatus(payTran.TransactionId, "Non-ACH", "", App.RegistrationAuthorization);
				}

				// Debit cards get no transaction request here. The amount must already have been
				// processed in the debit control, or the finish stops.
				if (Cart.Payment.DebitCardBalance > 0 && !Cart.Payment.DebitCardProcessed)
				{
					Mouse.OverrideCursor = null;
					App.MessageBoxShow("An amount has been entered for a debit card, but the transaction has not been processed.", 
						"Payment Error", MessageBoxButton.OK, MessageBoxImage.Error);
					moneyControl.tabitemDebit.Focus();
					buttons.EnableFinish = true;
					return;
				}

				// Cash has no processed flag, so any positive cash balance requests a transaction
				// id on every finish attempt that reaches this point.
				if (Cart.Payment.CashBalance > 0)
				{
					payTran = App.estClient.GetPaymentTransaction(Cart.TransactionCart.Contract.ContractId, EnumTransactionTypes.PaymentCash, App.RegistrationAuthorization);
					if (!payTran.Success)
					{
						Mouse.OverrideCursor = null;
						App.MessageBoxShow(payTran.ErrorDescription[0]);
						buttons.EnableFinish = true;
						return;
					}
					Cart.Payment.CashTransaction = payTran.TransactionId;
				}

				
                // The front image of the check is stored on the payment only when a check amount
                // exists and an image has been captured.
                if (Cart.Payment.CheckBalance > 0 && moneyControl.checkControl.imageCheckFront.Source != null)
                {
                    BitmapImage imageCheckFront = moneyControl.checkControl.imageCheckFront.Source as BitmapImage;
                    _FileObject f = App.CreateObjectFromImage(imageCheckFront, "Front");
                    Cart.Payment.CheckImageFront = f.Content;
                }
                if (Cart.Payment.CreditCardBalance > 0)
                {
                    // The captured signature data is attached to the credit card payment whenever
                    // a credit card amount exists.
                    Cart.Payment.CreditCardPayment.Signature = moneyControl.creditcardControl.signature_data;
                }

                Mouse.OverrideCursor = Cursors.AppStarting;
				string deadboltId = Cart.TransactionCart.Contract.AccessCode;


				//	Remove a dead bolt if there is one <START>

				_Command command = new _Command()
				{
					CommandType = EnumCommandTypes.Gate,
					LocationID = Cart.TransactionCart.LocationId,
					Command = string.Format("Delete,ContractId={0}", Cart.TransactionCart.Contract.ContractId)
				};

				// The gate delete command is first queued with the service. It is run locally and
				// marked completed only when queuing succeeds. If local processing returns false,
				// the command is never completed, and the move-out continues either way.
				Response_Command response_Command = App.estClient.AddCommand(command, App.RegistrationAuthorization);

				if (response_Command.Success)
				{
					command.CommandId = response_Command.CommandId;
					bool success = App.ProcessGateCommand(Cart.TransactionCart.Contract.Unit.LocationId, Cart.TransactionCart.Contract.ContractId, command.Command);
					if (success)
					{
						ESTServices._GateInfo gateInfo = App.estClient.GetGateInfoFor(Cart.TransactionCart.Contract.ContractId, App.RegistrationAuthorization);
						if (gateInfo.GateType != ESTServices.GateSystem.None)
						{
							// A failure on the secondary gate system only shows a message. The
							// command is still marked completed afterward.
							if(!App.SendGateCommandToSecondaryGate(gateInfo, command.Command, command.LocationID))
							App.MessageBoxShow("Unable to send gate update to secondary security system: " 
								+ gateInfo.GateType.ToString() + "\nPlease contract Technical Support");
						}

						Response completed = App.estClient.CompleteCommands(new Guid[] { command.CommandId }, App.RegistrationAuthorization);
					}

				}

				//	Remove a dead bolt if there is one <END>

				if (moveoutBilling.checkDoNotRent.IsChecked.GetValueOrDefault())
				{
					// The flag is set on the cart's entity so it is sent along with
					// ProcessMoveOut.
					Cart.TransactionCart.Contract.Entity.DoNotRent = true;
				}
				
				// The whole cart is sent, including the contract, move-out options, payment
				// transaction ids, images and shopping cart.
				Response_MoveOut responseMoveOut = App.estClient.ProcessMoveOut(Cart, App.RegistrationAuthorization);
				if (responseMoveOut.Success)
				{
					Mouse.OverrideCursor = null;

					//Get the token for the credit card (if one exists)
					//so we can remove it from the processor
					if (Cart.TransactionCart.Location.ProcessorType == EnumProcessorTypes.None || Cart.TransactionCart.Location.ProcessorType == EnumProcessorTypes.PayPros)
					{
						try
						{
							var tokenizedCards = App.estClient.GetLastCardsUsed(Cart.TransactionCart.ContractId, App.RegistrationAuthorization);

							//If the contract has a token and was processed by this facility, it is not a brandless token from a different facility
							if (tokenizedCards != null && tokenizedCards.Length > 0 &&
								((MainWindow)Application.Current.MainWindow).Contracts.Count(item => item.EntityId == Cart.TransactionCart.Contract.EntityId && item.Active) == 1)
							{
								IProcessor processor;
								if (Cart.TransactionCart.Location.ProcessorType == EnumProcessorTypes.TrustCommerce)
								{
									processor = ProcessorBase.ProcessorByType(ChargeEngine.TrustCommerce);
									if (processor != null)
									{
										((Velsatro.Financial.Processing.TrustCommerce)processor).merchantId = Cart.TransactionCart.Location.ProcessorCustomerId;
										((Velsatro.Financial.Processing.TrustCommerce)processor).password = Cart.TransactionCart.Location.ProcessorPassword;
									}
								}
								else if (Cart.TransactionCart.Location.ProcessorType == EnumProcessorTypes.Cayan)
								{
									processor = ProcessorBase.ProcessorByType(ChargeEngine.Cayan);
									((Cayan)processor).SetAuthenticationData
									(
										Cart.TransactionCart.Location.ProcessorCustomerId,
										Cart.TransactionCart.Location.PPIToken,
										Cart.TransactionCart.Location.ProcessorPassword
									);
									((Cayan)processor).DeviceIpAddress = Cart.TransactionCart.Location.ProcessorDeviceID;
									((Cayan)processor).ClerkId = App.CurrentEmployee.Entity.FirstName.Trim() + " " + 
										App.CurrentEmployee.Entity.LastName.Trim();
									((Cayan)processor).FacilityNameDisplayedToCustomer = ((MainWindow)Application.Current.MainWindow).CurrentFacility.LocationInfo.BusinessName;
								}
								else
								{
									// PaymentsPlus processor, with the location's PPIToken used as
									// the merchant.
									processor = ProcessorBase.ProcessorByType(ChargeEngine.PaymentsPlus);
									processor.Merchant = Cart.TransactionCart.Location.PPIToken;
								}

								// Each token gets a fresh CreditCard object and a zero amount, so
								// values from the previous token do not carry over before
								// RemoveMPDToken is called.
								foreach (var tCard in tokenizedCards)
								{
									processor.m_creditCard = new Velsatro.Financial.Processing.CreditCard();
									processor.Amount = 0;
									processor.m_creditCard.FirstFour = tCard.FirstFour;
									processor.SecurePrimaryAccountNumber = processor.m_creditCard.LastFour = tCard.LastFour;
									processor.PayerIdentifier = processor.m_creditCard.PayerIdentifierToken = tCard.Token;
									processor.UseMPD = true;
									processor.RemoveMPDToken();
								}
							}
						}
						catch { }
					}

					// A move-out event is posted only for locations whose text message provider is
					// OneLocal.
					if (Location.TextMessageProvider == EnumTextMessageProviders.OneLocal)
					{
						OneLocalRequest request = new OneLocalRequest()
						{
							event_type = "customer_move_out",
							customer = new OneLocalCustomer(),
							unit = new OneLocalUnit()
						};
						request.customer.id = Cart.TransactionCart.Contract.ContractId.ToString();
						request.customer.name = Cart.TransactionCart.Contract.Entity.FirstName + " " + Cart.TransactionCart.Contract.Entity.LastName;
						// A missing email is sent as an empty string rather than null.
						request.customer.email = !string.IsNullOrEmpty(Cart.TransactionCart.Contract.Entity.Email) ? Cart.TransactionCart.Contract.Entity.Email : string.Empty;
						request.unit.Id = Cart.TransactionCart.Contract.UnitId;
						request.unit.name = Cart.TransactionCart.Contract.Unit.Name;

						// Phone choice order: first a textable cell phone, then a textable primary
						// phone. Otherwise email is preferred. When the contact has no phones at
						// all, the phone is set to an empty string.
						if (Cart.TransactionCart.Contract.Entity.Phones != null && Cart.TransactionCart.Contract.Entity.Phones.Length > 0)
						{
							var primaryCell = Cart.TransactionCart.Contract.Entity.Phones.FirstOrDefault(p => p.CanText && p.Type == EnumPhoneTypes.Cell);
							if (primaryCell != null)
							{
								request.customer.phone = primaryCell.Number;
								request.customer.preferred_contact_type = "phone";
							}
							else
							{
								primaryCell = Cart.TransactionCart.Contract.Entity.Phones.FirstOrDefault(p => p.Type == EnumPhoneTypes.Primary && p.CanText);
								if (primaryCell != null)
								{
									request.customer.phone = primaryCell.Number;
									request.customer.preferred_contact_type = "phone";
								}
								else
								{
									primaryCell = Cart.TransactionCart.Contract.Entity.Phones.FirstOrDefault(p => p.Type == EnumPhoneTypes.Primary || p.Type == EnumPhoneTypes.Unknown);

									request.customer.preferred_contact_type = "email";
								}
							}
						}
						else
						{
							request.customer.preferred_contact_type = "email";
							request.customer.phone = string.Empty;
						}
					
						SendOneLocalNotification(request);
					}

					// Runs after the move-out succeeded. Its result is not checked, and failures
					// are only logged inside it.
					CloseCayan();

					// A receipt window is shown only when the service returned a receipt notice
					// id. It is modal, so the window stays open until the user closes it.
					if (responseMoveOut.RecieptNoticeID != Guid.Empty)
                    {
						ReceiptWindow ReceiptWindow = new ReceiptWindow();
						ReceiptWindow.DocList = new List<_DescriptionListItem>();
						_DescriptionListItem item = new _DescriptionListItem();
						item.Description = "Receipt";
						item.Identifier = responseMoveOut.RecieptNoticeID;
						ReceiptWindow.DocList.Add(item);
						ReceiptWindow.Location = Location;
						ReceiptWindow.Entity = Cart.TransactionCart.Contract.Entity;
						ReceiptWindow.Owner = this;
						Application.Current.Dispatcher.Invoke(() => {  ReceiptWindow.ShowDialog(); });
					}

					//We have sucessfully processed a move-out statement, so print if option is on (legacy, should not used)
					if (Cart.TransactionCart.Contract.BillingPlan.MoveOutStatement && Cart.TransactionCart.Contract.BillingPlan.MoveOutStatementID != Guid.Empty)
					{
                        // The statement prints only when the billing plan enables it and names a
                        // statement id. Cancelling the print dialog skips printing without
                        // affecting the move-out.
                        PrintDialog pd = new PrintDialog();
                        pd.UserPageRangeEnabled = false;
                        bool bResult = false;
                        Application.Current.Dispatcher.Invoke(() => { bResult = Convert.ToBoolean(pd.ShowDialog()); });

                        if (bResult)
                        {
                            // The first report group returned for the statement id is printed to
                            // the queue the user chose.
                            _ReportGroup[] RG = App.estClient.GetReportGroups(new Guid[] { Guid.Empty }, Cart.TransactionCart.Contract.BillingPlan.MoveOutStatementID, App.RegistrationAuthorization);
                            if (RG != null && RG.Length > 0)
                            {
                                RG[0].PrintOrEmail = EnumPrintEmailTypes.Print;
                                ReportPrintStatusWindow ReportPrintStatusWindow = new ReportPrintStatusWindow();
                                foreach (var rdl in RG[0].Reports)
                                {
                                    // If any report in the group asks for comments, comments are
                                    // included for the whole print.
                                    if (rdl.IncludeComments)
                                    {
                                        ReportPrintStatusWindow.IncludeComments = true;
                                    }
                                }
                                ReportPrintStatusWindow.Owner = this;
                                ReportPrintStatusWindow.contractId = Cart.TransactionCart.ContractId;
                                // The statement covers the contract's move-in through move-out
                                // dates.
                                ReportPrintStatusWindow.IsDateRange = true;
                                ReportPrintStatusWindow.startDate = Cart.TransactionCart.Contract.MovedIn;
                                ReportPrintStatusWindow.endDate = Cart.TransactionCart.Contract.MovedOut;
                                ReportPrintStatusWindow.grp = RG[0];
                                ReportPrintStatusWindow.sPrintQueueName = pd.PrintQueue.FullName;
                                ReportPrintStatusWindow.gLocationIds = new Guid[] { Cart.TransactionCart.LocationId };
                                ReportPrintStatusWindow.Show();
                            }
                        }
                    }
					((MainWindow)Owner).StopRefreshTimer();
					App.RefreshUnitList(new Guid[] { Cart.TransactionCart.Contract.ContractId });
					((MainWindow)Owner).StartRefreshTimer();
					// Closing raises Window_Closing. buttons.EnableFinish is false at this point,
					// so the processed-card guard there does not block the close.
					Close();
				}
				else
				{
					// The service refused the move-out. The window stays open with Finish
					// re-enabled, and transaction ids reserved above stay on the cart.
					Mouse.OverrideCursor = null;
					App.MessageBoxShow(responseMoveOut.ErrorDescription[0]);
					buttons.EnableFinish = true;
				}
			}
			catch (Exception ex)
			{
				// Any exception in the finish flow is logged and re-enables Finish, leaving the
				// window open.
				Mouse.OverrideCursor = null;
				App.LogError(ex);
				buttons.EnableFinish = true;
			}
		}

		/// <summary>
		/// True if the window, the merchandise control or the billing control is dirty. Any one of
		/// them is enough to block Finish and trigger timer recalculation.
		/// </summary>
		private bool IsDirtyNow()
		{
			if (IsDirty || merchandiseControl.IsDirty || moveoutBilling.IsDirty)
			{
				return true;
			}
			return false;
		}

		private void moveout_IsDirtyChanged(object sender, RoutedEventArgs e) { }

		/// <summary>
		/// Finish is enabled only when nothing is dirty. For example, if merchandise changed after
		/// billing recalculated, Finish stays disabled.
		/// </summary>
		private void moveoutBilling_Recalculated(object sender, RoutedEventArgs e)
		{
			EnableFinish = !moveoutBilling.IsDirty;
			buttons.EnableFinish = true;

			if (IsDirtyNow()) { buttons.EnableFinish = false; }
			
			UpdateCustomerWindow();
		}

		/// <summary>
		/// Leaving the billing tab while dirty marks the routed event handled and shows a warning.
		/// </summary>
		private void NextButton_Clicked(object sender, RoutedEventArgs e)
		{
			if (tabMain.SelectedItem == tabitemMoveOutBilling && IsDirtyNow())
			{
				e.Handled = true;
				App.MessageBoxShow("Please re-calculate before proceeding to the payment screen.", FindResource("ApplicationTitle").ToString());
				return;
			}
		}

		/// <summary>
		/// Needs the customer id, token, password and device address. It then creates the device
		/// object, pings the address, and requires an Online status check before setting the order
		/// id, clerk name and facility name. It returns false on any failed step or exception, and
		/// Window_Loaded ignores the result.
		/// </summary>
		private bool PrepCayan(_Location loc)
		{
			try
			{
				if (loc.ProcessorType == EnumProcessorTypes.Cayan && Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.HasCayan)
				{
					if (String.IsNullOrEmpty(loc.ProcessorCustomerId) || String.IsNullOrEmpty(loc.PPIToken)
						|| String.IsNullOrEmpty(loc.ProcessorPassword) || String.IsNullOrEmpty(loc.ProcessorDeviceID))
					{
						App.LogError("Device setup not complete for Cayan. Check facility options.", true);
						return false;
					}
					cayan = new Cayan();

					cayan.SetAuthenticationData(loc.ProcessorCustomerId, loc.PPIToken, loc.ProcessorPassword);
					cayan.DeviceIpAddress = loc.ProcessorDeviceID;

					//Check if the IP Address given to us is even the device's IP address by sending a ping
					Ping ping = new Ping();
					PingOptions po = new PingOptions();
					po.DontFragment = true;
					string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa"; //Pings -always- time out until you send at least 32 bytes of data ('a' * 32)
					Byte[] buffer = Encoding.ASCII.GetBytes(data);
					// Timeout in milliseconds.
					int timeout = 120;
					// The ping targets the cart location's device address. Window_Loaded passes
					// that same location object as loc.
					PingReply reply = ping.Send(Cart.TransactionCart.Location.ProcessorDeviceID, timeout, buffer, po);

					if (reply.Status != IPStatus.Success) //If the ping status is not success, we cannot find the Cayan device they are trying to make us use
					{
						App.LogError("The Cayan device IP address is not correct or active. Please check the device or contact Technical Support.", true);
						return false;
					}
					//else, we successfully pinged the device

					//Check if the device is online and active
					cayan.SendStatusCheck();
					if (cayan.ResponseStatusCheck != Cayan.Enum_ResponseStatusCheck.Online)
					{
						App.LogError("The Cayan device is not online or active. Please check the device or contact Technical Support.", true);
						return false;
					}

					cayan.OrderId = cayanOrderId;
					// The clerk name is built from the current employee's trimmed first and last
					// names.
					cayan.ClerkId = App.CurrentEmployee.Entity.FirstName.Trim() + " " + App.CurrentEmployee.Entity.LastName.Trim();
					cayan.FacilityNameDisplayedToCustomer = loc.LocationInfo.BusinessName;
					
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				App.MessageBoxShow("There was an issue initiallizing the Cayan device.");
				App.LogError(ex);
				return false;
			}
		}

		/// <summary>
		/// Called on every 250 ms timer tick and does nothing while everything is clean.
		/// </summary>
		private void Recalculate()
		{
			try
			{
				if (IsDirtyNow())
				{
					if (tabMain.SelectedItem == tabitemMoveOutBilling && tabitemMoveOutBilling.IsVisible)
					{
						moveoutBilling.buttonCalculate.Focus();
						// Recalculation runs only if the Calculate button actually received focus.
						if (moveoutBilling.buttonCalculate.IsFocused)
						{
							moveoutBilling.Recalculate();
							// After recalculation, the window and merchandise dirty flags copy the
							// billing flag. A clean result clears all three, so the timer goes
							// idle.
							IsDirty = moveoutBilling.IsDirty;
							merchandiseControl.IsDirty = moveoutBilling.IsDirty;
						}
					}
					else if (IsLoaded && tabMain.SelectedItem == tabitemPayment)
					{
						App.MessageBoxShow("You must go to the \"Move-Out Options\" tab before making a payment in order to recalculate the transaction items after making changes.", "Reminder",
							MessageBoxButton.OK, MessageBoxImage.Information);
						tabMain.SelectedItem = tabitemMoveOutBilling;
						tabitemMoveOutBilling.BringIntoView();
					}
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Posts the request as JSON. Network or HTTP errors are logged and swallowed, and a
		/// contract comment is written only when the response body is non-empty.
		/// </summary>
		private void SendOneLocalNotification(OneLocalRequest request)
		{

			if (request != null)
			{
				string uploadResponse = string.Empty;
				using (WebClient wc = new WebClient())
				{
					wc.Headers.Add(HttpRequestHeader.Accept, "application/json");
					wc.Headers.Add(HttpRequestHeader.ContentType, "application/json");

					string postData = JsonConvert.SerializeObject(request);
					// The API key comes from the location's TextMessageAccountSID.
					string requesturl = $"https://api.onelocal.com/storage-commander/events?api_key={Location.TextMessageAccountSID}";
					try
					{
						uploadResponse = wc.UploadString(requesturl, postData);
					}
					catch (Exception ex)
					{
						App.LogError(ex);
					}
				}

				if (!string.IsNullOrEmpty(uploadResponse))
				{
					//Record the notification in the contract comments
					_Comment comment = new _Comment()
					{
						Comment = $"OneLocal notification sent after move-out via {(request.customer.phone == string.Empty ? "Email" : "Text")}.",
						ContractId = Guid.Parse(request.customer.id),
						User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
						UserId = App.CurrentEmployee.EmployeeId
					};

					// A failure to save the comment only shows a message. The notification has
					// already been sent.
					if (!App.estClient.UpdateComments(new _Comment[] { comment }, App.RegistrationAuthorization).Success)
					{
						App.MessageBoxShow("Unable to add OneLocal notification request to comments");
					}
				}

			}
		}

		/// <summary>
		/// Runs when focus leaves the contracts tab. Only a newly selected contract is loaded. Its
		/// move-out date is stamped with the current time, and its tax exemption is copied to the
		/// shopping cart before merchandise totals are recalculated.
		/// </summary>
		private void tabitemContracts_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			if (contractList.SelectedContractId != Guid.Empty && contractList.SelectedContractId != Cart.TransactionCart.Contract.ContractId)
			{
				contractList.GetFullContract();
				Cart.TransactionCart.Contract = contractList.Contract;
				Cart.TransactionCart.ContractId = Cart.TransactionCart.Contract.ContractId;
				Cart.TransactionCart.Contract.MovedOut = DateTime.Now;
				merchandiseControl.ShoppingCart.IsTaxExempt = Cart.TransactionCart.Contract.Entity.IsTaxExempt;
				merchandiseControl.ShoppingCart.TaxExemptId = Cart.TransactionCart.Contract.Entity.TaxIdNumber;
				if (merchandiseControl.listCart.HasItems)
				{
					merchandiseControl.CalcTotals();
				}
			}
		}

		/// <summary>
		/// Copies the merchandise cart into the transaction cart and marks the window dirty if
		/// merchandise changed, which lets the timer trigger a recalculation.
		/// </summary>
		private void tabitemMerchandise_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
		{
			Cart.TransactionCart.Cart = merchandiseControl.ShoppingCart;
			if (merchandiseControl.IsDirty)
			{
				IsDirty = true;
			}
			UpdateCustomerWindow();
		}

		/// <summary>
		/// SelectionChanged is a routed event, so selectors nested inside the tabs also raise it.
		/// Comparing AddedItems and RemovedItems with the tab items filters out those other
		/// sources.
		/// </summary>
		private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			if (e.AddedItems.Count > 0)
			{
				if (e.AddedItems[0] == tabitemMoveOutBilling)
				{
					Cursor initCursor = this.Cursor;
					this.Cursor = Cursors.AppStarting;

					// Entering the billing tab clears only the billing control's flag. The window
					// and merchandise flags can still keep IsDirtyNow true.
					moveoutBilling.IsDirty = false;
					try
					{
                        if (Properties.Settings.Default.CustomerWindowEnabled && Properties.Settings.Default.CustomerWindowTransactions)
                        {
							CustomerWindow customerWindow = (CustomerWindow)App.FindCustomerWindow();
							if (customerWindow != null)
							{
								customerWindow.SwitchContent(CustomerWindow.ScreenContent.Transactions);
							}
							else
							{
								App.StartCustomerWindow(CustomerWindow.ScreenContent.Transactions);
								customerWindow = (CustomerWindow)App.FindCustomerWindow();
							}
							if (customerWindow != null)
							{
								var customerTransactionControl = ((CustomerTransactionControl)customerWindow.contentMain.Content);
								customerTransactionControl.TransactionCart = Cart.TransactionCart;
							}
						}
						UpdateCustomerWindow();
					}
					catch (Exception ex)
					{
						this.Cursor = initCursor;
						App.LogError(ex);
					}
					finally { this.Cursor = initCursor; }
				}
				else if (e.AddedItems[0] == tabitemPayment)
				{
                    // The customer-facing payment screen is shown only when an amount is due.
                    if (Properties.Settings.Default.CustomerWindowEnabled && Properties.Settings.Default.CustomerWindowTransactions && Cart.TransactionCart.TotalDue > 0)
                    {
						CustomerWindow customerWindow = (CustomerWindow)App.FindCustomerWindow();
						if (customerWindow != null)
						{
							customerWindow.SwitchContent(CustomerWindow.ScreenContent.Payment);
						}
						else
						{
							App.StartCustomerWindow(CustomerWindow.ScreenContent.Payment);
							customerWindow = (CustomerWindow)App.FindCustomerWindow();
						}
						if (customerWindow != null)
						{
							var customerTransactionControl = ((CustomerPaymentControl)customerWindow.contentMain.Content);
							customerTransactionControl.TransactionCart = Cart.TransactionCart;
						}
					}

					// A dirty transaction sends the user back to the billing tab before any
					// payment is taken.
					if (IsDirtyNow())
					{
						App.MessageBoxShow("You must go to the \"Move-Out Options\" tab before making a payment in order to recalculate the transaction items after making changes.", "Reminder",
							MessageBoxButton.OK, MessageBoxImage.Information);
						tabMain.SelectedItem = tabitemMoveOutBilling;
						tabitemMoveOutBilling.BringIntoView();
					}
				}
			}
			// Leaving the payment tab always clears the cash and check selections. Debit and
			// credit stay selected only when an approval code has been entered.
			if (e.RemovedItems != null && e.RemovedItems.Count > 0 && e.RemovedItems[0] == tabitemPayment)
			{
				moneyControl.checkCash.IsChecked = false;
				moneyControl.checkCheck.IsChecked = false;
				if (moneyControl.checkDebitCard.IsChecked.GetValueOrDefault())
				{
					if (string.IsNullOrEmpty(moneyControl.debitcardControl.textboxDebitApproval.Text))
					{
						moneyControl.checkDebitCard.IsChecked = false;
					}
				}
				if (moneyControl.checkCreditCard.IsChecked.GetValueOrDefault())
				{
					if (string.IsNullOrEmpty(moneyControl.creditcardControl.textboxCCApproval.Text))
					{
						moneyControl.checkCreditCard.IsChecked = false;
					}
				}
			}

			// Leaving the contracts tab without a selected contract forces the user back to it.
			if (e.RemovedItems != null && e.RemovedItems.Count > 0 && e.RemovedItems[0] == tabitemContracts && contractList.SelectedContractId == Guid.Empty)
			{
				App.MessageBoxShow(this, "You must select a contract before continuing.", "Select Contract", MessageBoxButton.OK);
				tabMain.SelectedItem = tabitemContracts;
				return;
			}
		}

		private void TimerRecalcInit()
		{
			try
			{
				TimerRecalc = new DispatcherTimer();
				// Interval of 250 milliseconds.
				TimerRecalc.Interval = new TimeSpan(0, 0, 0, 0, 250);
				TimerRecalc.Tick += new EventHandler(TimerRecalcTick);
				TimerRecalc.Start();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void TimerRecalcTick(object sender, EventArgs e)
		{
			Recalculate();
		}

		/// <summary>
		/// Refreshes the customer display only when it is currently showing transactions. It then
		/// forces the customer name binding to update from the reassigned cart.
		/// </summary>
		private void UpdateCustomerWindow()
		{
            if (Properties.Settings.Default.CustomerWindowEnabled && Properties.Settings.Default.CustomerWindowTransactions)
            {
				CustomerWindow customerWindow = (CustomerWindow)App.FindCustomerWindow();
				if (customerWindow != null && customerWindow.CurrentContent == CustomerWindow.ScreenContent.Transactions)
				{
					var customerTransactionControl = ((CustomerTransactionControl)customerWindow.contentMain.Content);

					customerTransactionControl.TransactionCart = Cart.TransactionCart;
					customerTransactionControl.textCustomerName.GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
					return;
				}
			}
		}

		/// <summary>
		/// The steps run in a fixed order: the processed-card guard, a device cancel request, the
		/// worker check, resetting the customer display, stopping the timer, the page view, and
		/// uninitializing the child controls. A missing device configuration or a failed ping or
		/// status check returns early and skips the later steps.
		/// </summary>
		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Blocks closing while a processed credit card is pending and Finish is still enabled.
			// A successful finish disables the button first, so its own Close passes.
			if (moneyControl.creditcardControl.IsCreditCardProcessed && buttons.EnableFinish)
			{
				App.MessageBoxShow("A credit card has been processed. You must click the 'Finish' button to finalize the payment.");
				e.Cancel = true;
				return;
			}

			//Send a cancel request in case someone swiped thier card or tried to make a payment prior to closing
			//their payment window
			if (Cart.TransactionCart.Location.ProcessorType == EnumProcessorTypes.Cayan && Velsatro.StorageCommander.StorageCommanderV5.Properties.Settings.Default.HasCayan)
			{
				if (String.IsNullOrEmpty(Cart.TransactionCart.Location.ProcessorCustomerId) || String.IsNullOrEmpty(Cart.TransactionCart.Location.PPIToken)
					|| String.IsNullOrEmpty(Cart.TransactionCart.Location.ProcessorPassword) || String.IsNullOrEmpty(Cart.TransactionCart.Location.ProcessorDeviceID))
				{
					App.LogError("Device setup not complete for Cayan. Check facility options.", true);
					return;
				}
				// A local device object separate from the cayan field, used only to send the
				// cancel request.
				Cayan cayan = new Cayan();

				cayan.SetAuthenticationData(Cart.TransactionCart.Location.ProcessorCustomerId, Cart.TransactionCart.Location.PPIToken, Cart.TransactionCart.Location.ProcessorPassword);
				cayan.DeviceIpAddress = Cart.TransactionCart.Location.ProcessorDeviceID;

				//Check if the IP Address given to us is even the device's IP address by sending a ping
				Ping ping = new Ping();
				PingOptions po = new PingOptions();
				po.DontFragment = true;
				string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa"; //Pings -always- time out until you send at least 32 bytes of data ('a' * 32)
				Byte[] buffer = Encoding.ASCII.GetBytes(data);
				int timeout = 120;
				PingReply reply = ping.Send(Cart.TransactionCart.Location.ProcessorDeviceID, timeout, buffer, po);

				if (reply.Status != IPStatus.Success) //If the ping status is not success, we cannot find the Cayan device they are trying to make us use
				{
					App.LogError("The Cayan device IP address is not correct or active. Please check the device or contact Technical Support.", true);
					return;
				}
				//else, we successfully pinged the device

				//Check if the device is online and active
				cayan.SendStatusCheck();
				if (cayan.ResponseStatusCheck != Cayan.Enum_ResponseStatusCheck.Online)
				{
					App.LogError("The Cayan device is not online or active. Please check the device or contact Technical Support.", true);
					return;
				}

				cayan.SendCancelRequest();
			}

			if (_worker != null)
			{
				// Closing is cancelled while the reason fetch is still running, so the user must
				// close again after it completes.
				if (_worker.IsBusy)
				{
					e.Cancel = true;
					return;
				}
				// Unhooks the handlers before disposing the worker and clearing the field.
				_worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
				_worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
				_worker.Dispose();
				_worker = null;
			}
			if (Properties.Settings.Default.CustomerWindowEnabled && Properties.Settings.Default.CustomerWindowTransactions)
			{
				CustomerWindow customerWindow = (CustomerWindow)App.FindCustomerWindow();
				if (customerWindow != null)
				{
					customerWindow.SwitchContent(CustomerWindow.ScreenContent.ImageMarquee);
				}
			}
			TimerRecalc.Stop();
			aiw.PostPageView();

			moneyControl.UnInit();
			merchandiseControl.UnInit();
			Application.Current.MainWindow.Focus();
		}

		/// <summary>
		/// Pushes the location into the billing control and the cart, then fills the location's
		/// processor list from its processor type when the list is empty and the type is not None.
		/// </summary>
		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			moveoutBilling.Location = Location;
			tabMain.SelectedIndex = 0;
			tabitemContracts.Focus();
			Icon = Owner.Icon;
			contractList.ContractListItems = ContractListItems;
			aiw = new ApplicationInsightWindow("Move-Out");

			if (Location != null)
			{
				Cart.TransactionCart.Location = Location;
				Cart.TransactionCart.LocationId = Location.LocationId;

				if (Location.Processors == null || Location.Processors.Length == 0)
				{
					if (Location.ProcessorType != EnumProcessorTypes.None)
					{
						Location.Processors = new _Processor[] { App.GetProcessorFromLocation(Location) };
					}
				}
			}

			// A contract already selected in the list skips straight to the billing tab. Otherwise
			// focus goes to the search box.
			if (contractList.SelectedContractId != Guid.Empty)
			{
				tabMain.SelectedItem = tabitemMoveOutBilling;
			}
			else
			{
				contractList.textboxSearch.Focus();
			}

			_locationId = Location.LocationId;

			// The result is ignored. The cayan field stays null when the location does not use the
			// device.
			PrepCayan(Cart.TransactionCart.Location);

			if (Properties.Settings.Default.CustomerWindowEnabled && Properties.Settings.Default.CustomerWindowTransactions)
			{
				CustomerWindow customerWindow = (CustomerWindow)App.FindCustomerWindow();
				if (customerWindow != null)
				{
					customerWindow.SwitchContent(CustomerWindow.ScreenContent.Transactions);
				}
				else
				{
					App.StartCustomerWindow(CustomerWindow.ScreenContent.Transactions);
					customerWindow = (CustomerWindow)App.FindCustomerWindow();
				}
				if (customerWindow != null)
				{
					var customerTransactionControl = ((CustomerTransactionControl)customerWindow.contentMain.Content);
					customerTransactionControl.TransactionCart = moveoutBilling.Cart.TransactionCart;
				}
			}

			// The reason fetch starts after _locationId is set, because DoWork reads that field.
			_worker = new BackgroundWorker();
			_worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
			_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
			_worker.RunWorkerAsync();
			// Finish stays disabled until the first recalculation enables it.
			buttons.EnableFinish = false;

			// The timer starts last, after the cart and child controls are fully wired.
			TimerRecalcInit();
		}
	}
}
