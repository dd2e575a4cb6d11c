/*
 * Hosts the billing step of a move-out. The user edits dates, amounts and the contract's
 * associated products, each edit marks the control dirty, and Recalculate sends the transaction
 * cart to the ESTServices client to be priced. Recalculate runs once on the first Loaded, and
 * again from the Calculate button or any outside caller. It reaches the enclosing MoveOutWindow
 * through App.GetTopParent for the merchandise cart, the shared dirty flag and the Cayan terminal
 * state. After a calculation that returns a cart, it raises Recalculated and, when the location's
 * processor is Cayan and the settings allow it, rebuilds the terminal's line items from the priced
 * transactions.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5
{
    using QuaneniaSoftware.Windows;
    using QuaneniaSoftware.Windows.Controls.Editors.Primitives;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using System.Windows.Media.Animation;
    using System.Windows.Input;
    using System.Windows.Shapes;
    using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

	/// <summary>
	/// Interaction logic for MoveOutBilling.xaml
	/// </summary>
	public partial class MoveOutBilling : UserControl
	{
        #region Events
        /// <summary>
        /// Bubbles, so any ancestor element can listen for dirty-state changes with AddHandler
        /// without holding a reference to this control.
        /// </summary>
        public static readonly RoutedEvent IsDirtyChanged_Event = EventManager.RegisterRoutedEvent("IsDirtyChanged",
                                                                                                   RoutingStrategy.Bubble,
                                                                                                   typeof(IsDirtyChanged_EventHandler),
                                                                                                   typeof(MoveOutBilling));

        public delegate void IsDirtyChanged_EventHandler(object sender, RoutedEventArgs e);

        public event IsDirtyChanged_EventHandler IsDirtyChanged
        {
            add
            {
                AddHandler(IsDirtyChanged_Event, value);
            }
            remove
            {
                RemoveHandler(IsDirtyChanged_Event, value);
            }
        }

        /// <summary>
        /// Bubbling event raised by Recalculate after the service returns a non-null cart and
        /// before any Cayan line items are sent; it is not raised when every attempt fails or an
        /// unexpected exception is logged.
        /// </summary>
        public static readonly RoutedEvent Recalculated_Event = EventManager.RegisterRoutedEvent("Recalculated",
                                                                                                   RoutingStrategy.Bubble,
                                                                                                   typeof(Recalculated_EventHandler),
                                                                                                   typeof(MoveOutBilling));

        public delegate void Recalculated_EventHandler(object sender, RoutedEventArgs e);

        public event Recalculated_EventHandler Recalculated
        {
            add
            {
                AddHandler(Recalculated_Event, value);
            }
            remove
            {
                RemoveHandler(Recalculated_Event, value);
            }
        }        
        #endregion

        #region Properties

        /// <summary>
        /// Product that MatchProduct compares against; being static it is shared by every instance,
        /// so buttonAddProduct_Click must set it right before calling List.Find.
        /// </summary>
        private static _Products _matchProduct;

        #region Cart - CartContainer
        public static DependencyProperty CartProperty =
            DependencyProperty.Register("Cart",
                                        typeof(_CartContainer),
                                        typeof(MoveOutBilling));

        /// <summary>
        /// Holds the transaction cart and payment that Recalculate fills in and then replaces with
        /// the server's result; the cart, its TransactionCart and its Contract must be set before
        /// Recalculate runs, or the outer catch only logs the null reference.
        /// </summary>
        public _CartContainer Cart
        {
            get
            {
                return (_CartContainer)GetValue(CartProperty);
            }
            set
            {
                SetValue(CartProperty, value);
            }
        }
        #endregion

        #region IsDirty - Boolean
        public static DependencyProperty IsDirtyProperty =
            DependencyProperty.Register("IsDirty",
                                        typeof(Boolean),
                                        typeof(MoveOutBilling));

        /// <summary>
        /// Only writes through this setter raise IsDirtyChanged; a binding or a direct SetValue on
        /// IsDirtyProperty changes the value without the event. The event fires on every set, even
        /// when the value does not change.
        /// </summary>
        public Boolean IsDirty
        {
            get
            {
                return (Boolean)GetValue(IsDirtyProperty);
            }
            set
            {
                SetValue(IsDirtyProperty, value);

                RaiseEvent(new RoutedEventArgs(IsDirtyChanged_Event));
            }
        }
        #endregion

        /// <summary>
        /// Lets UserControl_Loaded run the automatic recalculation only on the first load; later
        /// loads of the same instance skip it.
        /// </summary>
        private Boolean IsFirstTime { get; set; }

        #region Location - _Location
        public static DependencyProperty LocationProperty =
            DependencyProperty.Register("Location",
                                        typeof(_Location),
                                        typeof(MoveOutBilling));

        /// <summary>
        /// Recalculate copies its LocationId into the cart and sends the whole location with the
        /// request, so it must be set before the first load.
        /// </summary>
        public _Location Location
        {
            get
            {
                return (_Location)GetValue(LocationProperty);
            }
            set
            {
                SetValue(LocationProperty, value);
            }
        }
        #endregion

        #region Products - _Products[]
        public static DependencyProperty ProductsProperty =
            DependencyProperty.Register("Products",
                                        typeof(_Products[]),
                                        typeof(MoveOutBilling));
       
        public _Products[] Products
        {
            get
            {
                return (_Products[])GetValue(ProductsProperty);
            }
            set
            {
                SetValue(ProductsProperty, value);
            }
        }
        #endregion

        #region PTDate
        public static DependencyProperty PTDateProperty =
            DependencyProperty.Register("PTDate",
                                        typeof(DateTime),
                                        typeof(MoveOutBilling));
        
        public DateTime PTDate
        {
            get
            {
                return (DateTime)GetValue(PTDateProperty);
            }
            set
            {
                SetValue(PTDateProperty, value);
            }
        }
        #endregion

        #region Reasons
        public static DependencyProperty ReasonsProperty =
            DependencyProperty.Register("Reasons",
                                        typeof(_DescriptionListItem[]),
                                        typeof(MoveOutBilling));

        public _DescriptionListItem[] Reasons
        {
            get
            {
                return (_DescriptionListItem[])GetValue(ReasonsProperty);
            }
            set
            {
                SetValue(ReasonsProperty, value);
            }
        }
        #endregion

        #endregion
        
        #region Constructor
        public MoveOutBilling()
		{
            IsFirstTime = true;

			InitializeComponent();

            // Starting dirty makes the first Recalculate send IsCalculated as false.
            IsDirty = true;
		}
        #endregion

        #region Methods

        #region Recalculate()
        /// <summary>
        /// Force a recalculate
        /// 
        /// </summary>
        public void Recalculate()
        {
            // Takes the order-started flag from the enclosing MoveOutWindow; the control must sit
            // inside one, because this cast is outside any try and throws otherwise.
            Recalculate(((MoveOutWindow)App.GetTopParent(this)).cayanOrderStarted);
        }

        /// <summary>
        /// Force a recalculate
        /// </summary>
        public void Recalculate(bool bOrderStarted)
        {
            // bOrderStarted tells whether a Cayan order is already open on the terminal, and
            // decides below whether the terminal's lines are cleared first or a new order is
            // started. Any exception not handled inside, such as one from a null Cart, Location or
            // Contract, ends in the outer catch and is only logged.
            try
            {
                //need to reaffirm some Cart items
                Cart.TransactionCart.EngineMode = EnumTransactionEngineMode.MoveOut;
                Cart.TransactionCart.LocationId = Location.LocationId;
                // Sends the opposite of IsDirty so that the check after the call can tell whether
                // the server's calculated state differs from the local dirty flag.
                Cart.TransactionCart.IsCalculated = !IsDirty;

                // Both the cart and the payment carry the contract's id; a null Contract throws
                // here and the method stops before any server call.
                Cart.TransactionCart.ContractId = Cart.TransactionCart.Contract.ContractId;
                Cart.Payment.ContractId = Cart.TransactionCart.Contract.ContractId;
                // Prices a single period.
                Cart.TransactionCart.Periods = 1;

                Cart.TransactionCart.Cart = new _ShoppingCart();

                // Make sure location is included in request
                Cart.TransactionCart.Location = Location;

                // The merchandise control's shopping cart replaces the empty one, so merchandise
                // picked in the same window is priced together with the move-out charges.
                Cart.TransactionCart.Cart = ((MoveOutWindow)App.GetTopParent(this)).merchandiseControl.ShoppingCart;

                // attemptNum is raised before each call, so the wait runs before every attempt,
                // the first included. With RetryNumberOfAttempts of 3, attemptNum passes the check
                // as 1, 2 and 3, the call is tried three times, and the loop ends at 4.
                int attemptNum = 1;
                bool bCalculated = false;
                while (attemptNum <= App.RetryNumberOfAttempts)
                {
                    attemptNum++;
                    try
                    {
                        if (attemptNum > 1)
                        {
                            System.Threading.Thread.Sleep(App.RetryWaitBetweenAttempts);
                        }
                        // On success the server's cart replaces the local one; after a failed call
                        // Cart.TransactionCart still holds the request object.
                        Cart.TransactionCart = App.estClient.CalculateCostOfTransactionCart(Cart.TransactionCart, App.RegistrationAuthorization);
                        bCalculated = true;
                        break;
                    }
                    catch (System.Net.WebException)
                    {
                        // Network and WCF communication failures are retried; any other exception
                        // is logged and ends Recalculate with no message and no Recalculated
                        // event.
                        continue;
                    }
                    catch (System.ServiceModel.CommunicationException)
                    {
                        continue;
                    }
                    catch (Exception ex)
                    {
                        App.LogError(ex);

                        return;
                    }
                }

                // Reached only when every attempt hit a network or communication failure.
                if (!bCalculated)
                {
                    App.MessageBoxShow("Error: the transaction items could not be calculated!", "Error", MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }

                // The service may answer with no cart, which is reported with the same message as
                // a failed call.
                if (Cart.TransactionCart == null)
                {
                    App.MessageBoxShow("Error: the transaction items could not be calculated!", "Error", MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }

                // Flags are synced only when the server did not report a missing contract and its
                // IsCalculated equals the local IsDirty, which happens when the reply differs from
                // what was sent. For example, with IsDirty true the request carries false: a reply
                // of true sets the window, the merchandise control and this control to not dirty,
                // while a reply of false leaves them dirty. With IsDirty false, a reply of false
                // marks all three dirty.
                if (!Cart.TransactionCart.ErrorMessage.Contains("No contract was included or specified to base calculations on.") &&
                    Cart.TransactionCart.IsCalculated == IsDirty)
                {
                    // One chained assignment gives the merchandise control's flag, the window's
                    // flag and bDirty the same value, which IsDirty then takes, raising
                    // IsDirtyChanged.
                    bool bDirty;
                    ((MoveOutWindow)App.GetTopParent(this)).IsDirty = bDirty = ((MoveOutWindow)App.GetTopParent(this)).merchandiseControl.IsDirty = !Cart.TransactionCart.IsCalculated;
                    IsDirty = bDirty;
                }

                // Raised before the terminal is updated, so listeners see the new totals even if
                // the Cayan steps below fail.
                RaiseEvent(new RoutedEventArgs(Recalculated_Event));

                // BEGIN Get Cayan Transaction Id /////////////////////////////////////
                if (Cart.TransactionCart.Location.ProcessorType == EnumProcessorTypes.Cayan &&
                    Properties.Settings.Default.HasCayan && Properties.Settings.Default.CayanLineItems)
                {
                    // Failures in the Cayan steps are logged on their own and do not undo the
                    // calculation or the Recalculated event already raised.
                    try
                    {
                        // With no Cayan connection on the window, the line items are skipped
                        // without any message.
                        if (((MoveOutWindow)App.GetTopParent(this)).cayan != null)
                        {
                            // BEGIN Create Cayan Line Items //////////////////////////
                            Financial.Processing.Cayan.LineItem.Add.Request.Required cayanLineItemBase;
                            Financial.Processing.Cayan.LineItem.DeleteAll.Request.Required cayanLineItemDeleteAll;
                            Financial.Processing.Cayan.LineItem.Add.Request.Optional cayanLineItemOptional;

                            // An order already open on the terminal is cleared so its lines and
                            // totals are rebuilt rather than appended to.
                            if (bOrderStarted)
                            {
                                ((MoveOutWindow)App.GetTopParent(this)).cayanOrderTax = 0.0m;
                                ((MoveOutWindow)App.GetTopParent(this)).cayanOrderTotal = 0.0m;

                                // The delete-all request carries zero tax and total, matching the
                                // window's counters that were just reset.
                                cayanLineItemDeleteAll = new Financial.Processing.Cayan.LineItem.DeleteAll.Request.Required
                                {
                                    OrderTax = 0.0m,
                                    OrderTotal = 0.0m
                                };

                                ((MoveOutWindow)App.GetTopParent(this)).cayan.SendLineItemDeleteAll(cayanLineItemDeleteAll);

                                // Blocks the calling thread for half a second after a terminal
                                // request; when Recalculate comes from the button or the Loaded
                                // handler, that thread is the UI thread.
                                System.Threading.Thread.Sleep(500);

                                ((MoveOutWindow)App.GetTopParent(this)).cayanItem = 1;
                            }

                            // Previously posted transactions are sent first and new ones after, so
                            // both sets share one order, one running total and one item numbering.
                            if (Cart != null && Cart.TransactionCart != null && Cart.TransactionCart.PreviousTransactions != null)
                            {
                                // With no order open, one is started and emptied, item numbers
                                // restart at 1, and both flags are set so the Transactions block
                                // below does not start a second order.
                                if (!bOrderStarted)
                                {
                                    ((MoveOutWindow)App.GetTopParent(this)).cayanOrderTax = 0.0m;
                                    ((MoveOutWindow)App.GetTopParent(this)).cayanOrderTotal = 0.0m;

                                    ((MoveOutWindow)App.GetTopParent(this)).cayan.SendLineItemStartOrderRequest();

                                    System.Threading.Thread.Sleep(500);

                                    cayanLineItemDeleteAll = new Financial.Processing.Cayan.LineItem.DeleteAll.Request.Required
                                    {
                                        OrderTax = 0.0m,
                                        OrderTotal = 0.0m
                                    };

                                    ((MoveOutWindow)App.GetTopParent(this)).cayan.SendLineItemDeleteAll(cayanLineItemDeleteAll);

                                    System.Threading.Thread.Sleep(500);

                                    ((MoveOutWindow)App.GetTopParent(this)).cayanItem = 1;
                                    ((MoveOutWindow)App.GetTopParent(this)).cayanOrderStarted = bOrderStarted = true;
                                }

                                // Each entry becomes one line of quantity 1, and each pass sets
                                // the window's order-started flag to true again.
                                foreach (_TransactionCartItem oTrans in Cart.TransactionCart.PreviousTransactions)
                                {
                                    cayanLineItemBase = new Financial.Processing.Cayan.LineItem.Add.Request.Required();

                                    // An item counts as tax when its ItemType name contains Tax;
                                    // such a line carries its own amount as TaxAmount and adds it
                                    // to the order tax.
                                    if (oTrans.ItemType.ToString().Contains("Tax"))
                                    {
                                        cayanLineItemBase.TaxAmount = oTrans.Amount;
                                        ((MoveOutWindow)App.GetTopParent(this)).cayanOrderTax += oTrans.Amount;
                                    }
                                    else
                                    {
                                        cayanLineItemBase.TaxAmount = 0.0m;
                                    }

                                    // Tax lines also go into OrderTotal, so the total includes
                                    // tax. Example: rent of 100 then tax of 8 sends OrderTax 0 and
                                    // OrderTotal 100 on the first line, then TaxAmount 8, OrderTax
                                    // 8 and OrderTotal 108 on the second.
                                    cayanLineItemBase.Amount = oTrans.Amount;
                                    cayanLineItemBase.Category = Financial.Processing.Cayan.LineItem.Enum_Category.None;
                                    // Descriptions longer than 35 characters are cut to their
                                    // first 35; a 50-character description sends only characters 0
                                    // to 34.
                                    cayanLineItemBase.Description = oTrans.Description.Length > 35 ? oTrans.Description.Substring(0, 35) : oTrans.Description;
                                    // OrderTax and OrderTotal are running sums over every line
                                    // sent so far in this order, not this line's own values.
                                    cayanLineItemBase.OrderTax = ((MoveOutWindow)App.GetTopParent(this)).cayanOrderTax;
                                    ((MoveOutWindow)App.GetTopParent(this)).cayanOrderTotal += oTrans.Amount;
                                    cayanLineItemBase.OrderTotal = ((MoveOutWindow)App.GetTopParent(this)).cayanOrderTotal;
                                    cayanLineItemBase.Quantity = 1;
                                    cayanLineItemBase.Type = Financial.Processing.Cayan.LineItem.Enum_Type.Misc;
                                    // The line's account id is sent as text in TypeValue.
                                    cayanLineItemBase.TypeValue = oTrans.AccountId.ToString();
                                    // ItemID comes from the window's counter. Each added
                                    // line gets the next number.
                                    cayanLineItemOptional = new Financial.Processing.Cayan.LineItem.Add.Request.Optional
                                    {
                                        ItemID = (((MoveOutWindow)App.GetTopParent(this)).cayanItem++).ToString()
                                    };

                                    ((MoveOutWindow)App.GetTopParent(this)).cayan.SendLineItemAddItem(cayanLineItemBase, cayanLineItemOptional);

                                    ((MoveOutWindow)App.GetTopParent(this)).cayanOrderStarted = bOrderStarted = true;
                                }
                            }

                            // New transactions are appended to the same order and continue its
                            // running totals and item numbers.
                            if (Cart != null && Cart.TransactionCart != null && Cart.TransactionCart.Transactions != null)
                            {
                                // An order is started and emptied here only when neither the
                                // caller nor the previous-transactions block opened one; this
                                // branch does not reset cayanItem, so numbering continues from the
                                // window's current counter.
                                if (!bOrderStarted)
                                {
                                    ((MoveOutWindow)App.GetTopParent(this)).cayanOrderTax = 0.0m;
                                    ((MoveOutWindow)App.GetTopParent(this)).cayanOrderTotal = 0.0m;

                                    ((MoveOutWindow)App.GetTopParent(this)).cayan.SendLineItemStartOrderRequest();

                                    System.Threading.Thread.Sleep(500);

                                    cayanLineItemDeleteAll = new Financial.Processing.Cayan.LineItem.DeleteAll.Request.Required
                                    {
                                        OrderTax = 0.0m,
                                        OrderTotal = 0.0m
                                    };

                                    ((MoveOutWindow)App.GetTopParent(this)).cayan.SendLineItemDeleteAll(cayanLineItemDeleteAll);

                                    System.Threading.Thread.Sleep(500);

                                    ((MoveOutWindow)App.GetTopParent(this)).cayanOrderStarted = bOrderStarted = true;
                                }

                                // Each line is built the same way as the previous-transactions
                                // lines, with the same tax test, 35-character cut and running
                                // totals.
                                foreach (_TransactionCartItem oTransaction in Cart.TransactionCart.Transactions)
                                {
                                    cayanLineItemBase = new Financial.Processing.Cayan.LineItem.Add.Request.Required();

                                    if (oTransaction.ItemType.ToString().Contains("Tax"))
                                    {
                                        cayanLineItemBase.TaxAmount = oTransaction.Amount;
                                        ((MoveOutWindow)App.GetTopParent(this)).cayanOrderTax += oTransaction.Amount;
                                    }
                                    else
                                    {
                                        cayanLineItemBase.TaxAmount = 0.0m;
                                    }

                                    cayanLineItemBase.Amount = oTransaction.Amount;
                                    cayanLineItemBase.Category = Financial.Processing.Cayan.LineItem.Enum_Category.None;
                                    cayanLineItemBase.Description = oTransaction.Description.Length > 35 ? oTransaction.Description.Substring(0, 35) : oTransaction.Description;
                                    cayanLineItemBase.OrderTax = ((MoveOutWindow)App.GetTopParent(this)).cayanOrderTax;
                                    ((MoveOutWindow)App.GetTopParent(this)).cayanOrderTotal += oTransaction.Amount;
                                    cayanLineItemBase.OrderTotal = ((MoveOutWindow)App.GetTopParent(this)).cayanOrderTotal;
                                    cayanLineItemBase.Quantity = 1;
                                    cayanLineItemBase.Type = Financial.Processing.Cayan.LineItem.Enum_Type.Misc;
                                    cayanLineItemBase.TypeValue = oTransaction.AccountId.ToString();
                                    // Each line takes the counter's current value as ItemID and
                                    // then increments it; for example, items 1 and 2 leave the
                                    // counter at 3.
                                    cayanLineItemOptional = new Financial.Processing.Cayan.LineItem.Add.Request.Optional
                                    {
                                        ItemID = (((MoveOutWindow)App.GetTopParent(this)).cayanItem++).ToString()
                                    };

                                    ((MoveOutWindow)App.GetTopParent(this)).cayan.SendLineItemAddItem(cayanLineItemBase, cayanLineItemOptional);
                                }
                            }

                            // END Create Cayan Line Items ////////////////////////////
                        }
                    }
                    catch (Exception ex2)
                    {
                        // Cayan errors are only logged; the priced cart stays in place.
                        App.LogError(ex2);
                    }
                }
                // END Get Cayan Transaction Id ///////////////////////////////////////
            }
            catch (Exception ex)
            {
                // Catches null references from an unset Cart, Location or Contract and any other
                // failure outside the retry loop; nothing is shown to the user.
                App.LogError(ex);
            }
        }
        #endregion

        #region MatchProduct
        /// <summary>
        /// Reference comparison against the static _matchProduct, so a different _Products object
        /// with identical values does not match; the casts to object keep any overloaded == out of
        /// the test.
        /// </summary>
        private static bool MatchProduct(_Products oProduct)
        {
            try
            {
                return (object)oProduct == (object)_matchProduct;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        #endregion
        #region Event Handlers

        #region CollectionViewSource FeesProduct
        /// <summary>
        /// Shows only fee products that are neither move-in-only nor for merchandise. If the item
        /// is not a _Products, the cast gives null, reading its properties throws, and the catch
        /// logs the error and rejects the item.
        /// </summary>
        private void CollectionViewSource_FeesProductFilter(object sender, System.Windows.Data.FilterEventArgs e)
        {
            try
            {
                _Products oProduct = e.Item as _Products;
                Boolean bAccept = false;

                if (!oProduct.MoveInOnly &&
                    !oProduct.ForMerchandise &&
                    oProduct.Type == EnumProductTypes.Fee)
                {
                    bAccept = true;
                }

                e.Accepted = bAccept;
            }
            catch (Exception ex)
            {
                App.LogError(ex);

                e.Accepted = false;
            }
        }
        #endregion

        #region CollectionViewSource DiscountProduct
        /// <summary>
        /// Same test as the fee filter, applied to discount products.
        /// </summary>
        private void CollectionViewSource_DiscountProductFilter(object sender, System.Windows.Data.FilterEventArgs e)
        {
            try
            {
                _Products oProduct = e.Item as _Products;
                Boolean bAccept = false;

                if (!oProduct.MoveInOnly &&
                    !oProduct.ForMerchandise &&
                    oProduct.Type == EnumProductTypes.Discount)
                {
                    bAccept = true;
                }

                e.Accepted = bAccept;
            }
            catch (Exception ex)
            {
                App.LogError(ex);

                e.Accepted = false;
            }
        }
        #endregion

        #region CollectionViewSource ServiceProduct
        /// <summary>
        /// Same test as the fee filter, applied to service products.
        /// </summary>
        private void CollectionViewSource_ServiceProductFilter(object sender, System.Windows.Data.FilterEventArgs e)
        {
            try
            {
                _Products oProduct = e.Item as _Products;
                Boolean bAccept = false;

                if (!oProduct.MoveInOnly &&
                    !oProduct.ForMerchandise &&
                    oProduct.Type == EnumProductTypes.Service)
                {
                    bAccept = true;
                }

                e.Accepted = bAccept;
            }
            catch (Exception ex)
            {
                App.LogError(ex);

                e.Accepted = false;
            }
        }
        #endregion

        #region CollectionViewSource
        /// <summary>
        /// Hides rate-change products and accepts every other type; an item that is not a _Products
        /// throws InvalidCastException at the cast.
        /// </summary>
        private void CollectionViewSource_Filter(object sender, System.Windows.Data.FilterEventArgs e)
        {
            if (((_Products)e.Item).Type == EnumProductTypes.RateChange)
            {
                e.Accepted = false;
                return;
            }
            e.Accepted = true;
        }
        #endregion

        #region ValueChanged
        /// <summary>
        /// Every editor change only marks the control dirty; pricing waits for an explicit
        /// Recalculate.
        /// </summary>
        private void DateTimeEditBox_ValueChanged(object sender, PropertyChangedRoutedEventArgs<DateTime?> e)
        {
            IsDirty = true;
        }

        private void DoubleEditBox_ValueChanged(object sender, PropertyChangedRoutedEventArgs<Double?> e)
        {
            IsDirty = true;
        }

        private void dtMoveOut_TargetUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            
        }

        /// <summary>
        /// Fires when a binding pushes the move-out date to its source, that is, once the user's
        /// edit reaches the bound data.
        /// </summary>
        private void dtMoveOut_SourceUpdated(object sender, System.Windows.Data.DataTransferEventArgs e)
        {
            IsDirty = true;
        }

        private void Int32EditBox_ValueChanged(object sender, PropertyChangedRoutedEventArgs<Int32?> e)
        {
            IsDirty = true;
        }
        #endregion

        #region Value changed
        private void nbrPayments_ValueChanged(object sender, EventArgs e)
        {
            IsDirty = true;
        }
        #endregion

        #region buttonAddProduct_Click
        private void buttonAddProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The control is marked dirty before the duplicate check, so clicking a product
                // already on the contract still marks it dirty.
                IsDirty = true;

                // The clicked button's Tag carries the product; a button without a _Products tag
                // is ignored.
                _Products oProduct = ((Button)sender).Tag as _Products;
                if (oProduct != null)
                {
                    List<_Products> oList = new List<_Products>();

                    // A null list is treated as empty, and the product becomes the only associated
                    // product.
                    if (Cart.TransactionCart.Contract.AssociatedProducts != null)
                    {
                        oList.AddRange(Cart.TransactionCart.Contract.AssociatedProducts);
                        _matchProduct = oProduct;

                        // Find runs MatchProduct on each entry, so only the same object counts as
                        // already present; a match leaves the list untouched.
                        if (oList.Find(MatchProduct) != null)
                        {
                            return;
                        }
                    }

                    // Sets Quantity on the product object itself, so every other holder of this
                    // instance also sees 1.
                    oProduct.Quantity = 1;
                    oList.Add(oProduct);

                    // A new array replaces the old one rather than the old array being edited in
                    // place.
                    Cart.TransactionCart.Contract.AssociatedProducts = oList.ToArray();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        #endregion

        #region buttonCalculate_Click
        private void buttonCalculate_Click(object sender, RoutedEventArgs e)
        {
            Recalculate(((MoveOutWindow)App.GetTopParent(this)).cayanOrderStarted);
        }
        #endregion

        #region buttonRemoveProduct_Click
        private void buttonRemoveProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                _Products oProduct = ((Button)sender).Tag as _Products;
                if (oProduct != null)
                {
                    List<_Products> oList = new List<_Products>();

                    // A null AssociatedProducts throws on Length and is logged by the catch, and
                    // an empty array leaves nothing to do. Unlike adding, removal does not change
                    // IsDirty.
                    if (Cart.TransactionCart.Contract.AssociatedProducts.Length > 0)
                    {
                        oList.AddRange(Cart.TransactionCart.Contract.AssociatedProducts);
                        // List.Remove drops only the first entry equal to the product by
                        // _Products' Equals, and does nothing if the product is absent.
                        oList.Remove(oProduct);
                        Cart.TransactionCart.Contract.AssociatedProducts = oList.ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        #endregion

        #region Tab Control
        private void ProductTab_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }

        private void ProductTab_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }

        private void ProductTab_MouseEnter(object sender, MouseEventArgs e)
        {
        }

        private void ProductTab_MouseLeave(object sender, MouseEventArgs e)
        {
        }
        #endregion

        #region TemplateRequestedOnProductList
        /// <summary>
        /// Picks one of four templates from two tests. For example, a variable service uses
        /// productTemplateVariableService, while a fixed fee or discount uses
        /// productTemplateRemove. A data object that is not a _Products gives null here and throws
        /// on the Type read.
        /// </summary>
        private void TemplateRequestedOnProductList(object sender, TemplateRequestedEventArgs e)
        {
            _Products oProduct = e.DataObject as _Products;
            if (oProduct.Type == EnumProductTypes.Service)
            {
                if (oProduct.IsVariable)
                {
                    e.TemplateToUse = this.FindResource("productTemplateVariableService") as DataTemplate;
                }
                else
                {
                    e.TemplateToUse = this.FindResource("SelectedServiceTemplate") as DataTemplate;
                }
            }
            else
            {
                if (oProduct.IsVariable)
                {
                    e.TemplateToUse = this.FindResource("productTemplateVariable") as DataTemplate;
                }
                else
                {
                    e.TemplateToUse = this.FindResource("productTemplateRemove") as DataTemplate;
                }
            }
        }
        #endregion

        #region transControl_Recalculate
        private void transControl_Recalculate(object sender, RoutedEventArgs e)
        {
            // A recalculate request from the transactions control only marks this control dirty;
            // the pricing itself waits for Recalculate.
            IsDirty = true;
        }
        #endregion

        #region UserControl
        private void UserControl_Initialized(object sender, EventArgs e)
        {

        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // The template handler is added on each Loaded and removed on each Unloaded, so a
            // control that is loaded again keeps one handler rather than a stack of copies.
            listSelectedProducts.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnProductList));

            // Caps the move-out date editor at the moment of loading; the cap is not refreshed
            // while the control stays loaded.
            dtMoveOut.Maximum = DateTime.Now;

            // Runs the first calculation once per instance, and never in the designer.
            if (IsFirstTime && !DesignerProperties.GetIsInDesignMode(this))
            {
                IsFirstTime = false;

                Recalculate(((MoveOutWindow)App.GetTopParent(this)).cayanOrderStarted);
            }
        }

        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            // A newly created delegate still removes the one added in Loaded, because delegate
            // equality compares the target and the method.
            listSelectedProducts.RemoveHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnProductList));
        }
        #endregion

        #endregion
    }
}
