/*
 * Shows a location's products as a filterable list and lets the clerk build a cart by button,
 * scanned code or quantity edits, keeping totals current. LoadShoppingCartItems fills Items with
 * zero-quantity PurchasedItem wrappers and starts two background workers: one loads facility
 * merchandise discounts into MerchDiscounts, the other loads one image per product and attaches it
 * to the rows. Most cart changes go through UpdateCart, which rebuilds PurchasedItems from the
 * nonzero entries, and then CalcTotals. CalcTotals packs the cart, has the service price it in
 * sales mode and, for non-customer sales at a card-reader location, mirrors the lines to the
 * reader. Each edit sets IsDirty.
 */
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls;
using QuaneniaSoftware.Windows.Controls.Editors;
using Velsatro.Financial.Processing;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for MerchandiseControl.xaml
    /// </summary>
    public partial class MerchandiseControl : UserControl
    {
        /// <summary>
        /// Loads discounts on a worker thread into the discounts field; its completed handler, on
        /// the UI thread, then publishes them through MerchDiscounts.
        /// </summary>
        private BackgroundWorker _worker;
        private _Products[] discounts;

        /// <summary>
        /// Chosen once per control instance and reused as the card reader's order id on every
        /// CalcTotals call.
        /// </summary>
        private int OrderId = 0;

        /// <summary>
        /// _images is written by this worker's DoWork and is read and then cleared by its completed
        /// handler.
        /// </summary>
        private BackgroundWorker _workerImage;
        private _BinaryObject[] _images;

        #region DependencyProperties

        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(MerchandiseControl));

        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public static DependencyProperty PurchasedItemsProperty = DependencyProperty.Register("PurchasedItems", typeof(PurchasedItem[]), typeof(MerchandiseControl));

        public PurchasedItem[] PurchasedItems
        {
            get { return (PurchasedItem[])GetValue(PurchasedItemsProperty); }
            set { SetValue(PurchasedItemsProperty, value); }
        }

        public static DependencyProperty ShoppingCartProperty = DependencyProperty.Register("ShoppingCart", typeof(_ShoppingCart), typeof(MerchandiseControl));

        public _ShoppingCart ShoppingCart
        {
            get { return (_ShoppingCart)GetValue(ShoppingCartProperty); }
            set { SetValue(ShoppingCartProperty, value); }
        }

        public static DependencyProperty MerchDiscountsProperty = DependencyProperty.Register("MerchDiscounts", typeof(_Products[]), typeof(MerchandiseControl));

        public _Products[] MerchDiscounts
        {
            get { return (_Products[])GetValue(MerchDiscountsProperty); }
            set { SetValue(MerchDiscountsProperty, value); }
        }

        public static DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(List<PurchasedItem>), typeof(MerchandiseControl));

        public List<PurchasedItem> Items
        {
            get { return (List<PurchasedItem>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        /// <summary>
        /// Defaults to true. When true, loading includes services and insurance, stock limits apply
        /// to merchandise, and the service prices the cart. When false, only merchandise is loaded
        /// and items are added without a stock check.
        /// </summary>
        public static DependencyProperty SalesModeProperty = DependencyProperty.Register("SalesMode", typeof(bool), typeof(MerchandiseControl), new PropertyMetadata(true));

        public bool SalesMode
        {
            get { return (bool)GetValue(SalesModeProperty); }
            set { SetValue(SalesModeProperty, value); }
        }

        /// <summary>
        /// The card reader is sent the cart only when this is true and the location and settings
        /// also allow it.
        /// </summary>
        public static DependencyProperty NonCustomerProperty = DependencyProperty.Register("NonCustomer", typeof(bool), typeof(MerchandiseControl), new PropertyMetadata(false));

        public bool NonCustomer
        {
            get { return (bool)GetValue(NonCustomerProperty); }
            set { SetValue(NonCustomerProperty, value); }
        }

        /// <summary>
        /// Set by every edit handler; nothing here clears it.
        /// </summary>
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(MerchandiseControl), new PropertyMetadata(false));

        public bool IsDirty
        {
            get { return (bool)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }
        #endregion Dependency Properties

        public MerchandiseControl()
        {
            this.InitializeComponent();
            this.Items = new List<PurchasedItem>();

            // Random.Next excludes its upper bound, so OrderId falls in 1000..9998.
            Random r = new Random();
            this.OrderId = r.Next(1000, 9999);

            this._worker = new BackgroundWorker();
            this._worker.DoWork += new DoWorkEventHandler(this._worker_DoWork);
            this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);

            this._workerImage = new BackgroundWorker();
            this._workerImage.DoWork += new DoWorkEventHandler(this._workerImage_DoWork);
            this._workerImage.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._workerImage_RunWorkerCompleted);
            this.textboxUPC.Focus();
        }

        /// <summary>
        /// Gives each fetched image to the first item whose product id equals the image's owner id.
        /// The view is then refreshed because Image is a plain property, so bindings are not told
        /// that it changed.
        /// </summary>
        private void _workerImage_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this._images != null && this._images.Length > 0 && this.Items != null && this.Items.Count > 0)
            {
                foreach (_BinaryObject bo in this._images)
                {
                    foreach (PurchasedItem p in this.Items)
                    {
                        if (p.product.ProductId == bo.OwnerId)
                        {
                            p.Image = bo;
                            break;
                        }
                    }
                }
                ListCollectionView cv = (ListCollectionView)CollectionViewSource.GetDefaultView(this.listItems.ItemsSource);
                if (cv != null)
                {
                    cv.Refresh();
                }
            }
            // Clearing it means a later run that finds nothing leaves no old images to reattach.
            this._images = null;
        }

        /// <summary>
        /// Makes one service call per product id and keeps only the first image returned for each.
        /// An exception anywhere in the loop is logged and leaves _images unset, so the completed
        /// handler attaches nothing.
        /// </summary>
        private void _workerImage_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Guid[] productIds = e.Argument as Guid[];
                if (productIds != null && productIds.Length > 0)
                {
                    List<_BinaryObject> list = new List<_BinaryObject>();
                    foreach (Guid gid in productIds)
                    {
                        _BinaryObject[] images = App.estClient.GetBinaryObjectsFor(gid, EnumBinaryObjectTypes.Images, true, false, App.RegistrationAuthorization);
                        if (images != null && images.Length > 0)
                        {
                            list.Add(images[0]);
                        }
                    }
                    this._images = list.ToArray();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Starts the discount fetch, wraps each eligible product, then starts the image fetch with
        /// the ids it collected. If either worker is still busy, RunWorkerAsync throws; the
        /// exception is logged and the waiting text stays visible.
        /// </summary>
        public void LoadShoppingCartItems(_Products[] products)
        {
            try
            {
                if (products != null)
                {
                    this._worker.RunWorkerAsync();

                   
                    List<Guid> productsIds = new List<Guid>();

                    foreach (var prod in products)
                    {
                       
                        // Merchandise always get started for count, but services if in sales mode get incremented too.
                        if (prod.Type == EnumProductTypes.Merchandise || (prod.Type == EnumProductTypes.Service && this.SalesMode == true) ||  (prod.Type == EnumProductTypes.Insurance && this.SalesMode == true) )
                        {
                            // Quantity starts at 0, so the item is listed but is not in the cart
                            // until something adds to it.
                            PurchasedItem i = new PurchasedItem()
                            {
                                product = prod,
                                cartItem = new _ShoppingCartItem()
                                {
                                    MerchandiseId = prod.ProductId,
                                    Quantity = 0,
                                    Amount = prod.Amount
                                }
                            };

                            this.Items.Add(i);
                            productsIds.Add(i.product.ProductId);

                        }
                    }
                    this._workerImage.RunWorkerAsync(productsIds.ToArray());
                }
                this.textWaiting.Visibility = System.Windows.Visibility.Hidden;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }



        /// <summary>
        /// Runs on the UI thread, so the dependency property can be set here. If the fetch failed,
        /// this publishes null.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.MerchDiscounts = discounts;
        }

        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The current facility is the only id in the list, so only its merchandise
                // discounts are returned.
                this.discounts = App.estClient.GetMerchandiseDiscountsFor(new Guid[] { Settings.Default.CurrentFacility }, true, false, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonAddToCart_Click(object sender, RoutedEventArgs e)
        {
            // The button's Tag holds the row's PurchasedItem.
            var cartItem = (PurchasedItem)((Button)sender).Tag;

            AddPurchasedItem(cartItem);
        }

        /// <summary>
        /// Rejects items whose account id is not positive, then tests the branches in order.
        /// Example in sales mode with 3 merchandise units on hand: quantities 0, 1 and 2 each add
        /// one, and at 3 the limit message appears. With 0 on hand the second test fails (0 &lt; 0)
        /// and the zero-stock message appears. If the quantity is already above on-hand stock, no
        /// branch matches and nothing changes. Exceptions, including those from CalcTotals, are
        /// logged.
        /// </summary>
        private void AddPurchasedItem(PurchasedItem cartItem)
        {
            try
            {
                
                // check for account
                if (cartItem.product.AccountId <= 0)
                {
                    // inform 
                    App.MessageBoxShow(string.Format("Invalid Account-ID. Please correct the Account-ID in the Configuration Manager. ({0})", cartItem.product.Description));
                    // and exit.
                    return;
                }

                if (this.SalesMode == true && (cartItem.product.Type == EnumProductTypes.Service || cartItem.product.Type == EnumProductTypes.Insurance))
                {
                    // Services let you add more than once. We'll assume they know what they're doing. 
                    cartItem.AddToCount(1);
                    UpdateCart();
                    this.IsDirty = true;
                }
                else if (this.SalesMode == true && (decimal)cartItem.cartItem.Quantity < cartItem.product.Quantity)
                {
                    cartItem.AddToCount(1);
                    this.UpdateCart();
                    this.IsDirty = true;
                }
                else if (this.SalesMode == true && cartItem.product.Quantity == 0)
                {
                    App.MessageBoxShow("Thee quantity on hand is zero for this item.");
                }
                else if (this.SalesMode == true && (decimal)cartItem.cartItem.Quantity == cartItem.product.Quantity)
                {
                    App.MessageBoxShow("You cannot add more items than the quantity on hand.");
                }
                else if (this.SalesMode == false)
                {
                    cartItem.AddToCount(1);
                    this.UpdateCart();
                    this.IsDirty = true;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }

        }

        /// <summary>
        /// Builds a new array rather than editing the old one, so the dependency property gets a
        /// new value. Items whose quantity is exactly 0 drop out; negative quantities stay.
        /// </summary>
        private void UpdateCart()
        {
            List<PurchasedItem> cart = new List<PurchasedItem>();

            foreach (PurchasedItem p in this.Items)
            {
                if (p.cartItem.Quantity != 0)
                {
                    cart.Add(p);
                }
            }
            this.PurchasedItems = cart.ToArray();

            this.CalcTotals();
        }

        /// <summary>
        /// Public so the host can force a recalculation. Location must be set, because its
        /// LocationId is read without a null check. Outside sales mode the cart lines are updated
        /// but its totals are not recalculated.
        /// </summary>
        public void CalcTotals()
        {
            // A cart is created on first use; later calls reuse it or the copy the service
            // returned.
            if (this.ShoppingCart == null)
            {
                this.ShoppingCart = new _ShoppingCart();
            }
            
            // Assemble Array to Transport
            List<_ShoppingCartItem> lp = new List<_ShoppingCartItem>();

            if (this.PurchasedItems != null)
            {
                foreach (PurchasedItem p in this.PurchasedItems)
                {
                    lp.Add(p.cartItem);
                }
            }

            this.ShoppingCart.MerchandiseItems = lp.ToArray();
            this.ShoppingCart.LocationId = this.Location.LocationId;

            if (this.SalesMode == true)
            {
                // The cart is replaced by the service's priced result, so the TaxDue and AmountDue
                // fields used below come from this call.
                this.ShoppingCart = App.estClient.CalculateCostOfCart(this.ShoppingCart, App.RegistrationAuthorization);
            }

            #region Send Details for Card Reader Running in Parallel

            // Mirroring happens only when all three conditions hold. Otherwise the method ends
            // after pricing.
            if (this.Location.ProcessorType == EnumProcessorTypes.Cayan &&
                this.NonCustomer &&
                Settings.Default.HasCayan
               )
            {
                try
                {
                    // All four device credentials must be present. If any is missing, the error is
                    // logged and no request is sent.
                    if (string.IsNullOrEmpty(this.Location.ProcessorCustomerId) ||
                        string.IsNullOrEmpty(this.Location.PPIToken) ||
                        string.IsNullOrEmpty(this.Location.ProcessorPassword) ||
                        string.IsNullOrEmpty(this.Location.ProcessorDeviceID))
                    {
                        App.LogError("Device setup not complete for Cayan. Check facility options.", true);
                        return;
                    }



                    var pmr = new Cayan();
                    pmr.SetAuthenticationData(this.Location.ProcessorCustomerId,
                                              this.Location.PPIToken,
                                              this.Location.ProcessorPassword);

                    // check if online before proceeding.
                    pmr.DeviceIpAddress = this.Location.ProcessorDeviceID;

                    // The device address is pinged with a 120 ms timeout before any request is
                    // made. An unresolvable address throws, and the outer catch logs it.
                    Ping pingSender = new Ping();
                    PingOptions options = new PingOptions();

                    // Use the default Ttl value which is 128,
                    // but change the fragmentation behavior.
                    options.DontFragment = true;

                    // Create a buffer of 32 bytes of data to be transmitted.
                    string data = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                    byte[] buffer = Encoding.ASCII.GetBytes(data);
                    int timeout = 120;
                    PingReply reply = pingSender.Send(this.Location.ProcessorDeviceID, timeout, buffer, options);
                    if (reply.Status != IPStatus.Success)
                    {
                        App.LogError("The Cayan device IP address is not correct or active. Please check the device or contact Technical Support.", true);
                        return;
                    }

                    // The device must also report itself online; any other status ends mirroring.
                    pmr.SendStatusCheck();
                    if (pmr.ResponseStatusCheck != Cayan.Enum_ResponseStatusCheck.Online)
                    {
                        App.LogError("The Cayan device is not online or active. Please check the device or contact Technical Support.", true);
                        return;
                    }


                    pmr.OrderId = this.OrderId;

                    // Sent as first name and last name, each trimmed and joined by one space.
                    pmr.ClerkId = (App.CurrentEmployee.Entity.FirstName.Trim() + " " + App.CurrentEmployee.Entity.LastName.Trim());
                    pmr.FacilityNameDisplayedToCustomer = ((MainWindow)System.Windows.Application.Current.MainWindow).CurrentFacility.LocationInfo.BusinessName;

                    Cayan.LineItem.Add.Request.Required pmReq;

                    int itemid = 1;
                    // Line items go out only when the setting is on and the cart data exists.
                    // Otherwise only the status check has been sent.
                    if (this.ShoppingCart != null &&
                        this.PurchasedItems != null &&
                        this.ShoppingCart.MerchandiseItems != null &&
                        Settings.Default.CayanLineItems)
                    {
                        // The order is start order, delete all, add each line, then update total.
                        // Two 500 ms pauses mean this takes at least a second on the calling
                        // thread.
                        pmr.SendLineItemStartOrderRequest();
                        Thread.Sleep(500);

                        // Clear the List of any previous items.
                        Cayan.LineItem.DeleteAll.Request.Required pmrDelReq = new Cayan.LineItem.DeleteAll.Request.Required()
                        {
                            OrderTax = 0.0M,
                            OrderTotal = 0.0M
                        };
                        pmr.SendLineItemDeleteAll(pmrDelReq);
                        Thread.Sleep(500);


                        // Send the new Items.

                        foreach (PurchasedItem pi in this.PurchasedItems)
                        {


                            // Amount is the product's unit price rounded to 2 places, and Quantity
                            // is sent separately. Descriptions longer than 35 characters are cut
                            // to their first 35. The SKU value is the account id, and ItemID
                            // counts up from 1 on each call.
                            pmReq = new Cayan.LineItem.Add.Request.Required()
                            {
                                TaxAmount = 0.00M,   // This is the Sales Tax we don't track this yet.  Applies to the whole shopping cart.
                                Amount = Decimal.Round(pi.product.Amount, 2),
                                Category = Cayan.LineItem.Enum_Category.Ebt,
                                Description = pi.product.Description.Length > 35 ? pi.product.Description.Substring(0, 35) : pi.product.Description,
                                Quantity = pi.cartItem.Quantity,
                                Type = Cayan.LineItem.Enum_Type.Sku,
                                TypeValue = pi.product.AccountId.ToString()
                            };

                            // Optional
                            var pmadd = new Cayan.LineItem.Add.Request.Optional()
                            {
                                ItemID = (itemid++).ToString()     // An identification no. for this item / order
                            };
                            pmr.SendLineItemAddItem(pmReq, pmadd);
                        }
{
                        // The total is AmountDue plus TaxDue, rounded. For example, 19.99 + 1.604
                        // = 21.594 is sent as 21.59.
                        Cayan.LineItem.UpdateTotal.Request.Required pmrUpdReq = new Cayan.LineItem.UpdateTotal.Request.Required()
                        {
                            OrderTax = Decimal.Round(this.ShoppingCart.TaxDue, 2),
                            OrderTotal = Decimal.Round(this.ShoppingCart.AmountDue + this.ShoppingCart.TaxDue, 2)
                        };
                        // Send UPdate
                        pmr.SendLineItemUpdateTotal(pmrUpdReq);
                    }                            
                    }
                }
                catch (Exception ex)
                {
                    App.LogError(ex);

                }
            }
            #endregion Card Reader Running in Parallel
        }


        /// <summary>
        /// The edit box's Tag holds the row item. For merchandise in sales mode, a cart quantity
        /// above stock is clamped to stock (typing 7 with 5 on hand gives 5) and the cart is
        /// rebuilt. Every other case only recalculates totals, so PurchasedItems is not rebuilt
        /// here.
        /// </summary>
        private void txCartQty_ValueChanged(object sender, PropertyChangedRoutedEventArgs<double?> e)
        {
            this.IsDirty = true;
            var tb = sender as DoubleEditBox;
            if (tb == null)
            {
                return;
            }
            var p = tb.Tag as PurchasedItem;
            if (p == null)
            {
                return;
            }

            this.IsDirty = true;

            // Check for out of stock conditions
            if (p.product.Type == EnumProductTypes.Service || p.product.Type == EnumProductTypes.Insurance)
            {
                // Don't check anything.  
                this.CalcTotals();
            }
            else if ((decimal)p.cartItem.Quantity > p.product.Quantity && this.SalesMode == true)
            {
                // Out of stock
                p.cartItem.Quantity = (int)p.product.Quantity;
                this.UpdateCart();
            }
            else
            {
                // Continue updating values like any other field.
                this.CalcTotals();
            }
        }

        /// <summary>
        /// Marking the event handled stops it from bubbling to enclosing selectors. Totals are then
        /// recalculated with the changed selection.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.IsDirty = true;

            e.Handled = true;
            this.CalcTotals();
        }

        /// <summary>
        /// Setting the quantity to 0 makes UpdateCart drop the item from PurchasedItems.
        /// </summary>
        private void buttonRemoveFromCart_Click(object sender, RoutedEventArgs e)
        {
            ((sender as Button).Tag as PurchasedItem).cartItem.Quantity = 0;
            this.IsDirty = true;
            this.UpdateCart();
        }

        /// <summary>
        /// The clear button's Tag holds the combo, and the combo's Tag holds the row item. This
        /// method does not call CalcTotals; totals change only through whatever handles the combo's
        /// SelectionChanged.
        /// </summary>
        private void buttonClearDiscount_Click(object sender, RoutedEventArgs e)
        {
            var combo = (ComboBox)((Button)sender).Tag;

            (combo.Tag as PurchasedItem).cartItem.DiscountId = Guid.Empty;
            this.IsDirty = true;
            combo.SelectedIndex = -1;
        }

        /// <summary>
        /// The discount worker is detached and disposed only if it is idle; a running worker is
        /// left as it is.
        /// </summary>
        public void UnInit()
        {
            if (this._worker != null && !this._worker.IsBusy)
            {
                this._worker.DoWork -= this._worker_DoWork;
                this._worker.RunWorkerCompleted -= this._worker_RunWorkerCompleted;
                this._worker.Dispose();
                this._worker = null;
            }

        }

        /// <summary>
        /// Only merchandise and service items are ever shown, whatever the filter text. A non-empty
        /// filter matches, ignoring case, the description, the type name or the category. For
        /// example, "serv" accepts every Service item through its type name.
        /// </summary>
        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            e.Accepted = false;
            var p = e.Item as PurchasedItem;


            if (p != null && (p.product.Type == EnumProductTypes.Merchandise || p.product.Type == EnumProductTypes.Service))
            {
                e.Accepted = true;
            }
            else
            {
                e.Accepted = false;
                return;
            }

            if (!string.IsNullOrEmpty(this.textboxFilter.Text))
            {
                e.Accepted = p.product.Description.ToUpper().Contains(this.textboxFilter.Text.ToUpper());
                if (!e.Accepted)
                {
                    var et = p.product.Type;   // Enum type.  
                    if (et.ToString().ToUpper().Contains(this.textboxFilter.Text.ToUpper()))
                    {
                        e.Accepted = true;
                    }
                }
                if (!e.Accepted &&
                    p.product.Category.ToUpper().Contains(this.textboxFilter.Text.ToUpper()))
                {
                    e.Accepted = true;
                }
            }
        }

        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            SearchForUPC();
        }

        /// <summary>
        /// The comparison trims both sides and ignores case. Each item with a matching UPC gets one
        /// unit added. The box is cleared and refocused even when nothing matches, ready for the
        /// next scan.
        /// </summary>
        private void SearchForUPC()
        {
            if (!string.IsNullOrEmpty(this.textboxUPC.Text))
            {
                foreach (var item in this.Items)
                {
                    if (item.product.UPC.ToString().Trim().ToUpper() == this.textboxUPC.Text.Trim().ToUpper())
                    {
                        AddPurchasedItem(item);
                    }
                }
            }

            this.textboxUPC.Text = string.Empty;
            this.textboxUPC.Focus();
            Keyboard.Focus(this.textboxUPC);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.textboxUPC.Focus();
        }

        /// <summary>
        /// Recalculates with the changed tax-exempt state; the event is marked handled so enclosing
        /// elements do not also handle it.
        /// </summary>
        private void checkTaxExempt_Click(object sender, RoutedEventArgs e)
        {
            e.Handled = true;
            this.IsDirty = true;
            this.CalcTotals();
        }

        /// <summary>
        /// Any other numeric edit triggers a recalculation without a stock check.
        /// </summary>
        private void DoubleEditBox_ValueChanged(object sender, PropertyChangedRoutedEventArgs<double?> e)
        {
            this.IsDirty = true;
            this.CalcTotals();
        }

        private void buttonClearFilter_Click(object sender, RoutedEventArgs e)
        {
            this.textboxFilter.Text = string.Empty;
        }

        /// <summary>
        /// Refreshing the view runs CollectionViewSource_Filter again for every item.
        /// </summary>
        private void textboxFilter_TextChanged(object sender, TextChangedEventArgs e)
        {
            ListCollectionView cv = (ListCollectionView)CollectionViewSource.GetDefaultView(this.listItems.ItemsSource);
            if (cv != null)
            {
                cv.Refresh();
            }
        }

        /// <summary>
        /// Opens the clicked image's source in a modal window owned by this control's top-level
        /// parent.
        /// </summary>
        private void Image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            var imgSrc = ((System.Windows.Controls.Image)sender).Source;


            var imgwindow = new ImageWindow()
            {
                Owner = App.GetTopParent(this),
                imageDisplay = { Source = imgSrc }
            };
            imgwindow.ShowDialog();
        }
    }
}
