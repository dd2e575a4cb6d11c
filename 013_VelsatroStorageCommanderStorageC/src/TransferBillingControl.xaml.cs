/*
 * Hosts the billing panel for moving a storage contract from one unit to another, using two carts:
 * CartOut prices ending the current contract and CartIn prices the new one. ReCalculate fills in
 * the out cart and sends it to the remote service, then builds the in cart from the out contract,
 * the rate editor and the selected products, and sends that too. CombineCarts then merges both
 * results into CartDisplay, which is also pushed to the customer-facing window. Product buttons,
 * the rate editor and the constructor mark the control dirty through IsDirty, which raises a
 * bubbling IsDirtyChanged event each time it is set. The lease preview button shows the transfer
 * contract either through a BlueMoon dialog or as a document from the service.
 */
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Editors.Primitives;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for TransferBillingControl.xaml
    /// </summary>
    public partial class TransferBillingControl : UserControl
    {
        public _BillingPlan[] billingPlans;

        #region Event Handling
        /// <summary>
        /// Handler signature for IsDirtyChanged; it matches RoutedEventHandler so subscribers get
        /// the source control as sender.
        /// </summary>
        public delegate void IsDirtyChanged_EventHandler(object sender, RoutedEventArgs e);
        /// <summary>
        /// Registered with Bubble routing, so any parent element can react to the flag with a class
        /// or instance handler instead of subscribing to this control directly.
        /// </summary>
        public static RoutedEvent IsDirtyChanged_Event = EventManager.RegisterRoutedEvent("IsDirtyChanged", RoutingStrategy.Bubble, typeof(IsDirtyChanged_EventHandler), typeof(TransferBillingControl));
        /// <summary>
        /// The CLR event only forwards to the routed-event system, so handlers added here are
        /// stored on the element and are reached by the bubbling RaiseEvent in the IsDirty setter.
        /// </summary>
        public event IsDirtyChanged_EventHandler IsDirtyChanged
        {
            add { this.AddHandler(IsDirtyChanged_Event, value); }

            remove { this.RemoveHandler(IsDirtyChanged_Event, value); }
        }
        #endregion

        public TransferBillingControl()
        {
            InitializeComponent();
            // Starts dirty, so the first ReCalculate sends the out cart with IsCalculated false
            // and the panel is flagged as needing a calculation. Setting it here already raises
            // IsDirtyChanged once during construction.
            this.IsDirty = true;
        }

        #region Dependency Properties
        //-------------------------
        public static DependencyProperty CartDisplayProperty = DependencyProperty.Register("CartDisplay", typeof(_CartContainer), typeof(TransferBillingControl));
        /// <summary>
        /// Combined view of both carts, rebuilt as a new container by each successful CombineCarts;
        /// it is what the customer window gets.
        /// </summary>
        public _CartContainer CartDisplay
        {
            get { return (_CartContainer)this.GetValue(CartDisplayProperty); }
            set { this.SetValue(CartDisplayProperty, value); }
        }
        //-------------------------
        public static DependencyProperty CartInProperty = DependencyProperty.Register("CartIn", typeof(_CartContainer), typeof(TransferBillingControl));
        /// <summary>
        /// Cart for the new contract; ReCalculate, the lease preview and the Loaded handler all
        /// dereference its TransactionCart and Contract, so it must be set before any of them run.
        /// </summary>
        public _CartContainer CartIn
        {
            get { return (_CartContainer)this.GetValue(CartInProperty); }
            set { this.SetValue(CartInProperty, value); }
        }
        //-------------------------
        public static DependencyProperty CartOutProperty = DependencyProperty.Register("CartOut", typeof(_CartContainer), typeof(TransferBillingControl));
        /// <summary>
        /// Cart for the contract being ended; its contract supplies the billing plan, paid-through
        /// date, unit status and most copied fields for the new contract.
        /// </summary>
        public _CartContainer CartOut
        {
            get { return (_CartContainer)this.GetValue(CartOutProperty); }
            set { this.SetValue(CartOutProperty, value); }
        }
        //-------------------------
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(TransferBillingControl));
        /// <summary>
        /// True when the shown totals no longer match the inputs. The setter raises IsDirtyChanged
        /// on every assignment, even when the value does not change, which is why callers test the
        /// flag before setting it. A binding that writes IsDirtyProperty directly skips this
        /// wrapper and raises no event.
        /// </summary>
        public bool IsDirty
        {
            get { return (bool)this.GetValue(IsDirtyProperty); }
            set
            {
                this.SetValue(IsDirtyProperty, value);
                this.RaiseEvent(new RoutedEventArgs(TransferBillingControl.IsDirtyChanged_Event));
            }
        }
        //-------------------------
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(TransferBillingControl));
        /// <summary>
        /// Site used for both carts' LocationId and for choosing the BlueMoon preview path; a null
        /// value makes ReCalculate fail inside its outer catch.
        /// </summary>
        public _Location Location
        {
            get { return (_Location)this.GetValue(LocationProperty); }
            set { this.SetValue(LocationProperty, value); }
        }
        //-------------------------
        public static DependencyProperty ProductsProperty = DependencyProperty.Register("Products", typeof(_Products[]), typeof(TransferBillingControl));
        /// <summary>
        /// Full product catalogue for the pickers; the CollectionViewSource filter handlers below
        /// decide which entries each view shows.
        /// </summary>
        public _Products[] Products
        {
            get { return (_Products[])this.GetValue(ProductsProperty); }
            set { this.SetValue(ProductsProperty, value); }
        }
        //-------------------------
        public static DependencyProperty SelectedProductsProperty = DependencyProperty.Register("SelectedProducts", typeof(_Products[]), typeof(TransferBillingControl));
        /// <summary>
        /// Products the user has added. It is always replaced with a new array, never changed in
        /// place, so the property change is seen by bindings; ReCalculate hands it to the in
        /// contract as AssociatedProducts.
        /// </summary>
        public _Products[] SelectedProducts
        {
            get { return (_Products[])this.GetValue(SelectedProductsProperty); }
            set { this.SetValue(SelectedProductsProperty, value); }
        }

        #endregion


        /// <summary>
        /// Prices both halves of the transfer in a fixed order: the out cart first, because the in
        /// cart copies its billing plan, paid-through date and contract id. If either call fails,
        /// or the in cart comes back not calculated, the method returns early and CartDisplay keeps
        /// its previous contents. Any exception not handled below, such as a missing Location or
        /// Contract, is logged by the outer catch.
        /// </summary>
        public void ReCalculate()
        {
            try
            {
                //Out
                CartOut.TransactionCart.EngineMode = EnumTransactionEngineMode.TransferOut;
                // The out cart is priced at the existing contract's monthly rate, whatever the
                // plan period.
                CartOut.TransactionCart.BaseRate = CartOut.TransactionCart.Contract.MonthlyRate;
                CartOut.TransactionCart.LocationId = this.Location.LocationId;
                CartOut.TransactionCart.Location = this.Location;
                // Passes the current dirty state to the service as whether the cart is already
                // calculated; with the constructor's default of true this sends false.
                CartOut.TransactionCart.IsCalculated = !this.IsDirty;
                CartOut.TransactionCart.Transfer = DateTime.Now;
                CartOut.TransactionCart.ChargeProrate = true;
                // NextCharge and PaidThrough come from the old contract so the service prorates
                // the ending period against the dates the customer has actually paid to.
                CartOut.TransactionCart.NextCharge = CartOut.TransactionCart.Contract.NextCharge;
                CartOut.TransactionCart.PaidThrough = CartOut.TransactionCart.Contract.PaidThrough;
                CartOut.TransactionCart.Periods = 1;
                // A fresh options object clears any move-out choices left from an earlier
                // calculation.
                CartOut.TransactionCart.MoveOutOptions = new _MoveOutOptions();

                // Up to App.RetryNumberOfAttempts calls with App.RetryWaitBetweenAttempts between
                // them. WebException and CommunicationException are swallowed so the loop tries
                // again; any other exception is logged and ends ReCalculate at once.
                int iCounter = 1;
                while (iCounter <= App.RetryNumberOfAttempts)
                {
                    iCounter++;
                    try
                    {
                        if (iCounter > 1)
                            Thread.Sleep(App.RetryWaitBetweenAttempts);

                        // The service returns a new cart object that replaces the local one, so
                        // every value set above is read back from the reply from here on.
                        CartOut.TransactionCart = App.estClient.CalculateCostOfTransactionCart(CartOut.TransactionCart, App.RegistrationAuthorization);

                        break;//exit the while loop
                    }
                    catch (WebException) { }
                    catch (CommunicationException) { }
                    catch (Exception ge) { App.LogError(ge); return; }
                }
                // A null reply from the service stops everything before the in cart is touched.
                if (CartOut.TransactionCart == null)
                {
                    App.MessageBoxShow("Error: the transaction items could not be calculated!", "Error", MessageBoxButton.OK, MessageBoxImage.Stop);
                    return;
                }

                //In
                CartIn.TransactionCart.EngineMode = EnumTransactionEngineMode.TransferIn;
                // The selected products travel on the new contract; a null SelectedProducts is
                // passed as is.
                CartIn.TransactionCart.Contract.AssociatedProducts = this.SelectedProducts;
                CartIn.TransactionCart.LocationId = this.Location.LocationId;
                // The new contract keeps the old contract's billing plan, so the plan's period
                // chooses which rate field the editor value goes into below.
                CartIn.TransactionCart.Contract.BillingPlan = CartOut.TransactionCart.Contract.BillingPlan;
                CartIn.TransactionCart.Contract.BillingPlanId = CartOut.TransactionCart.Contract.BillingPlanId;

                // The editor value is written only to the rate matching the period, and only the
                // monthly case also sets BaseRate. An empty editor gives 0, because
                // Convert.ToDecimal of a null boxed value returns 0; TransferCartInfo then swaps
                // that 0 for the unit size's standard rate. For example, Weekly with an empty
                // editor becomes Unit.Size.StandardWeeklyRate. A period not listed here leaves
                // every rate alone.
                switch (CartIn.TransactionCart.Contract.BillingPlan.BillingPeriod)
                {
                    case EnumBillingPeriodTypes.Daily:
                        CartIn.TransactionCart.Contract.DailyRate = Convert.ToDecimal(this.doubleRate.Value);
                        break;
                    case EnumBillingPeriodTypes.Hourly:
                        CartIn.TransactionCart.Contract.HourlyRate = Convert.ToDecimal(this.doubleRate.Value);
                        break;
                    case EnumBillingPeriodTypes.Monthly:
                        CartIn.TransactionCart.Contract.MonthlyRate = Convert.ToDecimal(this.doubleRate.Value);
                        CartIn.TransactionCart.BaseRate = CartIn.TransactionCart.Contract.MonthlyRate;
                        break;
                    case EnumBillingPeriodTypes.Weekly:
                        CartIn.TransactionCart.Contract.WeeklyRate = Convert.ToDecimal(this.doubleRate.Value);
                        break;
                }

                // This runs after the rate is set, so a non-zero rate typed by the user is kept
                // and only zero rates are filled from the unit size.
                this.TransferCartInfo(CartOut.TransactionCart.Contract, CartIn.TransactionCart.Contract);

                // Forces the service to price the in cart fresh instead of trusting earlier
                // values.
                CartIn.TransactionCart.IsCalculated = false;
                CartIn.TransactionCart.Transfer = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
                CartIn.TransactionCart.Periods = 1;

                // A reserved old unit makes the new unit reserved too; any other status is left as
                // the in cart has it.
                if (CartOut.TransactionCart.Contract.Unit.Status == EnumUnitStatus.Reserved)
                {
                    CartIn.TransactionCart.Contract.Unit.Status = EnumUnitStatus.Reserved;
                }

                // Links the new cart to the contract being ended, so the service can see this as a
                // transfer and not a plain move-in.
                CartIn.TransactionCart.MoveOutOptions = new _MoveOutOptions() { TransferToContractID = CartOut.TransactionCart.Contract.ContractId };

                CartIn.TransactionCart.ChargeProrate = true; //yes, charge prorated for the current period.

                // Same retry rules as for the out cart; a fatal exception here leaves the out cart
                // already replaced by its calculated reply.
                iCounter = 1;
                while (iCounter <= App.RetryNumberOfAttempts)
                {
                    iCounter++;
                    try
                    {
                        if (iCounter > 1)
                            Thread.Sleep(App.RetryWaitBetweenAttempts);

                        CartIn.TransactionCart = App.estClient.CalculateCostOfTransactionCart(CartIn.TransactionCart, App.RegistrationAuthorization);

                        break;//exit the while loop
                    }
                    catch (WebException) { }
                    catch (CommunicationException) { }
                    catch (Exception ge) { App.LogError(ge); return; }
                }
                // A null in-cart reply stops before CombineCarts, so CartDisplay is not rebuilt.
                if (CartIn.TransactionCart == null)
                {
                    App.MessageBoxShow("Error: the transaction items could not be calculated!", "Error", MessageBoxButton.OK, MessageBoxImage.Stop);
                    return;
                }

                // Whatever paid-through date the service returned, the new contract and its cart
                // are set to the old contract's date, so the customer keeps the period already
                // paid.
                CartIn.TransactionCart.Contract.PaidThrough = CartOut.TransactionCart.Contract.PaidThrough;
                CartIn.TransactionCart.PaidThrough = CartIn.TransactionCart.Contract.PaidThrough;

                // The service reports pricing failures through IsCalculated and ErrorMessage, not
                // through exceptions.
                if (!CartIn.TransactionCart.IsCalculated)
                {
                    App.LogError(CartIn.TransactionCart.ErrorMessage, true);
                    // Tested first so IsDirtyChanged is raised only when the flag really changes.
                    if (!this.IsDirty)
                        this.IsDirty = true;//kick back, not all calc'd
                    return;
                }

                // Totals are merged only once both carts are calculated, then the clean state is
                // published.
                this.CombineCarts(CartIn, CartOut);
                if (this.IsDirty)
                    this.IsDirty = false;

                //customer window transaction control update
                if (Properties.Settings.Default.CustomerWindowEnabled && Properties.Settings.Default.CustomerWindowTransactions)
                {
                    // The customer window is refreshed only when both settings are on and it is
                    // showing transactions; otherwise it keeps its last cart until it is next
                    // shown.
                    CustomerWindow custWin = (CustomerWindow)App.FindCustomerWindow();
                    if (custWin != null && custWin.CurrentContent == CustomerWindow.ScreenContent.Transactions)
                    {
                        // The name binding is refreshed even when no combined cart exists, so the
                        // customer display still updates its header.
                        if (CartDisplay != null && CartDisplay.TransactionCart != null)
                            ((CustomerTransactionControl)custWin.contentMain.Content).TransactionCart = CartDisplay.TransactionCart;
                        ((CustomerTransactionControl)custWin.contentMain.Content).textCustomerName.GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
                    }
                }

            }
            catch (Exception ge)
            {
                App.LogError(ge);
            }
        }

        /// <summary>
        /// Holds the product for the MatchProduct predicate. Being static, it is shared by every
        /// instance of this control, and it must be set immediately before each Find call.
        /// </summary>
        private static _Products _matchProduct;
        /// <summary>
        /// Predicate for List.Find that compares against _matchProduct; any exception counts as no
        /// match.
        /// </summary>
        private static bool MatchProduct(_Products p)
        {
            try
            {
                return (p == _matchProduct); //Reference operator compare.
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Marks the panel dirty first, even when the click turns out to be a duplicate. Adding
        /// copies the current selection into a new list, sets the product's Quantity to 1 on the
        /// shared catalogue object and assigns a new array.
        /// </summary>
        private void buttonAddProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                this.IsDirty = true;
                // The button's Tag carries the product; a Tag of any other type makes pSender null
                // and the click only sets the dirty flag.
                var pSender = ((Button)sender).Tag as _Products;
                if (pSender != null)
                {
                    List<_Products> updatedProducts = new List<_Products>();
                    if (this.SelectedProducts != null && this.SelectedProducts.Length > 0)
                    {
                        updatedProducts.AddRange(this.SelectedProducts);

                        //check for duplicate
                        _matchProduct = pSender;
                        // The duplicate check compares object references, so the same catalogue
                        // entry cannot be added twice, while a separate object with equal data
                        // would pass.
                        if (updatedProducts.Find(MatchProduct) != null)
                            return;//not allow duplicates
                    }
                    // Quantity is reset to 1 on each successful add, even if the product had
                    // another quantity before.
                    pSender.Quantity = 1M;
                    updatedProducts.Add(pSender);
                    this.SelectedProducts = updatedProducts.ToArray();
                }
            }
            catch (Exception ge)
            {
                App.LogError(ge);
            }
        }

        /// <summary>
        /// Manual trigger for the same pricing that the lease preview cancel path also runs.
        /// </summary>
        private void buttonCalculate_Click(object sender, RoutedEventArgs e)
        {
            this.ReCalculate();
        }

        /// <summary>
        /// Shows the transfer contract in one of two ways chosen by the location: a BlueMoon
        /// dialog, or a document fetched from the service and written to the temp folder. The
        /// caller's cursor is saved and restored on every exit path.
        /// </summary>
        private void buttonPreviewLease_Click(object sender, RoutedEventArgs e)
        {
            Cursor cur = this.Cursor;
            try
            {
                if (Location.UseBlueMoon)
                {
                    // BlueMoon settings are built only once per in cart from the location serial
                    // number and the current employee's credentials; later previews reuse whatever
                    // the dialog stored.
                    if (CartIn.BlueMoon == null)
                    {
                        CartIn.BlueMoon = new BlueMoonSettings()
                        {
                            SerialNumber = Location.BlueMoonSerialNumber, 
                            UserId = App.CurrentEmployee.BlueMoonLogOn,
                            Password = App.CurrentEmployee.BlueMoonPassword
                        };
                    }

                    BlueMoonWindow bmw = new BlueMoonWindow();
                    bmw.Owner = App.GetTopParent(this);
                    bmw.BlueMoonSettings = CartIn.BlueMoon;
                    bmw.Cart = CartIn.TransactionCart;
                    // Settings edited in the dialog are kept only when it closes with true; a
                    // cancel keeps the earlier settings.
                    if (bmw.ShowDialog() == true)
                        CartIn.BlueMoon = bmw.BlueMoonSettings;
                }
                else
                {
                    // No other document data is passed, so the preview is built from the in cart
                    // alone.
                    Response_Lease resp = App.estClient.GetLeasePreview(this.CartIn.TransactionCart, null, App.RegistrationAuthorization);
                    if (resp != null && resp.Success)
                    {
                        // A successful reply with an empty document shows a message instead of
                        // creating a file.
                        if (resp.Document != null && resp.Document.Length > 0)
                        {
                            // A new Guid per preview gives each document its own file name, so
                            // earlier previews still open in a viewer are not overwritten.
                            Guid guidTemp = Guid.NewGuid();

                            try
                            {
                                //Save to file and present to user
                                if (File.Exists(App.sTempFolder + guidTemp.ToString() + "." + resp.DocumentFileFormat))
                                    File.Delete(App.sTempFolder + guidTemp.ToString() + "." + resp.DocumentFileFormat);
                                // FileMode.Create truncates any file with the same name and writes
                                // the full byte array.
                                using (FileStream fsSource = new FileStream(App.sTempFolder + guidTemp.ToString() + "." + resp.DocumentFileFormat, FileMode.Create))
                                {
                                    fsSource.Write(resp.Document, 0, resp.Document.Length);
                                    fsSource.Close();
                                }

                                // With the customer contract screen enabled, the file is shown in
                                // the customer window, which is started if it is not running;
                                // otherwise the operating system's default handler for the file
                                // type opens it.
                                if (Properties.Settings.Default.CustomerWindowContract && Properties.Settings.Default.CustomerWindowEnabled)
                                {
                                    CustomerWindow custWin = (CustomerWindow)App.FindCustomerWindow();
                                    if (custWin != null)
                                        custWin.SwitchContent(CustomerWindow.ScreenContent.Contract);
                                    else
                                    {
                                        App.StartCustomerWindow(CustomerWindow.ScreenContent.Contract);
                                        custWin = (CustomerWindow)App.FindCustomerWindow();
                                    }
                                    // The document control is given a minimal cart holding only
                                    // the contract's Entity, plus the file path, so the signing
                                    // screen has what it needs without the full transaction.
                                    if (custWin != null)
                                    {
                                        ((CustomerDocumentControl)custWin.contentMain.Content).IsPreview = true;
                                        ((CustomerDocumentControl)custWin.contentMain.Content).DocumentItem = null;
                                        ((CustomerDocumentControl)custWin.contentMain.Content).IsBlueMoon = this.Location.UseBlueMoon;
                                        ((CustomerDocumentControl)custWin.contentMain.Content).pdfViewer.OpenDocument(App.sTempFolder + guidTemp.ToString() + "." + resp.DocumentFileFormat);
                                        ((CustomerDocumentControl)custWin.contentMain.Content).documentPath = App.sTempFolder + guidTemp.ToString() + "." + resp.DocumentFileFormat;
                                        ((CustomerDocumentControl)custWin.contentMain.Content).Cart = new _CartContainer() { TransactionCart = new _TransactionCart() { Contract = new _Contract() } };
                                        ((CustomerDocumentControl)custWin.contentMain.Content).Cart.TransactionCart.Contract.Entity = CartIn.TransactionCart.Contract.Entity;
                                        ((CustomerDocumentControl)custWin.contentMain.Content).DocumentName = "Transfer Contract";

                                        ((CustomerDocumentControl)custWin.contentMain.Content).Signature_Cancelled += new CustomerDocumentControl.Signature_CancelledEventHandler(PreviewWindow_Signature_Cancelled);
                                    }
                                }
                                else
                                    System.Diagnostics.Process.Start(App.sTempFolder + guidTemp.ToString() + "." + resp.DocumentFileFormat);
                            }
                            catch (Exception ge1)
                            {
                                // Only exceptions whose exact type is IOException are ignored;
                                // derived types such as FileNotFoundException fail this comparison
                                // and are logged.
                                if (ge1.GetType() != typeof(IOException))
                                {
                                    this.Cursor = cur;
                                    App.LogError(ge1);
                                }
                            }
                        }
                        else
                        {
                            this.Cursor = cur;
                            App.MessageBoxShow("The lease document is empty. Please retry or contact Technical Support.");
                        }
                    }
                    else
                    {
                        this.Cursor = cur;
                        App.MessageBoxShow("Unable to retrieve preview documents.");
                    }
                }
            }
            catch (Exception ge)
            {
                this.Cursor = cur;
                App.LogError(ge);
            }
            finally
            {
                // The finally block restores the cursor on every path, so the earlier restores
                // only matter before logging or messages.
                this.Cursor = cur;
            }
        }

        /// <summary>
        /// The dirty flag is set only when the Tag holds a product.
        /// </summary>
        private void buttonRemoveProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var pSender = ((Button)sender).Tag as _Products;
                if (pSender != null)
                {
                    this.IsDirty = true;
                    List<_Products> updatedProducts = new List<_Products>();
                    // A null SelectedProducts throws here and is logged by the catch.
                    if (this.SelectedProducts.Length > 0)
                    {
                        updatedProducts.AddRange(this.SelectedProducts);
                        // List.Remove drops only the first matching entry, using the type's
                        // Equals, then the shortened array replaces the property.
                        updatedProducts.Remove(pSender);
                        this.SelectedProducts = updatedProducts.ToArray();
                    }
                }
            }
            catch (Exception ge)
            {
                App.LogError(ge);
            }
        }

        /// <summary>
        /// Accepts only deposit products that are neither move-in-only nor merchandise. A
        /// non-product item gives a null p, throws inside the try, and is logged and rejected.
        /// </summary>
        private void CollectionViewSource_DepositsProductFilter(object sender, FilterEventArgs e)
        {
            try
            {
                _Products p = e.Item as _Products;
                bool accepted = false;
                if (!p.MoveInOnly && !p.ForMerchandise && p.Type == EnumProductTypes.Deposit)
                {
                    accepted = true;
                }
                e.Accepted = accepted;
            }
            catch (Exception ge)
            {
                App.LogError(ge);
                e.Accepted = false;
            }
        }

        /// <summary>
        /// Same rule as the deposit filter, for discount products.
        /// </summary>
        private void CollectionViewSource_DiscountProductFilter(object sender, FilterEventArgs e)
        {
            try
            {
                _Products p = e.Item as _Products;
                bool accepted = false;
                if (!p.MoveInOnly && !p.ForMerchandise && p.Type == EnumProductTypes.Discount)
                {
                    accepted = true;
                }
                e.Accepted = accepted;
            }
            catch (Exception ge)
            {
                App.LogError(ge);
                e.Accepted = false;
            }
        }

        /// <summary>
        /// Same rule as the deposit filter, for fee products.
        /// </summary>
        private void CollectionViewSource_FeesProductFilter(object sender, FilterEventArgs e)
        {
            try
            {
                _Products p = e.Item as _Products;
                bool accepted = false;
                if (!p.MoveInOnly && !p.ForMerchandise && p.Type == EnumProductTypes.Fee)
                {
                    accepted = true;
                }
                e.Accepted = accepted;
            }
            catch (Exception ge)
            {
                App.LogError(ge);
                e.Accepted = false;
            }
        }

        /// <summary>
        /// Hides rate-change products and shows every other type. There is no try here, so a
        /// non-product item throws from the cast.
        /// </summary>
        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            if (((_Products)e.Item).Type == EnumProductTypes.RateChange)
                e.Accepted = false;
            else
                e.Accepted = true;
        }

        /// <summary>
        /// Same rule as the deposit filter, for service products.
        /// </summary>
        private void CollectionViewSource_ServiceProductFilter(object sender, FilterEventArgs e)
        {
            try
            {
                _Products p = e.Item as _Products;
                bool accepted = false;
                if (!p.MoveInOnly && !p.ForMerchandise && p.Type == EnumProductTypes.Service)
                {
                    accepted = true;
                }
                e.Accepted = accepted;
            }
            catch (Exception ge)
            {
                App.LogError(ge);
                e.Accepted = false;
            }
        }

        /// <summary>
        /// Builds a fresh CartDisplay instead of changing either cart, so the two priced carts stay
        /// separate for later recalculations. Transactions are concatenated with the in cart's
        /// items first, and each total is the sum of the two carts' values. A null cart shows a
        /// message and leaves CartDisplay as it was.
        /// </summary>
        private void CombineCarts(_CartContainer cartIn, _CartContainer cartOut)
        {
            try
            {
                if (cartIn == null || cartOut == null)
                {
                    App.MessageBoxShow("Invalid cart data, cart cannot be null.");
                    return;
                }

                // The container is replaced before anything is copied, so an exception part way
                // through leaves bindings showing a partly filled cart.
                this.CartDisplay = new _CartContainer() { TransactionCart = new _TransactionCart() };

                //transactions list
                List<_TransactionCartItem> transactions = new List<_TransactionCartItem>();
                // Null or empty transaction arrays are skipped, so a cart with no items adds
                // nothing and the result is an empty array, not null.
                if(cartIn.TransactionCart.Transactions != null && cartIn.TransactionCart.Transactions.Length > 0)
                    transactions.AddRange(cartIn.TransactionCart.Transactions);
                if(cartOut.TransactionCart.Transactions != null && cartOut.TransactionCart.Transactions.Length > 0)
                    transactions.AddRange(cartOut.TransactionCart.Transactions);
                this.CartDisplay.TransactionCart.Transactions = transactions.ToArray();

                //reset for products
                transactions = new List<_TransactionCartItem>();

                // Each amount is a plain sum; for example FeesDue of 10 on the in cart and 5 on
                // the out cart shows 15. Fields not listed here keep their defaults in the new
                // cart.
                this.CartDisplay.TransactionCart.DepositsDue = cartIn.TransactionCart.DepositsDue + cartOut.TransactionCart.DepositsDue;
                this.CartDisplay.TransactionCart.DiscountsApplied = cartIn.TransactionCart.DiscountsApplied + cartOut.TransactionCart.DiscountsApplied;
                this.CartDisplay.TransactionCart.FeesDue = cartIn.TransactionCart.FeesDue + cartOut.TransactionCart.FeesDue;
                this.CartDisplay.TransactionCart.InsuranceDue = cartIn.TransactionCart.InsuranceDue + cartOut.TransactionCart.InsuranceDue;
                this.CartDisplay.TransactionCart.MerchandiseDue = cartIn.TransactionCart.MerchandiseDue + cartOut.TransactionCart.MerchandiseDue;
                this.CartDisplay.TransactionCart.RentDue = cartIn.TransactionCart.RentDue + cartOut.TransactionCart.RentDue;
                this.CartDisplay.TransactionCart.TaxDue = cartIn.TransactionCart.TaxDue + cartOut.TransactionCart.TaxDue;
                this.CartDisplay.TransactionCart.TotalDue = cartIn.TransactionCart.TotalDue + cartOut.TransactionCart.TotalDue;
            }
            catch (Exception ge)
            {
                App.LogError(ge);
            }
        }

        /// <summary>
        /// Any edit to the rate, including the one made by UserControl_Loaded, makes the totals
        /// stale.
        /// </summary>
        private void doubleRate_ValueChanged(object sender, PropertyChangedRoutedEventArgs<double?> e)
        {
            this.IsDirty = true;
        }

        /// <summary>
        /// Runs when the customer cancels signing the preview: it detaches itself, returns the
        /// customer window to transactions, reprices, then brings the operator window back to focus
        /// with a message.
        /// </summary>
        private void PreviewWindow_Signature_Cancelled(object sender, RoutedEventArgs e)
        {
            CustomerWindow custWin = (CustomerWindow)App.FindCustomerWindow();
            if (custWin != null)
            {
                ((CustomerDocumentControl)custWin.contentMain.Content).Signature_Cancelled -= new CustomerDocumentControl.Signature_CancelledEventHandler(PreviewWindow_Signature_Cancelled);
                custWin.SwitchContent(CustomerWindow.ScreenContent.Transactions);
                this.ReCalculate();
            }
            // Lets pending UI work run so the window switch is drawn before the cursor moves and
            // the modal message opens.
            App.DoEvents();
            SetMouseToCenterWindow();
            App.MessageBoxShow(App.GetTopParent(this), "Contract Preview Complete.");
        }

        private void ProductTab_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }

        private void ProductTab_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }

        private void ProductTab_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        private void ProductTab_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }

        [DllImport("User32.dll")]
        private static extern Boolean SetCursorPos(Int32 X, Int32 Y);
        /// <summary>
        /// Puts the mouse at the centre of the top-level window holding this control. Half of Width
        /// and Height give the centre in window units, and PointToScreen turns it into the screen
        /// pixel position SetCursorPos needs.
        /// </summary>
        private void SetMouseToCenterWindow()
        {
            Window w = App.GetTopParent(this);
            Point p = w.PointToScreen(new Point(w.Width / 2, w.Height / 2));
            App.DoEvents();
            SetCursorPos((Int32)p.X, (Int32)p.Y);
        }

        /// <summary>
        /// Selected service products get a template that shows their service details; every other
        /// type gets the plain removable template. A resource missing from the lookup chain makes
        /// FindResource throw.
        /// </summary>
        private void TemplateRequestedOnProductList(object sender, TemplateRequestedEventArgs e)
        {
            var item = e.DataObject as _Products;
            if (item.Type == EnumProductTypes.Service)
            {
                e.TemplateToUse = this.FindResource("SelectedServiceTemplate") as DataTemplate;
            }
            else
            {
                e.TemplateToUse = this.FindResource("productTemplateRemove") as DataTemplate;
            }
        }

        /// <summary>
        /// Fills the new contract from the old one so the transfer carries over the customer's
        /// account state. Most fields are copied only when the new value is empty or default, a
        /// few, such as the move-in date, late step, delinquency, overlock and gate access, are
        /// copied whenever they differ, and the id and active dates are always reset. Either
        /// contract being null makes the method do nothing.
        /// </summary>
        private void TransferCartInfo(_Contract originalContract, _Contract newContract)
        {
            if (originalContract == null)
                return;
            if (newContract == null)
                return;

            #region Set ID
            // Clearing the id makes the service treat this as a new contract instead of an update
            // to the old one.
            if (newContract.ContractId != Guid.Empty)
            {//should have a NEW ID
                newContract.ContractId = Guid.Empty;
            }
            // ReCalculate has already copied the billing plan from the out contract, so when
            // called from there this branch leaves the plan unchanged.
            if (newContract.BillingPlanId == Guid.Empty)
            {//can use the same BillingPlan, but needs to exist
                newContract.BillingPlanId = originalContract.BillingPlanId;
                newContract.BillingPlan = originalContract.BillingPlan;
            }
            // The customer (Entity) follows the unit unless the new contract already names one.
            if (newContract.EntityId == Guid.Empty)
            {//keep the same Entity
                newContract.EntityId = originalContract.EntityId;
                newContract.Entity = originalContract.Entity;
            }
            #endregion

            #region Copy To New
            // Collections are shared by reference with the old contract, not copied item by item.
            if (newContract.Alternates == null || newContract.Alternates.Length == 0)
            {
                newContract.Alternates = originalContract.Alternates;
            }
            if (newContract.AuthorizedAccess == null || newContract.AuthorizedAccess.Length == 0)
            {
                newContract.AuthorizedAccess = originalContract.AuthorizedAccess;
            }
            if (newContract.AutoPayId == Guid.Empty)
            {
                newContract.AutoPayId = originalContract.AutoPayId;
            }
            if (newContract.AutoPayType == EnumAutoPayTypes.None)
            {
                newContract.AutoPayType = originalContract.AutoPayType;
            }
            // Copying whenever the values differ means the original move-in date is always kept,
            // so tenancy length is unbroken by the transfer.
            if (newContract.MovedIn != originalContract.MovedIn)
            {
                newContract.MovedIn = originalContract.MovedIn;
            }
            // MaxValue stands for no move-out and no end date, so the new contract is open-ended.
            if (newContract.MovedOut != DateTime.MaxValue)
            {
                newContract.MovedOut = DateTime.MaxValue;
            }
            // A next-charge date already in the past is replaced with the old contract's, so
            // billing continues on the same schedule.
            if (newContract.NextCharge < DateTime.UtcNow)
            {
                newContract.NextCharge = originalContract.NextCharge;
            }
            // Set here and again at the end of the method, so ActiveStart always ends up as the
            // time of the last assignment.
            if (newContract.ActiveStart != DateTime.UtcNow)
            {
                newContract.ActiveStart = DateTime.UtcNow;
            }
            if (newContract.ActiveEnd != DateTime.MaxValue)
            {
                newContract.ActiveEnd = DateTime.MaxValue;
            }
            if (newContract.AccessCode == string.Empty)
            {
                newContract.AccessCode = originalContract.AccessCode;
            }
            if (newContract.TimeZone == string.Empty)
            {
                newContract.TimeZone = originalContract.TimeZone;
            }
            if (newContract.KeypadZone == string.Empty)
            {
                newContract.KeypadZone = originalContract.KeypadZone;
            }
            if (newContract.PayOnDay == 0)
            {
                newContract.PayOnDay = originalContract.PayOnDay;
            }
            // The late step id and its object are copied together so they cannot point at
            // different steps.
            if (newContract.LateStepId != originalContract.LateStepId)
            {
                newContract.LateStepId = originalContract.LateStepId;
                newContract.CurrentLateStep = originalContract.CurrentLateStep;
            }
            if (newContract.LateDate != originalContract.LateDate)
            {
                newContract.LateDate = originalContract.LateDate;
            }
            if (newContract.DelinquencyStatus != originalContract.DelinquencyStatus)
            {
                newContract.DelinquencyStatus = originalContract.DelinquencyStatus;
            }
            if (newContract.Overlocked != originalContract.Overlocked)
            {
                newContract.Overlocked = originalContract.Overlocked;
            }
            if (newContract.DenyGateAccess != originalContract.DenyGateAccess)
            {
                newContract.DenyGateAccess = originalContract.DenyGateAccess;
            }
            // Here MaxValue counts as no auction date set, so the old contract's date fills it.
            if (newContract.Auction == DateTime.MaxValue)
            {
                newContract.Auction = originalContract.Auction;
            }
            if (newContract.SourceId == Guid.Empty)
            {
                newContract.SourceId = originalContract.SourceId;
                newContract.Source = originalContract.Source;
            }
            if (newContract.CategoryId == Guid.Empty)
            {
                newContract.CategoryId = originalContract.CategoryId;
                newContract.Category = originalContract.Category;
            }
            if (newContract.ReasonId == Guid.Empty)
            {
                newContract.ReasonId = originalContract.ReasonId;
                newContract.Reason = originalContract.Reason;
            }
            if (newContract.Fingerprints == null || newContract.Fingerprints.Length == 0)
            {//Keep current thumprint
                newContract.Fingerprints = originalContract.Fingerprints;
            }
            if (newContract.ContactOrigin != originalContract.ContactOrigin)
            {
                newContract.ContactOrigin = originalContract.ContactOrigin;
            }
            if (!newContract.WebAvailable)
            {
                newContract.WebAvailable = originalContract.WebAvailable;
            }
            // Zero rates are filled from the unit size's standard rates, so only the rate matching
            // the plan period that the user entered survives. A unit without a Size throws here.
            if (newContract.Unit != null)
            {
                if (newContract.MonthlyRate == 0)
                {
                    newContract.MonthlyRate = newContract.Unit.Size.StandardMonthlyRate;
                }
                if (newContract.WeeklyRate == 0)
                {
                    newContract.WeeklyRate = newContract.Unit.Size.StandardWeeklyRate;
                }
                if (newContract.DailyRate == 0)
                {
                    newContract.DailyRate = newContract.Unit.Size.StandardDailyRate;
                }
                if (newContract.HourlyRate == 0)
                {
                    newContract.HourlyRate = newContract.Unit.Size.StandardHourlyRate;
                }
            }
            // MinValue counts as unset; ReCalculate overwrites PaidThrough again after pricing
            // anyway.
            if (newContract.PaidThrough == DateTime.MinValue)
            {
                newContract.PaidThrough = originalContract.PaidThrough;
            }
            // A zero balance takes the old contract's balance, so money owed moves with the
            // customer; a non-zero balance on the new contract is kept.
            if (newContract.Balance == 0)
            {
                newContract.Balance = originalContract.Balance;
            }
            newContract.ActiveStart = DateTime.UtcNow;
            #endregion

        }

        private void UserControl_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }

        /// <summary>
        /// Outside the designer, sets the rate editor from the in contract's rate for the period of
        /// the out contract's plan, then hooks template selection for the selected-products list.
        /// Null checks cover CartOut, its contract and its plan, but CartIn is read without a
        /// check.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                if (this.CartOut != null)
                {
                    if (this.CartOut.TransactionCart.Contract != null)
                    {
                        if (this.CartOut.TransactionCart.Contract.BillingPlan != null)
                        {
                            // Both carts are expected to share one plan, which is why the out
                            // plan's period picks the in contract's rate field; an unlisted period
                            // leaves the editor as it is.
                            switch (this.CartOut.TransactionCart.Contract.BillingPlan.BillingPeriod)
                            {
                                case EnumBillingPeriodTypes.Daily:
                                    this.doubleRate.Value = Convert.ToDouble(this.CartIn.TransactionCart.Contract.DailyRate);
                                    break;
                                case EnumBillingPeriodTypes.Hourly:
                                    this.doubleRate.Value = Convert.ToDouble(this.CartIn.TransactionCart.Contract.HourlyRate);
                                    break;
                                case EnumBillingPeriodTypes.Monthly:
                                    this.doubleRate.Value = Convert.ToDouble(this.CartIn.TransactionCart.Contract.MonthlyRate);
                                    break;
                                case EnumBillingPeriodTypes.Weekly:
                                    this.doubleRate.Value = Convert.ToDouble(this.CartIn.TransactionCart.Contract.WeeklyRate);
                                    break;
                            }
                        }
                    }
                }
                // The handler is added each time Loaded runs, and Loaded can run again when the
                // control is re-added to the tree.
                this.listSelectedProducts.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnProductList));
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
