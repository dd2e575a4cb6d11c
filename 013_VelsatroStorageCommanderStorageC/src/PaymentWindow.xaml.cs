/*
 * Runs a payment dialog for one or more storage contracts. Each contract picked in contractList
 * becomes a tab whose PaymentBilling control holds its own cart. Recalculation sends those carts
 * to App.estClient in one batch, writes the results back into the tabs, then sums their totals and
 * transaction lists into the window's own Cart, which moneyControl edits as the tender amounts.
 * Finish validates the amounts, gets a server transaction id for each tender, saves any autopay
 * choice, posts a single- or multi-unit payment, then makes receipts, sends gate updates and
 * closes. A 500 ms DispatcherTimer keeps calling RecalculateIfNeeded, and a Cayan device object is
 * prepared on load, ended after cash or check payments and cancelled on close otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Markup;
using System.Threading;
using System.Printing;
using System.IO;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Check = Velsatro.StorageCommander.ConfigurationManager.ESTServices.Check;
using AccountType = Velsatro.StorageCommander.ConfigurationManager.ESTServices.AccountType;
using CreditCard = Velsatro.StorageCommander.ConfigurationManager.ESTServices.CreditCard;
using DebitCard = Velsatro.StorageCommander.ConfigurationManager.ESTServices.DebitCard;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;
using Velsatro.Financial.Processing;
using Velsatro.Interact.Gates;
using Velsatro.Map;
using System.Windows.Threading;
using System.Net;
using System.Net.NetworkInformation;
using static Velsatro.StorageCommander.StorageCommanderV5.PaymentBilling;
using System.ServiceModel;
using System.ServiceModel.Configuration;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for PaymentWindow.xaml
    /// </summary>
    public partial class PaymentWindow : Window
    {
        #region -- Dependency Properties --

        /// <summary>
        /// The CartChanged callback mirrors every new value of this property into
        /// PaymentBilling.CartProperty on this same window object. Anything that reads
        /// PaymentBilling.Cart from the window therefore sees the same container as Cart.
        /// </summary>
        public static DependencyProperty CartProperty =
            DependencyProperty.Register("Cart", typeof(_CartContainer), typeof(PaymentWindow), new PropertyMetadata(CartChanged));

        /// <summary>
        /// This is the full contract list handed in by the caller. Window_Loaded pushes it into
        /// contractList, and HasMultipleContractsForEntity scans it for other units of the same
        /// customer.
        /// </summary>
        public static DependencyProperty ContractListItemsProperty =
            DependencyProperty.Register("ContractListItems", typeof(_ContractListItem[]), typeof(PaymentWindow));

        public static DependencyProperty CustomerProperty =
            DependencyProperty.Register("Customer", typeof(string), typeof(PaymentWindow));

        /// <summary>
        /// The default is true, so a new window counts as needing a calculation until
        /// FinalizeRecalculation or the error path of RecalculateAllContracts clears it.
        /// RecalculateIfNeeded and tabMain_SelectionChanged both test this flag.
        /// </summary>
        public static DependencyProperty IsDirtyProperty =
            DependencyProperty.Register("IsDirty", typeof(bool), typeof(PaymentWindow), new PropertyMetadata(true));

        /// <summary>
        /// Window_Loaded copies this facility into the main cart. CreateTabItem passes it to every
        /// PaymentBilling, and the Cayan and additional-login checks read its processor and login
        /// settings.
        /// </summary>
        public static DependencyProperty LocationProperty =
            DependencyProperty.Register("Location", typeof(_Location), typeof(PaymentWindow));

        public static DependencyProperty ProductsProperty =
            DependencyProperty.Register("Products", typeof(_Products[]), typeof(PaymentWindow));

        public static DependencyProperty UnitProperty =
            DependencyProperty.Register("Unit", typeof(string), typeof(PaymentWindow));

        #endregion

        #region -- Properties --

        /// <summary>
        /// Every wrapper here follows the same pattern: a failing GetValue or SetValue is logged
        /// and swallowed. A failed read returns null, or false for IsDirty, so callers must handle
        /// null where they dereference the result.
        /// </summary>
        public _CartContainer Cart
        {
            get
            {
                try
                {
                    return (_CartContainer)GetValue(CartProperty);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                    return null;
                }
            }
            set
            {
                try
                {
                    SetValue(CartProperty, value);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                }
            }
        }

        public _ContractListItem[] ContractListItems
        {
            get
            {
                try
                {
                    return (_ContractListItem[])GetValue(ContractListItemsProperty);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                    return null;
                }
            }
            set
            {
                try
                {
                    SetValue(ContractListItemsProperty, value);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                }
            }
        }

        /// <summary>
        /// LoadContracts resets Customer and Unit to empty, and UpdateUnitAndCustomer fills them
        /// tab by tab. LoadContracts then builds the window Title from both.
        /// </summary>
        public string Customer
        {
            get
            {
                try
                {
                    return (string)GetValue(CustomerProperty);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                    return null;
                }
            }
            set
            {
                try
                {
                    SetValue(CustomerProperty, value);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                }
            }
        }

        /// <summary>
        /// The combined dirty state of all contract tabs. pb_IsDirtyChanged sets it to true when
        /// any tab is dirty, and the merchandise tab can also raise it. A failed read reports
        /// false, which RecalculateIfNeeded treats as nothing to recalculate.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                try
                {
                    return (bool)GetValue(IsDirtyProperty);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                    return false;
                }
            }
            set
            {
                try
                {
                    SetValue(IsDirtyProperty, value);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                }
            }
        }

        public _Location Location
        {
            get
            {
                try
                {
                    return (_Location)GetValue(LocationProperty);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                    return null;
                }
            }
            set
            {
                try
                {
                    SetValue(LocationProperty, value);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                }
            }
        }

        public _Products[] Products
        {
            get
            {
                try
                {
                    return (_Products[])GetValue(ProductsProperty);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                    return null;
                }
            }
            set
            {
                try
                {
                    SetValue(ProductsProperty, value);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                }
            }
        }

        public string Unit
        {
            get
            {
                try
                {
                    return (string)GetValue(UnitProperty);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                    return null;
                }
            }
            set
            {
                try
                {
                    SetValue(UnitProperty, value);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                }
            }
        }

        /// <summary>
        /// This callback is static, so d is the PaymentWindow whose Cart changed. Setting Cart to
        /// null in Window_Closing also clears the mirrored PaymentBilling.CartProperty through this
        /// callback.
        /// </summary>
        private static void CartChanged(System.Windows.DependencyObject d, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            try
            {
                d.SetValue(PaymentBilling.CartProperty, e.NewValue);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        public int cayanItem
        {
            get;
            set;
        }

        /// <summary>
        /// SetupCayanDevice assigns this only after PrepCayan has checked the processor type, the
        /// credentials and, outside debug builds, that the device is online. CloseCayan does
        /// nothing while it is null.
        /// </summary>
        public Cayan cayan;

        /// <summary>
        /// CloseCayan sets this to true once an end-order request has gone to the device.
        /// NeedsCayanCancel reads it on close to decide whether a cancel request is still needed.
        /// </summary>
        public bool cayanOrderEnded
        {
            get;
            set;
        }

        /// <summary>
        /// This is a one-shot timer. Window_Loaded creates it only when contractList starts out not
        /// hit-testable, and after 5 seconds _timer_Tick makes the list clickable again and stops
        /// the timer.
        /// </summary>
        private DispatcherTimer _timer;

        /// <summary>
        /// The constructor fills this from Random.Next(1000, 9999). The upper bound is exclusive,
        /// so the id falls between 1000 and 9998, and SetupCayanDevice hands it to the device as
        /// its OrderId.
        /// </summary>
        public int cayanOrderId
        {
            get;
            set;
        }

        /// <summary>
        /// RecalculateAllContracts resets this to false before every calculation, and
        /// RecalculateSingleContract passes it to each PaymentBilling.ReCalculate. CloseCayan sends
        /// an end order only while it is true.
        /// </summary>
        public bool cayanOrderStarted
        {
            get;
            set;
        }

        public decimal cayanOrderTax
        {
            get;
            set;
        }

        public decimal cayanOrderTotal
        {
            get;
            set;
        }

        /// <summary>
        /// Created in Window_Loaded. Window_Closing calls PostPageView on it, so closing assumes
        /// Loaded has run.
        /// </summary>
        private ApplicationInsightWindow aiw;
        /// <summary>
        /// Ticks every 500 ms for the lifetime of the window and drives RecalculateIfNeeded.
        /// </summary>
        private DispatcherTimer TimerRecalc;
        /// <summary>
        /// Makes sure RecalculateIfNeeded raises the Finish click by itself at most once per
        /// window, even though the timer keeps ticking.
        /// </summary>
        private bool bWasAutoFinishAttempted;

        /// <summary>
        /// When this is set and the Payment tab becomes selected with nothing deselected,
        /// HandlePaymentTabAdded loads the contract tabs at once instead of waiting for the user to
        /// leave the contract tab.
        /// </summary>
        public _Contract RequestedContract { get; set; }

        #endregion

        public PaymentWindow()
        {
            try
            {
                Random r = new Random();
                cayanOrderId = r.Next(1000, 9999);
                cayanItem = 1;
                cayanOrderTax = 0;
                cayanOrderTotal = 0;
                cayanOrderStarted = false;
                cayanOrderEnded = false;

                // InitializeComponent must run first, because moneyControl and merchandiseControl
                // are created by the XAML. After this, merchandiseControl edits the very
                // ShoppingCart instance held by Cart.
                InitializeComponent();
                Cart = CreateEmptyCart();
                moneyControl.Cart = Cart;
                merchandiseControl.ShoppingCart = Cart.ShoppingCart;

                // No contract tabs exist yet, so this call only aggregates empty totals and clears
                // IsDirty through FinalizeRecalculation. If another payment recalculation ran less
                // than 999 ms earlier, the call is skipped and IsDirty stays true.
                RecalculateAllContracts();
                buttons.EnableFinish = true;

                // TimerRecalcInit evaluates RecalculateIfNeeded once at once and then starts the
                // 500 ms timer.
                TimerRecalcInit();
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        /// <summary>
        /// This makes the contract list clickable again after the five-second delay set up in
        /// Window_Loaded. The timer is stopped so the handler fires only once.
        /// </summary>
        private void _timer_Tick(object sender, EventArgs e)
        {
            try
            {
                contractList.IsHitTestVisible = true;
                _timer.Stop();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonCalculate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RecalculateAllContracts();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// An end order is sent only when all of these hold: the facility uses the Cayan processor,
        /// the HasCayan setting is on, cash or check carries a positive amount, an order has
        /// started and a device object exists. The device must also report Online on a fresh status
        /// check. The result is true only when the end-order request was sent.
        /// </summary>
        private bool CloseCayan()
        {
            try
            {
                if (Cart.TransactionCart.Location.ProcessorType == EnumProcessorTypes.Cayan &&
                    Settings.Default.HasCayan)
                {
                    if ((Cart.Payment.CashBalance > 0) || (Cart.Payment.CheckBalance > 0))
                    {
                        if (cayanOrderStarted && cayan != null)
                        {
                            cayan.SendStatusCheck();
                            if (cayan.ResponseStatusCheck != Cayan.Enum_ResponseStatusCheck.Online)
                            {
                                App.LogError("The Cayan device is not online or active. Please check the device or contact Technical Support.", true);
                                return false;
                            }
                            Cayan.LineItem.EndOrder.Request.Required c = new Cayan.LineItem.EndOrder.Request.Required();
                            // Cash takes precedence over check as the external payment type. For
                            // example, cash 20 and check 30 is reported as Cash.
                            if (Cart.Payment.CashBalance > 0)
                                c.ExternalPaymentType = Cayan.LineItem.Enum_ExternalPaymentType.Cash;
                            else
                                c.ExternalPaymentType = Cart.Payment.CheckBalance > 0 ? Cayan.LineItem.Enum_ExternalPaymentType.Check : Cayan.LineItem.Enum_ExternalPaymentType.Other;
                            cayan.SendLineItemEndOrder(c);
                            cayanOrderEnded = true;
                            return true;
                        }
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                App.LogError(e);
                return false;
            }
        }

        /// <summary>
        /// The tab carts and the window cart all start from this template: Payment engine mode, not
        /// yet calculated, a checking-account check, blank card objects and a move-out balance
        /// option of None. TransactionCart.Cart and ShoppingCart are two separate empty carts. On
        /// failure it returns null, which CreateTabItem checks before initialising the contract.
        /// </summary>
        private static _CartContainer CreateEmptyCart()
        {
            try
            {
                _CartContainer cart = new _CartContainer
                {
                    TransactionCart = new _TransactionCart
                    {
                        EngineMode = EnumTransactionEngineMode.Payment,
                        IsCalculated = false,
                        Cart = new _ShoppingCart()
                    },
                    Payment = new _PaymentBucket
                    {
                        CheckPayment = new Check { m_AccountType = AccountType.Checking },
                        CreditCardPayment = new CreditCard(),
                        DebitCardPayment = new DebitCard()
                    },
                    ShoppingCart = new _ShoppingCart(),
                };
                cart.TransactionCart.MoveOutOptions = new _MoveOutOptions
                {
                    BalanceOption = EnumMoveOutBalanceOptions.None
                };
                return cart;
            }
            catch (Exception e)
            {
                App.LogError(e);
                return null;
            }
        }

        /// <summary>
        /// The index i marks the tab's position, and position 0 is the main contract that sets
        /// Customer and the window cart's contract. The same PaymentBilling instance serves as both
        /// the content and the header. The header template is looked up from that control's own
        /// resources.
        /// </summary>
        private void CreateTabItem(int i, Guid contractId)
        {
            try
            {
                TabItem tabitem = new TabItem();
                PaymentBilling pb = new PaymentBilling();
                tabitem.HeaderTemplate = (DataTemplate)pb.FindResource("headerTemplate");
                pb.Cart = CreateEmptyCart();
                pb.Location = Location;
                pb.Products = Products;

                // These subscriptions let the window re-aggregate totals and the dirty flag
                // whenever a tab changes. LoadContracts and Window_Closing remove them again
                // before the tabs are discarded.
                pb.IsDirtyChanged += new PaymentBilling.IsDirtyChanged_EventHandler(pb_IsDirtyChanged);
                pb.Calculated += new PaymentBilling.Calculated_EventHandler(pb_Calculated);
                if (pb.Cart != null)
                {
                    InitializePaymentBillingContract(pb, i, contractId);
                }

                tabitem.Content = pb;
                tabitem.Header = pb;
                tabcontrolContracts.Items.Add(tabitem);
                tabitem.Focus();
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        /// <summary>
        /// Uses the first entry in contractList.ContractListItems whose ContractId matches. It
        /// copies the balance and active flag, and writes the id into both the transaction cart and
        /// the payment of the tab. If nothing matches, the tab keeps empty ids and Unit is not
        /// extended.
        /// </summary>
        private void InitializePaymentBillingContract(PaymentBilling pb, int tabIndex, Guid contractId)
        {
            foreach (_ContractListItem cli in contractList.ContractListItems)
            {
                if (cli.ContractId == contractId)
                {
                    pb.Balance = cli.Balance;
                    pb.bIsActive = cli.Active;
                    pb.Cart.TransactionCart.ContractId = pb.Cart.Payment.ContractId = cli.ContractId;
                    UpdateUnitAndCustomer(cli, tabIndex);
                    if (tabIndex == 0)
                    {
                        SetupMainCartContract(cli);
                    }
                    break;
                }
            }
            // This runs whether or not a match was found, so every tab cart starts without a
            // Contract object. Only the window's main cart gets one, from SetupMainCartContract.
            pb.Cart.TransactionCart.Contract = null;
        }

        /// <summary>
        /// Unit collects the unit names of every tab, separated by a comma and a space. For
        /// example, A1 followed by B2 gives "A1, B2". Only the first tab sets Customer and copies
        /// its contract id into the window cart, using the business name for business accounts and
        /// the first and last name otherwise.
        /// </summary>
        private void UpdateUnitAndCustomer(_ContractListItem cli, int tabIndex)
        {
            if (!string.IsNullOrEmpty(Unit))
                Unit += ", ";

            Unit += cli.UnitName;
            if (tabIndex == 0)
            {
                Customer = cli.Business ? cli.BusinessName : cli.FirstName + " " + cli.LastName;
                Cart.TransactionCart.ContractId = Cart.Payment.ContractId = cli.ContractId;
            }
        }

        /// <summary>
        /// Builds the contract on the window's main cart from the first tab's list item. A Contract
        /// with an empty Unit is created if none exists, then the unit name and monthly rate are
        /// copied.
        /// </summary>
        private void SetupMainCartContract(_ContractListItem cli)
        {
            if (Cart.TransactionCart.Contract == null)
                Cart.TransactionCart.Contract = new _Contract() { Unit = new _Space() };

            Cart.TransactionCart.Contract.Unit.Name = cli.UnitName;

            // The server's primary entity replaces the list-item names only when at least one came
            // back and its LastName is not blank. Otherwise the entity is made from the list
            // item's business and person name fields.
            _Entity[] ents = App.estClient.GetEntities(cli.EntityId, true, false, EnumEntityTypes.Primary, App.RegistrationAuthorization);
            bool entityCheck = false;
            _Entity tmpEntity = new _Entity();

            if (ents != null && ents.Length > 0)
            {
                entityCheck = true;
                tmpEntity = ents[0];
            }
            Cart.TransactionCart.Contract.Entity = new _Entity
            {
                IsBusiness = cli.Business,
                BusinessName = cli.BusinessName,
                FirstName = cli.FirstName,
                LastName = cli.LastName
            };

            if (entityCheck && tmpEntity != null && !string.IsNullOrWhiteSpace(tmpEntity.LastName))
                Cart.TransactionCart.Contract.Entity = tmpEntity;

            Cart.TransactionCart.Contract.MonthlyRate = cli.CurrentRate;
        }

        /// <summary>
        /// Each listed notice is fetched as a PDF, and notices the server does not return are
        /// skipped. Each attachment is named after its trimmed description, so "Payment Receipt"
        /// becomes "Payment Receipt.pdf". The mail goes to the entity email on the first tab's
        /// contract. The notices are marked emailed on the server only when EmailToCustomer reports
        /// success. The window cursor is restored in finally even when an error is logged.
        /// </summary>
        private void EmailOnly(List<_DescriptionListItem> DocList, App.EmailMethod eType)
        {
            Cursor currentCursor = Cursor;
            try
            {
                Cursor = Cursors.AppStarting;

                List<string> fileNames = new List<string>();
                List<byte[]> documents = new List<byte[]>();

                List<_QueueListItem> lstDocuments = new List<_QueueListItem>();
                foreach (var item in DocList)
                {
                    _QueueItem doc = App.estClient.GetPendingNotice(item.Identifier, EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                    if (doc != null)
                    {
                        _QueueListItem d = new _QueueListItem
                        {
                            DateActual = doc.DateActual,
                            IsEmailed = true,
                            IsPrinted = doc.IsPrinted,
                            PendingID = doc.PendingId,
                            IsCleared = doc.IsCleared
                        };

                        lstDocuments.Add(d);
                        fileNames.Add(item.Description.Trim() + ".pdf");
                        documents.Add(doc.ItemToPrint);
                    }
                }

                if (App.EmailToCustomer(Location, ((PaymentBilling)((TabItem)tabcontrolContracts.Items[0]).Content).Cart.TransactionCart.Contract.Entity.Email, "Rental Documents", "Please view the attached document(s)", documents.ToArray(), fileNames.ToArray()))
                {
                    App.estClient.UpdatePendingNotices(lstDocuments.ToArray(), App.RegistrationAuthorization);
                }

                fileNames.Clear();
                documents.Clear();
                lstDocuments.Clear();
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
            finally
            {
                Cursor = currentCursor;
            }
        }

        /// <summary>
        /// The tender steps run in a fixed order: validation, credit card, check, debit card, cash,
        /// then check image, card signature and autopay, before anything is posted. Each failing
        /// step has already shown its message, cleared the override cursor and re-enabled Finish,
        /// so a plain return is enough. bDontAllowFinish turns true as soon as the server accepts
        /// the payment, and from then on every exit closes the window instead of letting Finish run
        /// again.
        /// </summary>
        private void FinishButton_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                // Facilities that require a second employee login for payments ask MainWindow for
                // it. Finish stops silently when that login is refused.
                if (!IsAdditionalLoginValid())
                    return;

                Mouse.OverrideCursor = Cursors.AppStarting;
                bool bDontAllowFinish = false;
                try
                {

                    if (!ValidateCartAndAmounts(e))
                        return;

                    if (!ProcessCreditCardIfNeeded())
                        return;

                    if (!ProcessCheckIfNeeded())
                        return;

                    if (!ProcessDebitCardIfNeeded())
                        return;

                    if (!ProcessCashIfNeeded())
                        return;

                    ProcessCheckImages();

                    ProcessCreditCardSignature();

                    UpdateAutoPayInfoForCheck();
                    UpdateAutoPayInfoForCreditCard();

                    _MultiUnitPaymentContainer muc = new _MultiUnitPaymentContainer();

                    // More than one contract tab posts a single multi-unit container. One tab
                    // posts the window Cart directly, with the first tab's transaction cart
                    // swapped in.
                    Response_Payment res = tabcontrolContracts.Items.Count > 1
                        ? ProcessMultiUnitPayment(ref bDontAllowFinish, muc)
                        : ProcessSingleUnitPayment(ref bDontAllowFinish);

                    if (!HandlePaymentResponse(res, ref bDontAllowFinish))
                        return;

                    HandleReceiptsAndGateCommands(res, muc);

                    // Only the window cart's contract id is refreshed. In the multi-unit path that
                    // is the contract SetupMainCartContract built from the first tab.
                    App.RefreshUnitList(new[] { Cart.TransactionCart.Contract.ContractId });

                    Application.Current.MainWindow.Focus();
                    Close();
                }
                catch (Exception ex)
                {
                    HandleFinishButtonException(ex, bDontAllowFinish);
                }

                // On success, Close has already run above. If an exception occurred before the
                // payment was recorded, the flag is still false and Finish stays enabled so the
                // user can try again.
                if (bDontAllowFinish)
                    Close();
                else
                    buttons.EnableFinish = true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Shared exception path for the Finish sequence. It clears the override cursor and logs
        /// the error. It then closes the window if the payment was already recorded, or re-enables
        /// Finish so the user can try again.
        /// </summary>
        private void HandleFinishButtonException(Exception ex, bool bDontAllowFinish)
        {
            Mouse.OverrideCursor = null;
            App.LogError(ex);
            if (bDontAllowFinish)
                Close();
            else
                buttons.EnableFinish = true;
        }

        private bool IsAdditionalLoginValid()
        {
            // AdditionalLogins is a flag set. The Payment bit is tested with a mask, so other bits
            // in the value do not matter.
            if ((Location.AdditionalLogins & EnumAdditionalLogins.Payment) == EnumAdditionalLogins.Payment)
            {
                if (!((MainWindow)Owner).AdditionalEmployeeLogin())
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Finish is disabled and pending UI events are pumped first, so the disabled button shows
        /// before any server call starts. The function returns false without a message when Cart is
        /// null. For any other refusal it shows a message, marks the click handled and re-enables
        /// Finish.
        /// </summary>
        private bool ValidateCartAndAmounts(RoutedEventArgs e)
        {
            try
            {
                buttons.EnableFinish = false;
                App.DoEvents();
                if (Cart == null)
                    return false;

                // A payment where all four tenders are exactly zero is refused before the
                // overpayment rule is checked.
                if (Cart.Payment.CashBalance == 0 && Cart.Payment.CreditCardBalance == 0 && Cart.Payment.CheckBalance == 0 && Cart.Payment.DebitCardBalance == 0)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow("The amount paid must be greater than zero. Please correct the payment amount.", FindResource("ApplicationTitle").ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);
                    e.Handled = true;
                    buttons.EnableFinish = true;
                    return false;
                }

                // Paying more than the calculated total is refused, unless a single unit is paid
                // with prepaid cash. Paying less is allowed. An all-zero payment was already
                // refused above.
                if (Cart.TransactionCart.TotalDue < Cart.Payment.CreditCardBalance + Cart.Payment.CashBalance + Cart.Payment.CheckBalance + Cart.Payment.DebitCardBalance &&
                    !(tabcontrolContracts.Items.Count == 1 && ShouldHandlePrepaidCash()))
                {
                    if (Cart.Payment.CashBalance > 0 || Cart.Payment.CreditCardBalance > 0 || Cart.Payment.CheckBalance > 0 || Cart.Payment.DebitCardBalance > 0)
                    {
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow("The amount paid is greater than the amount calculated by the number of payments and past due. Please correct the amount or increase the number of payments on one or more units.", FindResource("ApplicationTitle").ToString(), MessageBoxButton.OK, MessageBoxImage.Hand);
                        e.Handled = true;
                        buttons.EnableFinish = true;
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// A positive, unprocessed card amount passes only as a phone charge that already has an
        /// approval code. In that case at least four characters must be typed in the card number
        /// box. A transaction id is then fetched, the card is marked processed and its status is
        /// set to "Phone". Any other unprocessed amount shows the processor-specific warning, and
        /// the step stops unless the box returns No.
        /// </summary>
        private bool ProcessCreditCardIfNeeded()
        {
            if (Cart.Payment.CreditCardBalance > 0 && !Cart.Payment.CreditCardProcessed)
            {
                if (moneyControl.creditcardControl.checkTermPhoneCharge.IsChecked.GetValueOrDefault() &&
                    !string.IsNullOrEmpty(Cart.Payment.CreditCardApproval))
                {
                    if (string.IsNullOrEmpty(moneyControl.creditcardControl.textCreditCardNumber.Text) ||
                        moneyControl.creditcardControl.textCreditCardNumber.Text.Length < 4)
                    {
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow("Please enter at least the last four digits of the credit card.");
                        moneyControl.creditcardControl.textCreditCardNumber.Focus();
                        buttons.EnableFinish = true;
                        return false;
                    }
                    Response_PayTran res = App.estClient.GetPaymentTransaction(Guid.Empty, EnumTransactionTypes.PaymentCreditCard, App.RegistrationAuthorization);
                    // The null-conditional check treats a missing response like a failed one. The
                    // message falls back to "Unknown error." when no error description is present.
                    if (res?.Success != true)
                    {
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow(res?.ErrorDescription?[0] ?? "Unknown error.");
                        buttons.EnableFinish = true;
                        return false;
                    }
                    Cart.Payment.CreditCardTransaction = res.TransactionId;
                    Cart.Payment.CreditCardProcessed = true;
                    App.estClient.UpdatePaymentStatus(res.TransactionId, "Phone", "", App.RegistrationAuthorization);
                }
                else
                {
                    Mouse.OverrideCursor = null;
                    if (App.MessageBoxShow(GetCreditCardWarning(Location.ProcessorType), "Payment Error", MessageBoxButton.OK, MessageBoxImage.Hand) != MessageBoxResult.No)
                    {
                        moneyControl.tabitemCredit.Focus();
                        buttons.EnableFinish = true;
                        return false;
                    }
                }
            }
            else
            {
                return ProcessUnprocessedCreditCard();
            }
            return true;
        }

        /// <summary>
        /// Fetches a credit-card transaction id and records it on the payment with empty status
        /// text. It leaves CreditCardProcessed false.
        /// </summary>
        private bool ProcessUnprocessedCreditCard()
        {
            if (Cart.Payment.CreditCardBalance > 0 && !Cart.Payment.CreditCardProcessed)
            {
                Response_PayTran res = App.estClient.GetPaymentTransaction(Guid.Empty, EnumTransactionTypes.PaymentCreditCard, App.RegistrationAuthorization);
                if (!res.Success)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow(res.ErrorDescription[0]);
                    buttons.EnableFinish = true;
                    return false;
                }
                Cart.Payment.CreditCardTransaction = res.TransactionId;
                Cart.Payment.CreditCardProcessed = false;
                App.estClient.UpdatePaymentStatus(res.TransactionId, "", "", App.RegistrationAuthorization);
            }
            return true;
        }

        /// <summary>
        /// Picks the button name for the warning from the numeric processor type. Values 5 through
        /// 9 get the "Scan Card" wording, except PayPros. Every other value, including PayPros,
        /// gets "Charge Card".
        /// </summary>
        private static string GetCreditCardWarning(EnumProcessorTypes processorType)
        {
            if (processorType != EnumProcessorTypes.PayPros && (int)processorType >= 5 && (int)processorType <= 9)
                return "An amount has been entered for a credit card, yet it has not been processed successfully.\n\nClick the \"Scan Card\" button to process the card.";

            return "An amount has been entered for a credit card, yet it has not been processed successfully.\n\nClick the \"Charge Card\" button to process the card.";
        }

        /// <summary>
        /// A positive, unprocessed check amount needs a check number. If the number is missing,
        /// focus moves to the check number box and Finish stops. Otherwise a check transaction id
        /// is fetched, the check is marked processed and its status is set to "Non-ACH".
        /// </summary>
        private bool ProcessCheckIfNeeded()
        {
            if (Cart.Payment.CheckBalance > 0 && !Cart.Payment.CheckProcessed)
            {
                if (string.IsNullOrEmpty(Cart.Payment.CheckPayment.m_CheckNumber))
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow("Check number is required.", "Payment Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    moneyControl.checkControl.textboxCheckNumber.Focus();
                    buttons.EnableFinish = true;
                    return false;
                }

                Response_PayTran res = App.estClient.GetPaymentTransaction(Guid.Empty, EnumTransactionTypes.PaymentCheck, App.RegistrationAuthorization);
                if (!res.Success)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow(res.ErrorDescription[0]);
                    buttons.EnableFinish = true;
                    return false;
                }
                Cart.Payment.CheckTransaction = res.TransactionId;
                Cart.Payment.CheckProcessed = true;
                App.estClient.UpdatePaymentStatus(res.TransactionId, "Non-ACH", "", App.RegistrationAuthorization);
            }
            return true;
        }

        /// <summary>
        /// Debit cards are not charged at Finish. Any positive debit amount not already processed
        /// in the debit tab blocks Finish and moves focus to that tab.
        /// </summary>
        private bool ProcessDebitCardIfNeeded()
        {
            if (Cart.Payment.DebitCardBalance > 0 && !Cart.Payment.DebitCardProcessed)
            {
                Mouse.OverrideCursor = null;
                App.MessageBoxShow("An amount has been entered for a debit card, but the transaction has not been processed.", "Payment Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                moneyControl.tabitemDebit.Focus();
                buttons.EnableFinish = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cash has no processed flag. Every Finish attempt that reaches this step with a positive
        /// cash amount fetches a fresh cash transaction id and overwrites the previous one.
        /// </summary>
        private bool ProcessCashIfNeeded()
        {
            if (Cart.Payment.CashBalance > 0)
            {
                Response_PayTran res = App.estClient.GetPaymentTransaction(Guid.Empty, EnumTransactionTypes.PaymentCash, App.RegistrationAuthorization);
                if (!res.Success)
                {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow(res.ErrorDescription[0]);
                    buttons.EnableFinish = true;
                    return false;
                }
                Cart.Payment.CashTransaction = res.TransactionId;
            }
            return true;
        }

        /// <summary>
        /// Only the front image is sent. The 'as' cast yields null when the source is not a
        /// BitmapImage.
        /// </summary>
        private void ProcessCheckImages()
        {
            if (Cart.Payment.CheckBalance > 0 && moneyControl.checkControl.imageCheckFront.Source != null)
            {
                BitmapImage image = moneyControl.checkControl.imageCheckFront.Source as BitmapImage;
                Cart.Payment.CheckImageFront = App.CreateObjectFromImage(image, "Front").Content;
            }
        }

        /// <summary>
        /// The signature captured by the card control is attached whenever a card amount is
        /// present, whether the card was charged on the terminal or by phone.
        /// </summary>
        private void ProcessCreditCardSignature()
        {
            if (Cart.Payment.CreditCardBalance > 0)
            {
                Cart.Payment.CreditCardPayment.Signature = moneyControl.creditcardControl.signature_data;
            }
        }

        /// <summary>
        /// Runs only when automatic ACH is ticked. The token and account details come from the
        /// check control's payment. The billing name is the company name, or the first and last
        /// name joined by one space when no company is given. The autopay is saved before the
        /// payment is posted, so it stays in place even if the payment later fails.
        /// </summary>
        private void UpdateAutoPayInfoForCheck()
        {
            if (moneyControl.checkControl.checkAutoACH.IsChecked.GetValueOrDefault())
            {
                _TokenizedCreditCard tcc = new _TokenizedCreditCard
                {
                    Token = moneyControl.checkControl.Payment.CheckPayment.PayerIdentifierToken,
                    AccountClass = moneyControl.checkControl.Payment.CheckPayment.m_AccountClass,
                    AccountType = moneyControl.checkControl.Payment.CheckPayment.m_AccountType,
                    AccountNumber = moneyControl.checkControl.Payment.CheckPayment.m_AccountNumber,
                    BillingName = string.IsNullOrEmpty(moneyControl.checkControl.Payment.CheckPayment.m_CompanyName)
                        ? moneyControl.checkControl.Payment.CheckPayment.m_FirstName + " " + moneyControl.checkControl.Payment.CheckPayment.m_LastName
                        : moneyControl.checkControl.Payment.CheckPayment.m_CompanyName,
                    BusinessName = moneyControl.checkControl.Payment.CheckPayment.m_CompanyName,
                    FirstName = moneyControl.checkControl.Payment.CheckPayment.m_FirstName,
                    LastName = moneyControl.checkControl.Payment.CheckPayment.m_LastName,
                    RoutingNumber = moneyControl.checkControl.Payment.CheckPayment.m_RoutingNumber
                };

                // Every contract tab gets the same ACH autopay. A tab whose update fails is
                // skipped without a message. A tab that succeeds gets the new AutoPayId, the type
                // ACH and a contract comment signed by the current employee.
                foreach (TabItem i in tabcontrolContracts.Items)
                {
                    Response_AutoPay aut = App.estClient.UpdateAutoPayInfo(((PaymentBilling)i.Content).Cart.TransactionCart.ContractId, tcc, EnumAutoPayTypes.ACH, App.RegistrationAuthorization);
                    if (aut.Success)
                    {
                        ((PaymentBilling)i.Content).Cart.TransactionCart.Contract.AutoPayId = aut.AutoPayId;
                        ((PaymentBilling)i.Content).Cart.TransactionCart.Contract.AutoPayType = EnumAutoPayTypes.ACH;

                        _Comment c = new _Comment
                        {
                            Comment = "New ACH autopay added",
                            ContractId = ((PaymentBilling)i.Content).Cart.TransactionCart.Contract.ContractId,
                            User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                            UserId = App.CurrentEmployee.EmployeeId
                        };

                        App.estClient.UpdateComments(new[] { c }, App.RegistrationAuthorization);
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when automatic billing is ticked. When a prior card is selected in the combo
        /// box, that same object is modified in place. Otherwise a new token object is filled in.
        /// Address, zip, expiry, first and last four digits and token are copied from the current
        /// card payment.
        /// </summary>
        private void UpdateAutoPayInfoForCreditCard()
        {
            if (moneyControl.creditcardControl.checkAutoBill.IsChecked.GetValueOrDefault())
            {
                _TokenizedCreditCard tcc = moneyControl.creditcardControl.comboPriorCreditcards.SelectedItem != null
                    ? moneyControl.creditcardControl.comboPriorCreditcards.SelectedItem as _TokenizedCreditCard
                    : new _TokenizedCreditCard();

                tcc.BillingAddress = moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.Address;
                tcc.BillingZip = moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.Zip;
                tcc.Expiration = moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.ExpDate;
                tcc.FirstFour = moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.FirstFour;
                tcc.LastFour = moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.LastFour;
                tcc.BillingName = moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.Name;
                tcc.Token = moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.PayerIdentifierToken;

                // The billing name is the name on the card, or the first and last name when that
                // field is empty. This overrides the value assigned just above.
                if (string.IsNullOrEmpty(moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.Name))
                {
                    tcc.BillingName = moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.FirstName +
                        " " + moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.LastName;
                }
                else
                {
                    tcc.BillingName = moneyControl.creditcardControl.Cart.Payment.CreditCardPayment.Name;
                }

                // Each tab's contract gets the card autopay. On success the tab records the
                // AutoPayId and type, and a comment quoting the card's last four digits is
                // written.
                foreach (TabItem i in tabcontrolContracts.Items)
                {
                    Response_AutoPay aut = App.estClient.UpdateAutoPayInfo(((PaymentBilling)i.Content).Cart.TransactionCart.ContractId, tcc, EnumAutoPayTypes.CreditCard, App.RegistrationAuthorization);
                    if (aut.Success)
                    {
                        ((PaymentBilling)i.Content).Cart.TransactionCart.Contract.AutoPayId = aut.AutoPayId;
                        ((PaymentBilling)i.Content).Cart.TransactionCart.Contract.AutoPayType = EnumAutoPayTypes.CreditCard;

                        _Comment c = new _Comment
                        {
                            Comment = "New credit card autopay added: " + tcc.LastFour,
                            ContractId = ((PaymentBilling)i.Content).Cart.TransactionCart.Contract.ContractId,
                            User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                            UserId = App.CurrentEmployee.EmployeeId
                        };

                        App.estClient.UpdateComments(new[] { c }, App.RegistrationAuthorization);
                    }
                }
            }
        }

        /// <summary>
        /// The container takes the signatures and the tender payment from the window Cart, plus an
        /// empty merchandise cart. It then collects each tab's transaction cart in tab order.
        /// </summary>
        private Response_Payment ProcessMultiUnitPayment(ref bool bDontAllowFinish, _MultiUnitPaymentContainer muc)
        {
            muc.ContractSignature = Cart.ContractSignature;
            muc.InsuranceSignature = Cart.InsuranceSignature;
            muc.Payment = Cart.Payment;
            muc.ShoppingCart = new _ShoppingCart();

            int tabIndex = 0;
            List<_TransactionCart> carts = new List<_TransactionCart>();
            foreach (TabItem i in tabcontrolContracts.Items)
            {
                tabIndex++;
                // From the second tab on, the window Cart's merchandise carts are replaced with
                // empty ones. The tab transaction cart is still added unchanged.
                if (tabIndex > 1)
                {
                    Cart.ShoppingCart = new _ShoppingCart();
                    Cart.TransactionCart.Cart = new _ShoppingCart();
                }
                carts.Add(((PaymentBilling)i.Content).Cart.TransactionCart);
            }
            muc.TransactionCarts = carts.ToArray();
            carts.Clear();

            SortFirstTimeItemsIfNeeded(muc.TransactionCarts);

            Response_Payment res = App.estClient.ProcessMultiUnitPayment(muc, App.RegistrationAuthorization);

            // On success, bDontAllowFinish is raised through the ref parameter. The post-payment
            // step then runs for every contract.
            if (res.Success)
                HandleSuccessfulMultiUnitPayment(ref bDontAllowFinish, muc.TransactionCarts);

            return res;
        }

        /// <summary>
        /// Moves first-time items to the front of each cart's PreviousTransactions, then orders by
        /// PostOnDate. A cart is reordered only if it has at least one first-time item. Example:
        /// (B, normal, day 3), (A, first, day 5), (C, normal, day 1) becomes A, C, B. A null
        /// PreviousTransactions throws inside the loop, and the catch logs it, leaving any later
        /// carts unsorted.
        /// </summary>
        private static void SortFirstTimeItemsIfNeeded(_TransactionCart[] transactionCarts)
        {
            try
            {
                foreach (_TransactionCart c in transactionCarts)
                {
                    bool bSortItems = false;
                    foreach (_TransactionCartItem tci in c.PreviousTransactions)
                    {
                        if (tci.IsFirst)
                        {
                            bSortItems = true;
                            break;
                        }
                    }
                    if (bSortItems)
                    {
                        _TransactionCartItem[] sortedTransactions = c.PreviousTransactions.OrderBy(tci => tci.IsFirst ? 0 : 1).ThenBy(tci => tci.PostOnDate).ToArray();
                        c.PreviousTransactions = sortedTransactions;
                    }
                }
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        /// <summary>
        /// The flag is raised before the post-payment calls. A failure in any of them is only
        /// logged, and the window still will not allow another Finish.
        /// </summary>
        private void HandleSuccessfulMultiUnitPayment(ref bool bDontAllowFinish, _TransactionCart[] transactionCarts)
        {
            try
            {
                bDontAllowFinish = true;
                foreach (TabItem i in tabcontrolContracts.Items)
                {
                    App.estClient.ProcessPaymentAftermath(((PaymentBilling)i.Content).Cart.TransactionCart.ContractId, App.RegistrationAuthorization);
                }
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        private Response_Payment ProcessSingleUnitPayment(ref bool bDontAllowFinish)
        {
            // The window Cart now holds the same transaction cart object as the first tab. Sorting
            // and any prepaid recalculation below therefore also change that tab's cart.
            Cart.TransactionCart = ((PaymentBilling)((TabItem)tabcontrolContracts.Items[0]).Content).Cart.TransactionCart;

            if (HasFirstTimeItems(Cart.TransactionCart))
            {
                SortFirstTimeItems(Cart.TransactionCart);
            }

            Cart.Payment.ContractId = Cart.TransactionCart.ContractId;

            // Returning null here skips posting the payment when the extra periods for prepaid
            // cash could not be calculated.
            if (ShouldHandlePrepaidCash())
            {
                if (!HandlePrepaidCash())
                    return null;
            }

            // The window Cart is posted as a whole: transaction cart, tenders, signatures and
            // merchandise. Only a successful result raises bDontAllowFinish and runs the
            // post-payment step for the contract.
            Response_Payment res = App.estClient.ProcessPayment(Cart, false, App.RegistrationAuthorization);
            if (res.Success)
            {
                bDontAllowFinish = true;
                App.estClient.ProcessPaymentAftermath(Cart.TransactionCart.ContractId, App.RegistrationAuthorization);
            }

            return res;
        }

        /// <summary>
        /// A null cart or a null PreviousTransactions counts as having no first-time items, so
        /// SortFirstTimeItems is never reached with a null list.
        /// </summary>
        private static bool HasFirstTimeItems(_TransactionCart cart)
        {
            if (cart?.PreviousTransactions == null)
                return false;

            foreach (_TransactionCartItem tci in cart.PreviousTransactions)
            {
                if (tci.IsFirst)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// OrderBy is a stable sort. Items with the same first-time flag and PostOnDate keep their
        /// original order.
        /// </summary>
        private static void SortFirstTimeItems(_TransactionCart cart)
        {
            try
            {
                cart.PreviousTransactions = cart.PreviousTransactions
                    .OrderBy(tci => tci.IsFirst ? 0 : 1)
                    .ThenBy(tci => tci.PostOnDate)
                    .ToArray();
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        /// <summary>
        /// True only when cash alone is greater than the total due and the Prepaid option is
        /// checked. Example: cash 250 with TotalDue 200 and Prepaid ticked gives true. Cash 200
        /// with TotalDue 200 gives false.
        /// </summary>
        private bool ShouldHandlePrepaidCash()
        {
            return Cart.Payment.CashBalance > Cart.TransactionCart.TotalDue && moneyControl.cashControl.radioPrepaid.IsChecked.GetValueOrDefault();
        }

        /// <summary>
        /// Adds one period at a time and recalculates until the total due reaches the cash amount.
        /// Example: each period costs 100, TotalDue is 100 and cash is 250. Periods 2 gives 200,
        /// and periods 3 gives 300, which stops the loop. The total can therefore end above the
        /// cash paid. A failed recalculation shows an error and returns false.
        /// </summary>
        private bool HandlePrepaidCash()
        {
            while (Cart.Payment.CashBalance > Cart.TransactionCart.TotalDue)
            {
                Cart.TransactionCart.Periods++;
                if (!TryRecalculateTransactionCart())
                {
                    App.MessageBoxShow("Error: the transaction items could not be calculated!", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The counter is raised before each attempt, so every attempt, the first one included,
        /// waits RetryWaitBetweenAttempts first. With RetryNumberOfAttempts set to 3, there are
        /// three tries. WebException and CommunicationException move on to the next try. Any other
        /// exception ends the loop with false. A null result from the server returns false without
        /// retrying.
        /// </summary>
        private bool TryRecalculateTransactionCart()
        {
            int i = 1;
            while (i <= App.RetryNumberOfAttempts)
            {
                i++;
                try
                {
                    if (i > 1)
                        Thread.Sleep(App.RetryWaitBetweenAttempts);

                    Cart.TransactionCart = App.estClient.CalculateCostOfTransactionCart(Cart.TransactionCart, App.RegistrationAuthorization);

                    return Cart.TransactionCart != null;
                }
                catch (WebException we)
                {
                    App.LogError(we);
                    continue;
                }
                catch (CommunicationException ce)
                {
                    App.LogError(ce);
                    continue;
                }
                catch (Exception e)
                {
                    App.LogError(e);
                    return false;
                }
            }
            // This line is reached only when every attempt failed with a network error, which
            // counts as failure.
            return false;
        }

        /// <summary>
        /// A failed payment shows the server's first error description and re-enables Finish. A
        /// success clears the cursor, raises bDontAllowFinish and then asks CloseCayan to end the
        /// device order.
        /// </summary>
        private bool HandlePaymentResponse(Response_Payment res, ref bool bDontAllowFinish)
        {
            if (!res.Success)
            {
                Mouse.OverrideCursor = null;
                App.MessageBoxShow("Unable to process payment. " + res.ErrorDescription[0]);
                buttons.EnableFinish = true;
                return false;
            }

            Mouse.OverrideCursor = null;
            bDontAllowFinish = true;
            CloseCayan();
            return true;
        }

        private void HandleReceiptsAndGateCommands(Response_Payment res, _MultiUnitPaymentContainer muc)
        {
            // Receipts are produced only when the server returned a receipt notice and the PayNone
            // setting is off. Gate commands follow in either case.
            if (res.RecieptNoticeID != Guid.Empty && !Settings.Default.PayNone)
            {
                HandleReceipts(res);
            }

            if (tabcontrolContracts.Items.Count > 1)
                HandleMultiUnitGateCommands(muc);
            else
                HandleSingleUnitGateCommand();
        }

        /// <summary>
        /// The receipt settings are checked one by one, not as choices that exclude each other, so
        /// several output paths can run for the same receipt. The prompt window gets the customer
        /// from the window cart when there is one tab, and from the first tab's contract otherwise.
        /// </summary>
        private void HandleReceipts(Response_Payment res)
        {
            try
            {
                List<_DescriptionListItem> DocList = new List<_DescriptionListItem>
                {
                    new _DescriptionListItem { Description = "Payment Receipt", Identifier = res.RecieptNoticeID }
                };

                if (Settings.Default.PayPrint)
                    PrintOnly(DocList);

                if (Settings.Default.PayEmail)
                    EmailOnly(DocList, App.EmailMethod.Standard);

                if (Settings.Default.PayBoth)
                {
                    PrintOnly(DocList);
                    EmailOnly(DocList, App.EmailMethod.Standard);
                }

                if (Settings.Default.PayPrompt)
                {
                    ReceiptWindow rw = new ReceiptWindow { Location = Location };
                    rw.Entity = (tabcontrolContracts.Items.Count == 1)
                        ? Cart.TransactionCart.Contract.Entity
                        : ((PaymentBilling)((TabItem)tabcontrolContracts.Items[0]).Content).Cart.TransactionCart.Contract.Entity;
                    rw.Owner = this;
                    rw.DocList = DocList;
                    // Invoke on the dispatcher of the UI thread runs the modal dialog
                    // synchronously, so Finish waits for the receipt window to close.
                    Application.Current.Dispatcher.Invoke((Action)(() => rw.ShowDialog()));
                }
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        private void HandleMultiUnitGateCommands(_MultiUnitPaymentContainer muc)
        {
            try
            {
                // One gate update is sent for each posted transaction cart. When a background gate
                // worker exists, the queued updates are then run by that worker in a single
                // asynchronous pass.
                foreach (_TransactionCart tc in muc.TransactionCarts)
                {
                    SendGateCommandForContract(tc.Contract.ContractId, tc.LocationId, tc.Contract.AccessCode, tc.Contract.Unit.LocationId);
                }
                if (App._workerGate != null && App._backgroundGateObjects.Count > 0)
                {
                    App._workerGate.RunWorkerAsync();
                }
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        private void HandleSingleUnitGateCommand()
        {
            try
            {
                SendGateCommandForContract(
                    Cart.TransactionCart.Contract.ContractId,
                    Cart.TransactionCart.LocationId,
                    Cart.TransactionCart.Contract.AccessCode,
                    Cart.TransactionCart.Contract.Unit.LocationId);
                if (App._workerGate != null && App._backgroundGateObjects.Count > 0)
                {
                    App._workerGate.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Registers a command with the server in the form
        /// "Update,ContractId=&lt;id&gt;,PreviousCode=&lt;access code&gt;", addressed to the cart's
        /// location. If the server refuses it, nothing else happens. With a background worker
        /// present, the command is only queued, keyed to the unit's location. Without one, it is
        /// processed at once.
        /// </summary>
        private static void SendGateCommandForContract(Guid contractId, Guid locationId, string accessCode, Guid unitLocationId)
        {
            try
            {
                _Command gateCommand = new _Command
                {
                    CommandType = EnumCommandTypes.Gate,
                    LocationID = locationId,
                    Command = $"Update,ContractId={contractId},PreviousCode={accessCode}"
                };
                Response_Command gateResponse = App.estClient.AddCommand(gateCommand, App.RegistrationAuthorization);
                if (gateResponse.Success)
                {
                    gateCommand.CommandId = gateResponse.CommandId;
                    if (App._workerGate != null)
                    {
                        BackGroundGate bgGate = new BackGroundGate
                        {
                            BackgroundGateCommand = gateCommand.Command,
                            BackgroundGateCommandId = gateCommand.CommandId,
                            BackgroundGateLocationId = unitLocationId,
                            BackgroupGateContractId = contractId
                        };
                        App._backgroundGateObjects.Add(bgGate);
                    }
                    else
                    {
                        // The server command is marked complete only if local processing reports
                        // success. The secondary gate system is then tried whenever the contract's
                        // gate type is not None.
                        if (App.ProcessGateCommand(unitLocationId, contractId, gateCommand.Command))
                            App.estClient.CompleteCommands(new[] { gateCommand.CommandId }, App.RegistrationAuthorization);

                        _GateInfo gateInfo = App.estClient.GetGateInfoFor(contractId, App.RegistrationAuthorization);
                        if (gateInfo.GateType != GateSystem.None)
                        {
                            if (!App.SendGateCommandToSecondaryGate(gateInfo, gateCommand.Command, gateCommand.LocationID))
                            {
                                App.MessageBoxShow("Unable to send gate update to secondary security system: " + gateInfo.GateType.ToString() + "\nPlease contract Technical Support");
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        /// <summary>
        /// Rebuilds the contract tabs from the current list selection. With no selection, a single
        /// tab is made for SelectedContractId. Otherwise one tab is made per selected item, in
        /// selection order. The window-level payment count is shown only when more than one
        /// contract is selected. Customer and Unit are cleared first so that UpdateUnitAndCustomer
        /// builds them afresh.
        /// </summary>
        private void LoadContracts()
        {
            try
            {
                // unbind and clear from existing TabItems
                foreach (TabItem ti in tabcontrolContracts.Items)
                {
                    ((PaymentBilling)ti.Content).IsDirtyChanged -= new PaymentBilling.IsDirtyChanged_EventHandler(pb_IsDirtyChanged);
                    ((PaymentBilling)ti.Content).Calculated -= new PaymentBilling.Calculated_EventHandler(pb_Calculated);
                }
                tabcontrolContracts.Items.Clear();

                if (contractList.listviewContracts.SelectedItems.Count > 1)
                {
                    labelnbrPayments.Visibility = Visibility.Visible;
                    nbrPayments.Visibility = Visibility.Visible;
                }
                else
                {
                    labelnbrPayments.Visibility = Visibility.Collapsed;
                    nbrPayments.Visibility = Visibility.Collapsed;
                }

                Customer = Unit = string.Empty;

                int i = 0;
                if (contractList.listviewContracts.SelectedItems.Count == 0)
                {
                    CreateTabItem(i, contractList.SelectedContractId);
                }
                else
                {
                    foreach (_ContractListItem cli in contractList.listviewContracts.SelectedItems)
                    {
                        CreateTabItem(i++, cli.ContractId);
                    }
                }

                // Example: customer Smith with units A1 and B2 gives "Payment: Smith - A1, B2".
                Title = "Payment: " + Customer + " - " + Unit;

                if (merchandiseControl.listCart.HasItems)
                    merchandiseControl.CalcTotals();

                // After the new tabs are created, their transactions and totals are gathered into
                // the window cart, and the customer-facing window is refreshed.
                UpdateCalculatedTransactions();
                UpdateTotals();
                UpdateCustomerWindow();
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        /// <summary>
        /// Copies the window-level number of payments into every contract tab's own counter. The
        /// null-conditional check covers the value changing before tabcontrolContracts is
        /// available.
        /// </summary>
        private void nbrPayments_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<int?> e)
        {
            try
            {
                if (tabcontrolContracts?.Items != null)
                {
                    App.WaitCursorChange(false, false);
                    foreach (TabItem i in tabcontrolContracts.Items)
                    {
                        ((PaymentBilling)((TabItem)i).Content).nbrPayments.Value = nbrPayments.Value;
                    }
                    App.WaitCursorChange(false, true);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Prevents moving on from the Payment Options tab while any contract tab still has
        /// unrecalculated changes. UpdateLayout forces a layout pass before IsDirty is read. Only
        /// the first dirty tab is reported and focused.
        /// </summary>
        private void NextButton_Clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                if (tabMain.SelectedItem == tabitemPaymentBilling)
                {
                    foreach (TabItem i in tabcontrolContracts.Items)
                    {
                        ((PaymentBilling)i.Content).UpdateLayout();
                        if (((PaymentBilling)i.Content).IsDirty)
                        {
                            e.Handled = true;
                            App.MessageBoxShow("Please re-calculate before proceeding to the payment screen.");
                            i.Focus();
                            break;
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
        /// Raised by a tab after it has recalculated itself. The window cart's transaction lists
        /// and totals are rebuilt from all tabs.
        /// </summary>
        private void pb_Calculated(object sender, RoutedEventArgs e)
        {
            try
            {
                UpdateCalculatedTransactions();
                UpdateTotals();
                UpdateCustomerWindow();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The window counts as dirty while at least one tab is dirty, and as clean only when none
        /// is.
        /// </summary>
        private void pb_IsDirtyChanged(object sender, RoutedEventArgs e)
        {
            try
            {
                bool dirty = false;
                foreach (TabItem i in tabcontrolContracts.Items)
                {
                    if (((PaymentBilling)i.Content).IsDirty)
                        dirty = true;
                }
                IsDirty = dirty;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Prepares the device in order. It first checks that the facility uses the Cayan processor
        /// with HasCayan on, then that all four credentials are set, then that the device answers a
        /// ping and a status check. The online check is skipped in debug builds. Only after all of
        /// these does it create the shared device object. Any exception shows a message, is logged
        /// and yields false.
        /// </summary>
        private bool PrepCayan(_Location loc)
        {
            try
            {
                if (!IsCayanProcessorEnabled(loc))
                    return false;

                if (!IsCayanDeviceSetupComplete(loc))
                {
                    App.LogError("Device setup not complete for Cayan. Check facility options.", true);
                    return false;
                }

                if (!App.IsDebug && !IsCayanDeviceOnline(loc))
                    return false;

                SetupCayanDevice(loc);
                return true;
            }
            catch (Exception E)
            {
                App.MessageBoxShow("There was an issue initializing the Cayan device.");
                App.LogError(E);
                return false;
            }
        }

        private static bool IsCayanProcessorEnabled(_Location loc)
        {
            return loc.ProcessorType == EnumProcessorTypes.Cayan && Settings.Default.HasCayan;
        }

        /// <summary>
        /// All four facility fields must be non-empty. ProcessorDeviceID also serves as the host
        /// that is pinged and as the device address.
        /// </summary>
        private static bool IsCayanDeviceSetupComplete(_Location loc)
        {
            return !string.IsNullOrEmpty(loc.ProcessorCustomerId) &&
                   !string.IsNullOrEmpty(loc.PPIToken) &&
                   !string.IsNullOrEmpty(loc.ProcessorPassword) &&
                   !string.IsNullOrEmpty(loc.ProcessorDeviceID);
        }

        /// <summary>
        /// First pings ProcessorDeviceID with a 120 ms timeout, a fixed ASCII payload and no
        /// fragmentation. Then a temporary device object with the facility credentials must report
        /// Online. Each failure is logged with a message for the user. Any exception, for example a
        /// host name that cannot be resolved, returns false.
        /// </summary>
        private static bool IsCayanDeviceOnline(_Location loc)
        {
            try
            {
                // PING it for connectivity
                Ping pInfo = new Ping();
                PingOptions options = new PingOptions { DontFragment = true };
                byte[] buffer = Encoding.ASCII.GetBytes("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");

                if (pInfo.Send(loc.ProcessorDeviceID, 120, buffer, options).Status != IPStatus.Success)
                {
                    App.LogError("The Cayan device IP address is not correct or active. Please check the device or contact Technical Support.", true);
                    return false;
                }

                // check the response status of the device
                Cayan tcayan = new Cayan();
                tcayan.SetAuthenticationData(loc.ProcessorCustomerId, loc.PPIToken, loc.ProcessorPassword);
                tcayan.DeviceIpAddress = loc.ProcessorDeviceID;
                tcayan.SendStatusCheck();

                if (tcayan.ResponseStatusCheck != Cayan.Enum_ResponseStatusCheck.Online)
                {
                    App.LogError("The Cayan device is not online or active. Please check the device or contact Technical Support.", true);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Sets up the shared device object with the facility credentials and address, the window's
        /// random order id and the employee's trimmed first and last names as clerk. It also sets
        /// the facility business name shown to the customer.
        /// </summary>
        private void SetupCayanDevice(_Location loc)
        {
            try
            {
                cayan = new Cayan();
                cayan.SetAuthenticationData(loc.ProcessorCustomerId, loc.PPIToken, loc.ProcessorPassword);
                cayan.DeviceIpAddress = loc.ProcessorDeviceID;
                cayan.OrderId = cayanOrderId;
                cayan.ClerkId = App.CurrentEmployee.Entity.FirstName.Trim() + " " + App.CurrentEmployee.Entity.LastName.Trim();
                cayan.FacilityNameDisplayedToCustomer = loc.LocationInfo.BusinessName;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Each notice is fetched as a PDF, and notices the server does not return are skipped. A
        /// notice with no content aborts the whole run with a message, and then no print status is
        /// saved for the notices already printed. Otherwise only the notices for which a print was
        /// attempted are reported back to the server in one call.
        /// </summary>
        private void PrintOnly(List<_DescriptionListItem> DocList)
        {
            Cursor currentCursor = Cursor;
            try
            {
                Cursor = Cursors.AppStarting;
                List<_QueueListItem> docs = new List<_QueueListItem>();

                foreach (var item in DocList)
                {
                    _QueueItem doc = App.estClient.GetPendingNotice(item.Identifier, EnumPopulatedDocumentFormat.AdobePDF_pdf, App.RegistrationAuthorization);
                    if (doc == null)
                        continue;

                    _QueueListItem d = CreateQueueListItem(doc, item.Description);
                    if (doc.ItemToPrint == null || doc.ItemToPrint.Length == 0)
                    {
                        App.LogError("Error: The document to print does not exist or contains no data.", false);
                        App.MessageBoxShow("Error - The document is empty.");
                        return;
                    }

                    if (PrintDocumentForDescriptionItem(doc, item, ref d))
                    {
                        docs.Add(d);
                    }
                }

                App.estClient.UpdatePendingNotices(docs.ToArray(), App.RegistrationAuthorization);
            }
            catch (PrintQueueException pe)
            {
                // PrintQueueException is caught separately so the user is pointed to the default
                // receipt printer setting. Any other error is only logged.
                App.MessageBoxShow("Error selecting the print server. Verify the default receipt printer in the File | Preferences menu is set to a valid printer name.");
                App.LogError(pe);
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
            finally
            {
                Cursor = currentCursor;
            }
        }

        /// <summary>
        /// IsPrinted starts false and is set later from the actual print result. The emailed and
        /// cleared flags are copied from the server notice.
        /// </summary>
        private static _QueueListItem CreateQueueListItem(_QueueItem doc, string description)
        {
            return new _QueueListItem
            {
                DateActual = doc.DateActual,
                IsPrinted = false,
                IsEmailed = doc.IsEmailed,
                IsCleared = doc.IsCleared,
                PendingID = doc.PendingId,
                Title = description
            };
        }

        /// <summary>
        /// Starts from the default printer and copy count for the notice type, and fails if these
        /// cannot be read. The printer selection dialog can switch to another queue on the local
        /// print server and change the copy count. Text that is not a number keeps the default
        /// count. If the dialog is cancelled, the defaults are used and the document is still
        /// printed.
        /// </summary>
        private bool PrintDocumentForDescriptionItem(_QueueItem doc, _DescriptionListItem di, ref _QueueListItem q)
        {
            try
            {
                if (!App.GetPrinterDetailsByNotice(out var pqDefault, out var iDefaultCopies, doc.NoticeType))
                {
                    App.LogError("Error getting the default printer settings for this document.", false);
                    return false;
                }

                var defaults = new Misc.SelectedDocumentProperties
                {
                    DocumentName = di.Description,
                    NoticeType = doc.NoticeType,
                };
                var selectPrinter = new Misc.PrinterSelection
                {
                    Owner = this,
                    PrinterSelectionDefaults = defaults
                };
                if (selectPrinter.ShowDialog().Value)
                {
                    string printerName = selectPrinter.PrinterComboBox.SelectedItem.ToString();
                    if (!string.IsNullOrEmpty(printerName) && printerName != pqDefault.FullName)
                    {
                        pqDefault = new PrintQueue(new PrintServer(), printerName);
                    }
                    if (int.TryParse(selectPrinter.CopiesTextBox.Text, out var copies))
                    {
                        iDefaultCopies = copies;
                    }
                }

                // IsPrinted records the outcome of PrintDocument. The method returns true whenever
                // a print was attempted, so PrintOnly reports the notice either way.
                q.IsPrinted = App.PrintDocument(doc.PendingId, doc.ItemToPrint, pqDefault.FullName, pqDefault.QueueDriver.Name, pqDefault.QueuePort.Name, iDefaultCopies);
                return true;
            }
            catch (Exception e)
            {
                App.LogError(e);
                return false;
            }
        }

        /// <summary>
        /// Called on every 500 ms tick, so each branch must be cheap when there is nothing to do.
        /// </summary>
        private void RecalculateIfNeeded()
        {
            try
            {
                // Once a digital check or card has been processed, Finish is pressed by itself a
                // single time, unless the terminal is still busy. A busy terminal is checked again
                // on a later tick.
                if (moneyControl.checkControl.IsAchEftProcessed ||
                    moneyControl.creditcardControl.IsCreditCardProcessed)
                {
                    if (!bWasAutoFinishAttempted)
                    {
                        if (!moneyControl.creditcardControl.bScPayTerminalProcessing)
                        {
                            bWasAutoFinishAttempted = true;
                            buttons.buttonFinish.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
                            return;
                        }
                    }
                }
                // When nothing is dirty, only the totals are refreshed.
                if (!IsDirty)
                {
                    UpdateTotals();
                    return;
                }
                // Recalculation starts only while the Payment Options tab is visible and selected.
                // It also needs the Calculate button to actually take focus, which lets any
                // pending edit in a focused field be handled first.
                if (tabMain.SelectedItem == tabitemPaymentBilling && tabitemPaymentBilling.IsVisible && tabitemPaymentBilling.IsSelected)
                {
                    buttonCalculate.Focus();
                    if (buttonCalculate.IsFocused)
                        RecalculateAllContracts();
                }
                else if (IsLoaded)
                {
                    // Changes made while the Payment tab is shown send the user back to Payment
                    // Options with a reminder. The tab switch then triggers recalculation on the
                    // next tick.
                    if (tabMain.SelectedItem == tabitemPayment)
                    {
                        App.MessageBoxShow("You must go to the \"Payment Options\" tab before making a payment in order to recalculate the transaction items after making changes.", "Reminder", MessageBoxButton.OK, MessageBoxImage.Asterisk);
                        tabMain.SelectedItem = tabitemPaymentBilling;
                        tabitemPaymentBilling.BringIntoView();
                    }
                }
                UpdateTotals();
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        /// <summary>
        /// Recalculates every contract tab in one server round trip and then rebuilds the window
        /// totals. The time stamp is set before any work, so any call within the next 999 ms
        /// returns at once.
        /// </summary>
        private void RecalculateAllContracts()
        {
            try
            {
                if (ShouldSkipRecalculation())
                    return;

                App.LastPaymentRecalculation = DateTime.Now;
                Cursor currentCursor = Cursor;
                Cursor = Cursors.AppStarting;
                try
                {
                    cayanOrderStarted = false;
                    if (tabcontrolContracts.Items.Count > 0)
                    {
                        List<_TransactionCart> carts = new List<_TransactionCart>();
                        int tabIndex = 0;

                        foreach (TabItem i in tabcontrolContracts.Items)
                        {
                            tabIndex++;
                            // Second and later tabs are requested with the flag true.
                            // RecalculateSingleContract likewise gives the merchandise cart only
                            // to the first tab.
                            carts.Add(((PaymentBilling)i.Content).GetTransactionCart(tabIndex > 1));
                        }

                        var previousItemsWaived = GetWaivedItemsIndexes(carts);

                        _TransactionCart[] calculatedCarts = App.estClient.CalculateCostsOfTransactionCarts(carts.ToArray(), App.RegistrationAuthorization);

                        // Waiver choices are reapplied after the server returns, because the
                        // freshly calculated carts would otherwise drop them.
                        RestoreWaivedItems(calculatedCarts, previousItemsWaived);
                        UpdateAllTabsWithCalculatedCarts(calculatedCarts);
                    }
                    else
                    {
                        RecalculateSingleContract();
                    }

                    FinalizeRecalculation(currentCursor);
                }
                catch (Exception e)
                {
                    App.LogError(e);
                    // IsDirty is cleared even after a failure. Otherwise the timer would retry the
                    // failing calculation on every tick.
                    if (IsDirty) IsDirty = false;
                    Cursor = currentCursor;
                }
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        /// <summary>
        /// Uses an application-wide time stamp, so recalculations from any payment window count.
        /// Example: the last run 700 ms ago means this call is skipped. After 1200 ms it runs.
        /// </summary>
        private static bool ShouldSkipRecalculation()
        {
            return (DateTime.Now - App.LastPaymentRecalculation).TotalMilliseconds < 999;
        }

        /// <summary>
        /// Records waived items only for a single cart, by their position in PreviousTransactions.
        /// Example: waived, not waived, waived gives [0, 2]. Several carts give an empty list, so
        /// nothing is restored.
        /// </summary>
        private static List<int> GetWaivedItemsIndexes(List<_TransactionCart> tcs)
        {
            List<int> previousItemsWaived = new List<int>();

            if (tcs.Count == 1)
            {
                int i = 0;
                _TransactionCart tmpCart = tcs[0];
                if (tmpCart.PreviousTransactions != null)
                {
                    foreach (var item in tmpCart.PreviousTransactions)
                    {
                        if (item.IsWaived)
                            previousItemsWaived.Add(i);
                        i++;
                    }
                }
            }
            return previousItemsWaived;
        }

        private static void RestoreWaivedItems(_TransactionCart[] carts, List<int> previousItemsWaived)
        {
            if (carts == null || carts.Length == 0 || previousItemsWaived == null || previousItemsWaived.Count == 0)
                return;

            if (carts.Length == 1)
            {
                RestoreWaivedItemsForSingleCart(carts[0], previousItemsWaived);
            }
        }

        /// <summary>
        /// Reapplies the waiver by position, and only to items that are still waiveable. Because
        /// matching is by index, an item that moved to a new position gets the flag of whatever was
        /// there before.
        /// </summary>
        private static void RestoreWaivedItemsForSingleCart(_TransactionCart cart, List<int> previousItemsWaived)
        {
            if (cart?.PreviousTransactions == null || previousItemsWaived == null || previousItemsWaived.Count == 0)
                return;

            int i = 0;
            foreach (var item in cart.PreviousTransactions)
            {
                if (previousItemsWaived.Contains(i) && item.IsWaiveable)
                    item.IsWaived = true;
                i++;
            }
        }

        /// <summary>
        /// Each returned cart replaces the transaction cart of the tab with the same ContractId,
        /// and that tab's dirty flag is cleared. A tab with no matching result keeps its old cart
        /// and stays dirty.
        /// </summary>
        private void UpdateAllTabsWithCalculatedCarts(_TransactionCart[] carts)
        {
            if (carts == null)
                return;

            foreach (TabItem i in tabcontrolContracts.Items)
            {
                foreach (_TransactionCart tc in carts)
                {
                    if (((PaymentBilling)i.Content).Cart.TransactionCart.ContractId == tc.ContractId)
                    {
                        ((PaymentBilling)i.Content).Cart.TransactionCart = tc;
                        if (((PaymentBilling)i.Content).IsDirty)
                        {
                            ((PaymentBilling)i.Content).IsDirty = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The first tab gets the merchandise cart. Every tab then recalculates itself with the
        /// current Cayan order state.
        /// </summary>
        private void RecalculateSingleContract()
        {
            int tabIndex = 0;
            foreach (TabItem i in tabcontrolContracts.Items)
            {
                if (tabIndex++ == 0)
                    ((PaymentBilling)i.Content).Cart.TransactionCart.Cart = merchandiseControl.ShoppingCart;

                ((PaymentBilling)i.Content).ReCalculate(cayanOrderStarted);
            }
        }

        /// <summary>
        /// Rebuilds the window's transaction lists and totals from the tabs and refreshes the
        /// customer window. It then clears the merchandise and window dirty flags and restores the
        /// cursor that RecalculateAllContracts saved.
        /// </summary>
        private void FinalizeRecalculation(Cursor oldCursor)
        {
            UpdateCalculatedTransactions();
            UpdateTotals();
            UpdateCustomerWindow();
            if (merchandiseControl.IsDirty)
                merchandiseControl.IsDirty = false;
            if (IsDirty)
                IsDirty = false;
            Cursor = oldCursor;
        }

        /// <summary>
        /// Leaving the merchandise tab attaches the edited merchandise cart to the first contract's
        /// transaction cart and marks it not calculated. If the merchandise changed, the window
        /// becomes dirty, so the timer sends the user through a recalculation.
        /// </summary>
        private void tabitemMerchandise_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            try
            {
                if (Cart != null)
                {
                    if (tabcontrolContracts.Items.Count > 0)
                    {
                        ((PaymentBilling)((TabItem)tabcontrolContracts.Items[0]).Content).Cart.TransactionCart.Cart = merchandiseControl.ShoppingCart;
                        ((PaymentBilling)((TabItem)tabcontrolContracts.Items[0]).Content).Cart.TransactionCart.Cart.IsCalculated = false;
                    }

                    if (merchandiseControl.IsDirty)
                    {
                        IsDirty = true;
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void tabitemPayment_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }

        /// <summary>
        /// SelectionChanged is a bubbling routed event, so selection changes in nested lists also
        /// arrive here. Only the tab comparisons in the helpers react to the main tabs. The dirty
        /// check at the end runs for every event.
        /// </summary>
        private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                HandleRemovedTabItems(e);
                HandleAddedTabItems(e);

                if (IsDirty)
                    RecalculateIfNeeded();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Leaving the contract tab rebuilds the contract tabs. Going from Payment Options straight
        /// to Payment prepares the money control. Leaving Payment resets the tender choices. Only
        /// the first removed and added items are examined.
        /// </summary>
        private void HandleRemovedTabItems(SelectionChangedEventArgs e)
        {
            if (e.RemovedItems == null || e.RemovedItems.Count == 0)
                return;

            if (e.RemovedItems[0] == tabitemContract)
            {
                HandleContractTabRemoved();
            }
            else if (e.RemovedItems[0] == tabitemPaymentBilling)
            {
                if (e.AddedItems?.Count > 0 && e.AddedItems[0] == tabitemPayment)
                    HandlePaymentBillingToPaymentTab();
            }
            else if (e.RemovedItems[0] == tabitemPayment)
            {
                HandlePaymentTabRemoved();
            }
        }

        /// <summary>
        /// With exactly one contract selected and other rented contracts for the same customer, the
        /// user is first offered the multi-unit choice. The tabs are rebuilt in either case.
        /// </summary>
        private void HandleContractTabRemoved()
        {
            if (contractList.listviewContracts.SelectedItems.Count == 1 && HasMultipleContractsForEntity())
            {
                ShowMultiUnitCustomerWindow();
            }
            LoadContracts();
        }

        /// <summary>
        /// Looks for another active, rented contract of the same entity, other than the selected
        /// one, in the full ContractListItems. The first such contract is enough to return true.
        /// </summary>
        private bool HasMultipleContractsForEntity()
        {
            _ContractListItem cli = (_ContractListItem)contractList.listviewContracts.SelectedItems[0];
            foreach (_ContractListItem cli2 in ContractListItems)
            {
                if (cli2.EntityId == cli.EntityId &&
                    cli2.ContractId != cli.ContractId &&
                    cli2.Active &&
                    cli2.UnitStatus == EnumUnitStatus.Rented)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// A null DialogResult converts to false, so closing the dialog without confirming leaves
        /// the selection alone. On confirmation, the current selection and search text are cleared.
        /// Only the chosen units whose status is Rented are then added to the list selection.
        /// </summary>
        private void ShowMultiUnitCustomerWindow()
        {
            try
            {
                MultiUnitCustomerWindow mw = new MultiUnitCustomerWindow
                {
                    Owner = this,
                    ContractListItems = ContractListItems,
                    InitialContract = (_ContractListItem)contractList.listviewContracts.SelectedItems[0]
                };
                Application.Current.Dispatcher.Invoke((Action)(() => mw.ShowDialog()));
                if (Convert.ToBoolean(mw.DialogResult) && mw.listboxContracts.SelectedItems != null)
                {
                    contractList.listviewContracts.SelectedItem = null;
                    contractList.textboxSearch.Text = null;
                    foreach (_ContractListItem mwCli in mw.listboxContracts.SelectedItems)
                    {
                        if (mwCli.UnitStatus == EnumUnitStatus.Rented)
                            contractList.listviewContracts.SelectedItems.Add(mwCli);
                    }
                }
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        /// <summary>
        /// The money control is rebound to the window cart before payment entry. A dirty cart only
        /// produces a warning and focuses the billing tab here. The switch back itself happens in
        /// RecalculateIfNeeded.
        /// </summary>
        private void HandlePaymentBillingToPaymentTab()
        {
            if (Cart != null)
            {
                moneyControl.Cart = Cart;

                if (IsDirty)
                {
                    App.MessageBoxShow("Please re-calculate before proceeding to the payment screen.");
                    tabitemPaymentBilling.Focus();
                }
            }
        }

        /// <summary>
        /// Cash and check are always unticked when leaving Payment. Debit and credit stay ticked
        /// only if they already carry an approval code.
        /// </summary>
        private void HandlePaymentTabRemoved()
        {
            moneyControl.checkCash.IsChecked = false;
            moneyControl.checkCheck.IsChecked = false;
            if (moneyControl.checkDebitCard.IsChecked.GetValueOrDefault() && string.IsNullOrEmpty(moneyControl.debitcardControl.textboxDebitApproval.Text))
                moneyControl.checkDebitCard.IsChecked = false;
            if (moneyControl.checkCreditCard.IsChecked.GetValueOrDefault() && string.IsNullOrEmpty(moneyControl.creditcardControl.textboxCCApproval.Text))
                moneyControl.checkCreditCard.IsChecked = false;
        }

        private void HandleAddedTabItems(SelectionChangedEventArgs e)
        {
            if (e.AddedItems == null || e.AddedItems.Count == 0)
                return;

            if (e.AddedItems[0] == tabitemPaymentBilling)
            {
                HandlePaymentBillingTabAdded();
            }
            else if (e.AddedItems[0] == tabitemPayment)
            {
                HandlePaymentTabAdded(e);
            }
        }

        /// <summary>
        /// When the customer display is enabled for transactions, it switches to, or starts on, the
        /// transaction screen and binds the window cart. The totals are rebuilt and the first
        /// contract tab is selected. The saved cursor is restored on every path.
        /// </summary>
        private void HandlePaymentBillingTabAdded()
        {
            Cursor currentCursor = Cursor;
            Cursor = Cursors.AppStarting;
            try
            {
                if (Settings.Default.CustomerWindowEnabled && Settings.Default.CustomerWindowTransactions)
                {
                    CustomerWindow cw = (CustomerWindow)App.FindCustomerWindow();
                    if (cw != null)
                        cw.SwitchContent(CustomerWindow.ScreenContent.Transactions);
                    else
                    {
                        App.StartCustomerWindow(CustomerWindow.ScreenContent.Transactions);
                        cw = (CustomerWindow)App.FindCustomerWindow();
                    }

                    if (cw != null)
                        ((CustomerTransactionControl)cw.contentMain.Content).TransactionCart = Cart.TransactionCart;
                }
                UpdateCalculatedTransactions();
                UpdateTotals();
                UpdateCustomerWindow();
                tabcontrolContracts.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                Cursor = currentCursor;
                App.LogError(ex);
            }
            finally
            {
                Cursor = currentCursor;
            }
        }

        /// <summary>
        /// A selection with nothing removed is the first tab selection. With a RequestedContract
        /// given, the contract tabs are built at once, offering the multi-unit choice first when it
        /// applies. The customer display then switches to the payment screen bound to the window
        /// cart.
        /// </summary>
        private void HandlePaymentTabAdded(SelectionChangedEventArgs e)
        {
            if (e.RemovedItems == null || e.RemovedItems.Count == 0)
            {
                if (RequestedContract != null)
                {
                    if (contractList.listviewContracts.SelectedItems.Count == 1 && HasMultipleContractsForEntity())
                    {
                        ShowMultiUnitCustomerWindow();
                    }
                    LoadContracts();
                }
            }

            if (Settings.Default.CustomerWindowEnabled && Settings.Default.CustomerWindowTransactions)
            {
                CustomerWindow cw = (CustomerWindow)App.FindCustomerWindow();
                if (cw != null)
                    cw.SwitchContent(CustomerWindow.ScreenContent.Payment);
                else
                {
                    App.StartCustomerWindow(CustomerWindow.ScreenContent.Payment);
                    cw = (CustomerWindow)App.FindCustomerWindow();
                }

                if (cw != null)
                    ((CustomerPaymentControl)cw.contentMain.Content).TransactionCart = Cart.TransactionCart;
            }
        }

        /// <summary>
        /// Evaluates RecalculateIfNeeded once before the timer starts, then repeats it every 500
        /// ms.
        /// </summary>
        private void TimerRecalcInit()
        {
            try
            {
                RecalculateIfNeeded();
                TimerRecalc = new DispatcherTimer();
                TimerRecalc.Tick += TimerRecalcTick;
                TimerRecalc.Interval = new TimeSpan(0, 0, 0, 0, 500);
                TimerRecalc.Start();
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        private void TimerRecalcTick(object sender, EventArgs e)
        {
            try
            {
                RecalculateIfNeeded();
            }
            catch (Exception ms)
            {
                App.LogError(ms);
            }
        }

        /// <summary>
        /// The window cart takes the first tab's location id. Its transaction and
        /// previous-transaction lists are rebuilt by joining every tab's lists in tab order. Null
        /// lists are skipped.
        /// </summary>
        private void UpdateCalculatedTransactions()
        {
            try
            {
                List<_TransactionCartItem> calcTrans = new List<_TransactionCartItem>();
                List<_TransactionCartItem> prevTrans = new List<_TransactionCartItem>();

                if (tabcontrolContracts.Items.Count > 0 && Cart != null)
                {
                    Cart.TransactionCart.LocationId = ((PaymentBilling)((TabItem)tabcontrolContracts.Items[0]).Content).Cart.TransactionCart.LocationId;
                }

                foreach (TabItem ti in tabcontrolContracts.Items)
                {
                    if (((PaymentBilling)ti.Content).Cart.TransactionCart.Transactions != null)
                        calcTrans.AddRange(((PaymentBilling)ti.Content).Cart.TransactionCart.Transactions);
                    if (((PaymentBilling)ti.Content).Cart.TransactionCart.PreviousTransactions != null)
                        prevTrans.AddRange(((PaymentBilling)ti.Content).Cart.TransactionCart.PreviousTransactions);
                }

                Cart.TransactionCart.PreviousTransactions = prevTrans.ToArray();
                Cart.TransactionCart.Transactions = calcTrans.ToArray();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Updates the customer display only while it is showing the transaction screen. The name
        /// TextBlock is forced to refresh from its binding, because reassigning the cart alone may
        /// not refresh it.
        /// </summary>
        private void UpdateCustomerWindow()
        {
            try
            {
                if (Settings.Default.CustomerWindowEnabled && Settings.Default.CustomerWindowTransactions)
                {
                    CustomerWindow cw = (CustomerWindow)App.FindCustomerWindow();
                    if (cw != null && cw.CurrentContent == CustomerWindow.ScreenContent.Transactions)
                    {
                        ((CustomerTransactionControl)cw.contentMain.Content).TransactionCart = Cart.TransactionCart;
                        ((CustomerTransactionControl)cw.contentMain.Content).textCustomerName.GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
                    }
                }
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        /// <summary>
        /// Zeroes the eight totals on the window cart and adds each tab's values. Example: tabs due
        /// 120.00 and 80.50 give TotalDue 200.50. ValidateCartAndAmounts compares the tenders
        /// against this TotalDue. Nothing is done when the window cart or its transaction cart is
        /// null.
        /// </summary>
        private void UpdateTotals()
        {
            try
            {
                if (Cart == null || Cart.TransactionCart == null)
                    return;

                Cart.TransactionCart.RentDue = 0;
                Cart.TransactionCart.TaxDue = 0;
                Cart.TransactionCart.TotalDue = 0;
                Cart.TransactionCart.MerchandiseDue = 0;
                Cart.TransactionCart.InsuranceDue = 0;
                Cart.TransactionCart.FeesDue = 0;
                Cart.TransactionCart.DepositsDue = 0;
                Cart.TransactionCart.DiscountsApplied = 0;

                foreach (TabItem ti in tabcontrolContracts.Items)
                {
                    Cart.TransactionCart.RentDue += ((PaymentBilling)ti.Content).Cart.TransactionCart.RentDue;
                    Cart.TransactionCart.TaxDue += ((PaymentBilling)ti.Content).Cart.TransactionCart.TaxDue;
                    Cart.TransactionCart.TotalDue += ((PaymentBilling)ti.Content).Cart.TransactionCart.TotalDue;
                    Cart.TransactionCart.MerchandiseDue += ((PaymentBilling)ti.Content).Cart.TransactionCart.MerchandiseDue;
                    Cart.TransactionCart.InsuranceDue += ((PaymentBilling)ti.Content).Cart.TransactionCart.InsuranceDue;
                    Cart.TransactionCart.FeesDue += ((PaymentBilling)ti.Content).Cart.TransactionCart.FeesDue;
                    Cart.TransactionCart.DepositsDue += ((PaymentBilling)ti.Content).Cart.TransactionCart.DepositsDue;
                    Cart.TransactionCart.DiscountsApplied += ((PaymentBilling)ti.Content).Cart.TransactionCart.DiscountsApplied;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Closing is refused when the user declines while the terminal is busy, or while a
        /// processed digital check or card still has Finish enabled. After a successful payment,
        /// Finish stays disabled, so those checks let the window close. Clean-up then cancels an
        /// open device order, clears Cart, which also clears the mirrored property, detaches tab
        /// events, releases the controls, posts the page view and resets the customer display.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (IsTerminalProcessing())
                {
                    e.Cancel = true;
                    return;
                }

                if (IsDigitalCheckProcessed())
                {
                    e.Cancel = true;
                    return;
                }

                if (IsCreditCardProcessed())
                {
                    e.Cancel = true;
                    return;
                }

                if (NeedsCayanCancel())
                {
                    TryCancelCayan();
                }

                Cart = null;

                UnsubscribePaymentBillingEvents();

                UnInitControls();

                aiw.PostPageView();

                SwitchCustomerWindowToImageMarquee();

                Application.Current.MainWindow.Focus();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The prompt appears only while the terminal is busy, because &amp;&amp; stops early
        /// otherwise. Answering Yes lets the window close.
        /// </summary>
        private bool IsTerminalProcessing()
        {
            return moneyControl.creditcardControl.bScPayTerminalProcessing &&
                   App.MessageBoxShow(this, "The SC Pay terminal is still processing a transaction. If the Payment Window is closed now the information may not get saved, but the card could still be charged.\n\nContinue?", "Credit Card Charge", MessageBoxButton.YesNo, MessageBoxImage.Exclamation) == MessageBoxResult.No;
        }

        private bool IsDigitalCheckProcessed()
        {
            if (moneyControl.checkControl.IsAchEftProcessed && buttons.EnableFinish)
            {
                App.MessageBoxShow("A digital check (ACH or EFT) has been processed. You must click the 'Finish' button to finalize the payment.");
                return true;
            }
            return false;
        }

        private bool IsCreditCardProcessed()
        {
            if (moneyControl.creditcardControl.IsCreditCardProcessed && buttons.EnableFinish)
            {
                App.MessageBoxShow("A credit card has been processed. You must click the 'Finish' button to finalize the payment.");
                return true;
            }
            return false;
        }

        /// <summary>
        /// A device order counts as open until CloseCayan has sent the end order. Cart is tested
        /// for null first.
        /// </summary>
        private bool NeedsCayanCancel()
        {
            return Cart != null &&
                   Cart.TransactionCart.Location.ProcessorType == EnumProcessorTypes.Cayan &&
                   Settings.Default.HasCayan &&
                   !cayanOrderEnded;
        }

        /// <summary>
        /// Uses a temporary device object built from the facility settings, not the shared one. It
        /// repeats the credential, ping and status checks, with no debug bypass. Only an Online
        /// device receives the cancel request, and any failure is logged without stopping the
        /// close.
        /// </summary>
        private void TryCancelCayan()
        {
            try
            {
                _Location loc = Cart.TransactionCart.Location;
                if (string.IsNullOrEmpty(loc.ProcessorCustomerId) ||
                    string.IsNullOrEmpty(loc.PPIToken) ||
                    string.IsNullOrEmpty(loc.ProcessorPassword) ||
                    string.IsNullOrEmpty(loc.ProcessorDeviceID))
                {
                    App.LogError("Device setup not complete for Cayan. Check facility options.", true);
                    return;
                }

                Cayan tcayan = new Cayan();
                tcayan.SetAuthenticationData(loc.ProcessorCustomerId, loc.PPIToken, loc.ProcessorPassword);
                tcayan.DeviceIpAddress = loc.ProcessorDeviceID;

                Ping pInfo = new Ping();
                PingOptions options = new PingOptions { DontFragment = true };
                byte[] buffer = Encoding.ASCII.GetBytes("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
                if (pInfo.Send(loc.ProcessorDeviceID, 120, buffer, options).Status != IPStatus.Success)
                {
                    App.LogError("The Cayan device IP address is not correct or active. Please check the device or contact Technical Support.", true);
                    return;
                }

                tcayan.SendStatusCheck();
                if (tcayan.ResponseStatusCheck != Cayan.Enum_ResponseStatusCheck.Online)
                {
                    App.LogError("The Cayan device is not online or active. Please check the device or contact Technical Support.", true);
                    return;
                }

                // Send a cancel request
                tcayan.SendCancelRequest();
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        private void UnsubscribePaymentBillingEvents()
        {
            foreach (TabItem i in tabcontrolContracts.Items)
            {
                ((PaymentBilling)i.Content).IsDirtyChanged -= new PaymentBilling.IsDirtyChanged_EventHandler(pb_IsDirtyChanged);
                ((PaymentBilling)i.Content).Calculated -= new PaymentBilling.Calculated_EventHandler(pb_Calculated);
            }
        }

        /// <summary>
        /// The check and card controls are released before moneyControl itself, then the
        /// merchandise control.
        /// </summary>
        private void UnInitControls()
        {
            moneyControl.checkControl?.UnInit();
            moneyControl.creditcardControl?.UnInit();
            moneyControl?.UnInit();
            merchandiseControl?.UnInit();
        }

        private static void SwitchCustomerWindowToImageMarquee()
        {
            if (Settings.Default.CustomerWindowEnabled && Settings.Default.CustomerWindowTransactions)
            {
                ((CustomerWindow)App.FindCustomerWindow())?.SwitchContent(CustomerWindow.ScreenContent.ImageMarquee);
            }
        }

        /// <summary>
        /// Runs once the window has been drawn. With a preselected contract, it selects the
        /// matching list item and jumps to Payment Options. That tab change triggers
        /// HandleRemovedTabItems, which loads the tabs. Without one, it preselects the first
        /// contract's id and focuses the search box.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            try
            {
                // if the selected contract is already set, select it and go straight to the payment options
                if (contractList.SelectedContractId != Guid.Empty)
                {
                    foreach (_ContractListItem c in ContractListItems)
                    {
                        if (c.ContractId == contractList.SelectedContractId)
                        {
                            contractList.listviewContracts.SelectedItem = c;
                            tabMain.SelectedItem = tabitemPaymentBilling;
                            break;
                        }
                    }
                }
                else
                {
                    // select the first item by default
                    if (ContractListItems?.Length > 0)
                        contractList.SelectedContractId = ContractListItems[0].ContractId;

                    contractList.textboxSearch.Focus();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Owner must be set before the window is shown, because its icon is copied here.
                Icon = Owner.Icon;
                contractList.ContractListItems = ContractListItems;
                // UpdateSource pushes the list's current ItemsSource back through its binding
                // after ContractListItems is assigned.
                contractList.listviewContracts.GetBindingExpression(ItemsControl.ItemsSourceProperty).UpdateSource();
                App.DoEvents();
                aiw = new ApplicationInsightWindow("Payment");

                // The window cart receives the facility before PrepCayan reads it. When the
                // facility has no processor list but a processor type other than None, a single
                // processor is derived from the facility.
                if (Location != null)
                {
                    // be sure the main cart contains the facility information for the current unit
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
                PrepCayan(Cart.TransactionCart.Location);
                // A contract list that starts not hit-testable becomes clickable after five
                // seconds through _timer.
                if (!contractList.IsHitTestVisible)
                {
                    _timer = new DispatcherTimer();
                    _timer.Tick += new EventHandler(_timer_Tick);
                    _timer.Interval = new TimeSpan(0, 0, 5);
                    _timer.Start();
                }

            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
    }
}
