/*
 * Keeps a payment-mode transaction cart for one location in sync with the form. The cart is priced
 * by the remote estClient service, and when Cayan line items are enabled the priced lines are
 * mirrored to the Cayan device. Any edit, such as a number box change, adding or removing a
 * product, or a discount recalculate request, sets IsDirty. ReCalculate writes the form values
 * into Cart.TransactionCart, calls the service with retries, replaces the cart with the result,
 * clears IsDirty on success and raises Calculated. The top-level PaymentWindow holds the
 * merchandise cart, the Cayan client and the running Cayan order tax, total, item counter and
 * started flag, all shared across calls. UserControl_Loaded runs the first calculation once.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using static Velsatro.Financial.Processing.Cayan.LineItem;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
   public partial class PaymentBilling
   {

      // DependencyProperty for my UserControl::Cart
      public static DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(_CartContainer), typeof(PaymentBilling));

      /// <summary>
      /// Holds the TransactionCart that GetTransactionCart and ReCalculate fill in and that
      /// ReCalculate replaces with the service result; most handlers dereference it unchecked, so a
      /// null Cart throws inside their try blocks and is only logged.
      /// </summary>
      public _CartContainer Cart
      {
         get => (_CartContainer)GetValue(CartProperty);
         set => SetValue(CartProperty, value);
      }

      /// <summary>
      /// Read only on first load, where it helps pick the default number of payments for an active
      /// contract.
      /// </summary>
      public decimal Balance;
      /// <summary>
      /// Backs ContractIsActive; the constructor sets it to false, so the first-load default is
      /// zero payments unless the owner sets it before Loaded.
      /// </summary>
      public bool bIsActive;
      public int OrderId;
      /// <summary>
      /// Static so the single-argument MatchProduct predicate can see the product being searched
      /// for; it is shared by every instance of the control.
      /// </summary>
      private static _Products _matchProduct;
      /// <summary>
      /// Makes the first-load defaults and first calculation run once, because WPF can raise Loaded
      /// again when the control is re-added to the visual tree.
      /// </summary>
      private bool bFirstLoad;

      // DependencyProperty for my UserControl::IsDirty
      public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(PaymentBilling), new PropertyMetadata(true));

      /// <summary>
      /// True means the cart on screen has not been priced since the last edit; the default
      /// metadata is also true. The setter raises IsDirtyChanged on every assignment, even when the
      /// value is unchanged, but a binding or SetValue call goes around this CLR wrapper and raises
      /// nothing.
      /// </summary>
      public bool IsDirty
      {
         get => (bool)GetValue(IsDirtyProperty);
         set
         {
            SetValue(IsDirtyProperty, value);
            RaiseEvent(new RoutedEventArgs(IsDirtyChanged_Event));
         }
      }

      /// <summary>
      /// Actual current location that was being calculated...
      /// </summary>
      public _Location Location
      {
         get => (_Location)GetValue(LocationProperty);
         set => SetValue(LocationProperty, value);
      }

      // DependencyProperty for my UserControl::Location
      public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(PaymentBilling));

      public _Products[] Products
      {
         get => (_Products[])GetValue(ProductsProperty);
         set => SetValue(ProductsProperty, value);
      }

      // DependencyProperty for my UserControl::Products
      public static DependencyProperty ProductsProperty = DependencyProperty.Register("Products", typeof(_Products[]), typeof(PaymentBilling));

      public DateTime PTDate
      {
         get => (DateTime)GetValue(PTDateProperty);
         set => SetValue(PTDateProperty, value);
      }

      // DependencyProperty for my UserControl::PTDate
      public static DependencyProperty PTDateProperty = DependencyProperty.Register("PTDate", typeof(DateTime), typeof(PaymentBilling));

      /// <summary>
      /// Calculated bubbles after a service call in ReCalculate returns a non-null cart, even one
      /// carrying an ErrorMessage, and before any Cayan line items are sent.
      /// </summary>
      public delegate void Calculated_EventHandler(object sender, RoutedEventArgs e);

      public static RoutedEvent Calculated_Event = EventManager.RegisterRoutedEvent("Calculated", RoutingStrategy.Bubble, typeof(Calculated_EventHandler), typeof(PaymentBilling));

      public event Calculated_EventHandler Calculated
      {
         add => AddHandler(Calculated_Event, value);
         remove => RemoveHandler(Calculated_Event, value);
      }

      public delegate void IsDirtyChanged_EventHandler(object sender, RoutedEventArgs e);

      public static RoutedEvent IsDirtyChanged_Event = EventManager.RegisterRoutedEvent("IsDirtyChanged", RoutingStrategy.Bubble, typeof(IsDirtyChanged_EventHandler), typeof(PaymentBilling));

      public event IsDirtyChanged_EventHandler IsDirtyChanged
      {
         add => AddHandler(IsDirtyChanged_Event, value);
         remove => RemoveHandler(IsDirtyChanged_Event, value);
      }

      /// <summary>
      /// Starts dirty with the first-load flag set, so UserControl_Loaded applies defaults and
      /// triggers the first ReCalculate.
      /// </summary>
      public PaymentBilling()
      {
         try
         {
            InitializeComponent();

            //started out dirty to force first calculation...
            IsDirty = true;
            bFirstLoad = true;
            bIsActive = false;
            OrderId = 1;
         }
         catch (Exception ex)
         {
            App.LogError(ex);
         }
      }

      public bool ContractIsActive => bIsActive;

      /// <summary>
      /// Stamps mode, location, period count and, unless bSkipMerch, the merchandise cart onto the
      /// existing cart and returns it without calling the service. IsCalculated mirrors !IsDirty so
      /// the caller can see that a recalculation is pending. It returns null when anything throws,
      /// for example a null Cart or Location, or a top parent that is not a PaymentWindow.
      /// </summary>
      public _TransactionCart GetTransactionCart(Boolean bSkipMerch)
      {
         try
         {
            Mouse.OverrideCursor = Cursors.AppStarting;

            Cart.TransactionCart.EngineMode = EnumTransactionEngineMode.Payment;
            Cart.TransactionCart.LocationId = Location.LocationId;
            // An empty payments box gives zero periods.
            Cart.TransactionCart.Periods = nbrPayments.Value.GetValueOrDefault();

            if (!bSkipMerch)
            {
               // Shares the merchandise page's ShoppingCart object from the top-level
               // PaymentWindow with this cart.
               Cart.TransactionCart.Cart = ((PaymentWindow)App.GetTopParent(this)).merchandiseControl.ShoppingCart;
            }
            Cart.TransactionCart.IsCalculated = !IsDirty;

            Mouse.OverrideCursor = null;

            return Cart.TransactionCart;
         }
         catch (Exception ex)
         {
            Mouse.OverrideCursor = null;
            App.LogError(ex);
         }
         return null;
      }

      /// <summary>
      /// Calculates the cost of the transaction cart.
      /// </summary>
      public void ReCalculate(Boolean bOrderStarted)
      {
         // bOrderStarted tells whether a Cayan order is already open on the device; when it is
         // false, the first list pushed below starts and clears a new order. Cart and Location are
         // stamped exactly as in GetTransactionCart, except that the merchandise cart is always
         // attached.
         try
         {
            Mouse.OverrideCursor = Cursors.AppStarting;

            Cart.TransactionCart.EngineMode = EnumTransactionEngineMode.Payment;
            Cart.TransactionCart.LocationId = Location.LocationId;
            Cart.TransactionCart.Periods = nbrPayments.Value.GetValueOrDefault();

            //need to get current MI information from MI page...
            Cart.TransactionCart.Cart = ((PaymentWindow)App.GetTopParent(this)).merchandiseControl.ShoppingCart;
            Cart.TransactionCart.IsCalculated = !IsDirty;

            // i is incremented before each attempt, so with RetryNumberOfAttempts = 3 the attempts
            // run at i = 2, 3 and 4, which is three tries, and the sleep happens only before the
            // second and third. A setting of zero makes no attempt and goes straight to the error
            // message.
            Int32 i = 1;
            Boolean bCalculated = false;
            while (i <= App.RetryNumberOfAttempts)
            {
               i++;
               try
               {
                  if (i > 2)
                  {
                     Thread.Sleep(App.RetryWaitBetweenAttempts);
                  }

                  // The service result replaces the whole TransactionCart object, so a reference
                  // taken earlier from GetTransactionCart still points at the old, unpriced cart.
                  Cart.TransactionCart = App.estClient.CalculateCostOfTransactionCart(Cart.TransactionCart, App.RegistrationAuthorization);
                  bCalculated = true;
                  break;
               }
               //Closed and TimeOut exceptions subclass CommunicationException. Place handlers for specific exceptions before the base class CommunicationException..
               catch (WebException ex) { App.LogError(ex); }
               catch (CommunicationException ex) { App.LogError(ex); }
               catch (Exception ex)
               {
                  // Any exception other than WebException or CommunicationException, such as a
                  // service fault, ends ReCalculate at once with no retry and no message box.
                  App.LogError(ex);
                  return;
               }
            }

            // Reached only when every attempt threw a WebException or CommunicationException.
            if (!bCalculated)
            {
               Mouse.OverrideCursor = null;
               App.MessageBoxShow("Error: the transaction items could not be calculated!", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
               return;
            }

            // A null result from the service is reported the same way as a failed call, and
            // Calculated is not raised.
            if (Cart.TransactionCart == null)
            {
               App.MessageBoxShow("Error: the transaction items could not be calculated!", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
               return;
            }

            // The dirty flag clears only when the service reports no error text and marks the cart
            // calculated; otherwise the control stays dirty, yet Calculated is still raised below.
            if (String.IsNullOrWhiteSpace(Cart.TransactionCart.ErrorMessage) && Cart.TransactionCart.IsCalculated && IsDirty)
               IsDirty = false;

            RaiseEvent(new RoutedEventArgs(Calculated_Event));

            // Line items go to the device only for a Cayan location, with both Cayan settings on
            // and a Cayan client present on the window.
            if (Location.ProcessorType == EnumProcessorTypes.Cayan && Settings.Default.HasCayan && Settings.Default.CayanLineItems && ((PaymentWindow)App.GetTopParent(this)).cayan != null)
            {
               // The property pattern matches only when Cart, its TransactionCart and the
               // PreviousTransactions array are all non-null.
               if (Cart is { TransactionCart.PreviousTransactions: not null })
               {
                  //start order, clear order and recalculate...
                  if (!bOrderStarted)
                  {
                     ((PaymentWindow)App.GetTopParent(this)).cayanOrderTax = 0;
                     ((PaymentWindow)App.GetTopParent(this)).cayanOrderTotal = 0;
                     ((PaymentWindow)App.GetTopParent(this)).cayan.SendLineItemStartOrderRequest();
                     // Fixed half-second pauses after the start-order and delete-all requests;
                     // when called from Loaded they block the UI thread for that time.
                     Thread.Sleep(500);
                     // The clear request carries zero tax and total, matching the running totals
                     // just reset on the window.
                     var req = new Velsatro.Financial.Processing.Cayan.LineItem.DeleteAll.Request.Required
                     {
                        OrderTax = 0,
                        OrderTotal = 0
                     };
                     ((PaymentWindow)App.GetTopParent(this)).cayan.SendLineItemDeleteAll(req);
                     Thread.Sleep(500);

                     ((PaymentWindow)App.GetTopParent(this)).cayanItem = 1;
                     ((PaymentWindow)App.GetTopParent(this)).cayanOrderStarted = bOrderStarted = true;
                  }

                  // Each previous transaction becomes one SKU line item. The window's running tax
                  // and total accumulate, so each request carries the order totals so far.
                  // Example: rent 10.00, then tax 0.80 gives OrderTotal 10.00 with OrderTax 0 for
                  // the first item, then TaxAmount 0.80, OrderTax 0.80 and OrderTotal 10.80 for
                  // the second. After each item the started flag is set, so the block below
                  // appends to the same order.
                  foreach (var item in Cart.TransactionCart.PreviousTransactions)
                  {
                     var req = new Velsatro.Financial.Processing.Cayan.LineItem.Add.Request.Required();
                     // An item counts as tax when the name of its ItemType value contains "Tax";
                     // only those add to TaxAmount and the running order tax.
                     if (item.ItemType.ToString().Contains("Tax"))
                     {
                        req.TaxAmount = item.Amount;
                        ((PaymentWindow)App.GetTopParent(this)).cayanOrderTax += item.Amount;
                     }
                     else
                        req.TaxAmount = 0;

                     req.Amount = item.Amount;
                     req.Category = Enum_Category.None;
                     // The device description is cut to its first 35 characters; a null
                     // Description throws here, the outer catch logs it, and the remaining items
                     // are not sent.
                     req.Description = item.Description.Length > 35 ? item.Description.Substring(0, 35) : item.Description;
                     req.OrderTax = ((PaymentWindow)App.GetTopParent(this)).cayanOrderTax;
                     ((PaymentWindow)App.GetTopParent(this)).cayanOrderTotal += item.Amount;
                     req.OrderTotal = ((PaymentWindow)App.GetTopParent(this)).cayanOrderTotal;
                     req.Quantity = 1;
                     req.Type = Enum_Type.Sku;
                     req.TypeValue = item.AccountId.ToString();
                     // ItemID comes from the window's cayanItem counter, which is
                     // post-incremented, so ids run 1, 2, 3 across both lists and across calls
                     // until a new order in the first list resets it to 1.
                     var opt = new Velsatro.Financial.Processing.Cayan.LineItem.Add.Request.Optional();
                     // ReSharper disable once AssignNullToNotNullAttribute
                     opt.ItemID = (((PaymentWindow)App.GetTopParent(this)).cayanItem++).ToString();

                     ((PaymentWindow)App.GetTopParent(this)).cayan.SendLineItemAddItem(req, opt);

                     ((PaymentWindow)App.GetTopParent(this)).cayanOrderStarted = bOrderStarted = true;
                  }
               }

               // When the previous-transaction list was sent, bOrderStarted is already true and
               // these items append to that order. A start here does not reset cayanItem, so ids
               // continue from the window's counter.
               if (Cart is { TransactionCart.Transactions: not null })
               {
                  //start order, clear order and recalculate...
                  if (!bOrderStarted)
                  {
                     ((PaymentWindow)App.GetTopParent(this)).cayanOrderTax = 0;
                     ((PaymentWindow)App.GetTopParent(this)).cayanOrderTotal = 0;
                     ((PaymentWindow)App.GetTopParent(this)).cayan.SendLineItemStartOrderRequest();
                     Thread.Sleep(500);
                     var req = new Velsatro.Financial.Processing.Cayan.LineItem.DeleteAll.Request.Required
                     {
                        OrderTax = 0,
                        OrderTotal = 0
                     };
                     ((PaymentWindow)App.GetTopParent(this)).cayan.SendLineItemDeleteAll(req);
                     Thread.Sleep(500);

                     ((PaymentWindow)App.GetTopParent(this)).cayanOrderStarted = bOrderStarted = true;
                  }

                  // Same mapping as the previous-transaction loop; running tax and total continue
                  // from whatever that loop left on the window.
                  foreach (var item in Cart.TransactionCart.Transactions)
                  {
                     var req = new Velsatro.Financial.Processing.Cayan.LineItem.Add.Request.Required();
                     if (item.ItemType.ToString().Contains("Tax"))
                     {
                        req.TaxAmount = item.Amount;
                        ((PaymentWindow)App.GetTopParent(this)).cayanOrderTax += item.Amount;
                     }
                     else
                        req.TaxAmount = 0;

                     req.Amount = item.Amount;
                     req.Category = Enum_Category.None;
                     req.Description = item.Description.Length > 35 ? item.Description.Substring(0, 35) : item.Description;
                     req.OrderTax = ((PaymentWindow)App.GetTopParent(this)).cayanOrderTax;
                     ((PaymentWindow)App.GetTopParent(this)).cayanOrderTotal += item.Amount;
                     req.OrderTotal = ((PaymentWindow)App.GetTopParent(this)).cayanOrderTotal;
                     req.Quantity = 1;
                     req.Type = Enum_Type.Sku;
                     req.TypeValue = item.AccountId.ToString();
                     var opt = new Velsatro.Financial.Processing.Cayan.LineItem.Add.Request.Optional();
                     // ReSharper disable once AssignNullToNotNullAttribute
                     opt.ItemID = (((PaymentWindow)App.GetTopParent(this)).cayanItem++).ToString();

                     ((PaymentWindow)App.GetTopParent(this)).cayan.SendLineItemAddItem(req, opt);
                  }
               }
            }

            // Cleared only on this normal path and in the outer catch.
            Mouse.OverrideCursor = null;
         }
         catch (Exception ex)
         {
            Mouse.OverrideCursor = null;
            App.LogError(ex);
         }
      }

      /// <summary>
      /// Predicate for FirstOrDefault in buttonAddProduct_Click; it compares each product with ==
      /// against _matchProduct.
      /// </summary>
      private static bool MatchProduct(_Products p)
      {
         try
         {
            return p == _matchProduct;
         }
         catch (Exception ex)
         {
            App.LogError(ex);
            return false;
         }
      }

      /// <summary>
      /// The product comes from the clicked button's Tag. A product already in the contract returns
      /// early without changing anything or marking the control dirty. A new one is appended with
      /// Quantity 1, and the array is rebuilt from the collection. A null AssociatedProducts array
      /// yields a new one-item array. A Tag that is not a _Products still marks the control dirty.
      /// </summary>
      private void buttonAddProduct_Click(object sender, RoutedEventArgs e)
      {
         try
         {
            var p = ((Button)sender).Tag as _Products;
            if (p != null)
            {
               var l = new Collection<_Products>();
               if (Cart.TransactionCart.Contract.AssociatedProducts != null)
               {
                  foreach (var i in Cart.TransactionCart.Contract.AssociatedProducts)
                     l.Add(i);

                  _matchProduct = p;
                  if (l.FirstOrDefault(MatchProduct) != null)
                     return;
               }
               // Sets Quantity on the same object taken from the button's Tag, so that object
               // changes wherever else it is displayed.
               p.Quantity = 1;
               l.Add(p);
               Cart.TransactionCart.Contract.AssociatedProducts = l.ToArray();
            }
            IsDirty = true;
         }
         catch (Exception ex)
         {
            App.LogError(ex);
         }
      }

      /// <summary>
      /// Collection.Remove drops the first equal entry and does nothing if the product is absent,
      /// yet the control is still marked dirty. A null AssociatedProducts array makes Length throw;
      /// the catch logs it and IsDirty stays unchanged.
      /// </summary>
      private void buttonRemoveProduct_Click(object sender, RoutedEventArgs e)
      {
         try
         {
            var p = ((Button)sender).Tag as _Products;
            if (p != null)
            {
               var l = new Collection<_Products>();
               if (Cart.TransactionCart.Contract.AssociatedProducts.Length > 0)
               {
                  foreach (var i in Cart.TransactionCart.Contract.AssociatedProducts)
                     l.Add(i);

                  l.Remove(p);
                  Cart.TransactionCart.Contract.AssociatedProducts = l.ToArray();
               }
            }
            IsDirty = true;
         }
         catch (Exception ex)
         {
            App.LogError(ex);
         }
      }

      /// <summary>
      /// Accepts only Deposit products that are neither move-in-only nor merchandise; a null or
      /// non-_Products item falls through to false. The Discount, Fee and Service filters below use
      /// the same shape.
      /// </summary>
      private void CollectionViewSource_DepositsProductFilter(object sender, FilterEventArgs e)
      {
         try
         {
            var p = e.Item as _Products;
            var b = false;
            if (p is { MoveInOnly: false, ForMerchandise: false, Type: EnumProductTypes.Deposit })
               b = true;

            e.Accepted = b;
         }
         catch (Exception ex)
         {
            App.LogError(ex);
            e.Accepted = false;
         }
      }

      private void CollectionViewSource_DiscountProductFilter(object sender, FilterEventArgs e)
      {
         try
         {
            var p = e.Item as _Products;
            var b = false;
            if (p is { MoveInOnly: false, ForMerchandise: false, Type: EnumProductTypes.Discount })
               b = true;

            e.Accepted = b;
         }
         catch (Exception ex)
         {
            App.LogError(ex);
            e.Accepted = false;
         }
      }

      private void CollectionViewSource_FeesProductFilter(object sender, FilterEventArgs e)
      {
         try
         {
            var p = e.Item as _Products;
            var b = false;
            if (p is { MoveInOnly: false, ForMerchandise: false, Type: EnumProductTypes.Fee })
               b = true;

            e.Accepted = b;
         }
         catch (Exception ex)
         {
            App.LogError(ex);
            e.Accepted = false;
         }
      }

      /// <summary>
      /// Hides rate-change products. A null item or one that is not a _Products throws in the cast
      /// and ends up rejected by the catch.
      /// </summary>
      private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
      {
         try
         {
            // ReSharper disable once PossibleNullReferenceException
            e.Accepted = !(((_Products)e.Item).Type == EnumProductTypes.RateChange);
         }
         catch (Exception ex)
         {
            App.LogError(ex);
            e.Accepted = false;
         }
      }

      private void CollectionViewSource_ServiceProductFilter(object sender, FilterEventArgs e)
      {
         try
         {
            var p = e.Item as _Products;
            var b = false;
            if (p is { MoveInOnly: false, ForMerchandise: false, Type: EnumProductTypes.Service })
               b = true;

            e.Accepted = b;
         }
         catch (Exception ex)
         {
            App.LogError(ex);
            e.Accepted = false;
         }
      }

      /// <summary>
      /// Only marks the control dirty; pricing waits for the next ReCalculate.
      /// </summary>
      private void DoubleEditBox_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<double?> e)
      {
         try
         {
            IsDirty = true;//everytime there is a changed value, make it dirty...
         }
         catch (Exception ex)
         {
            App.LogError(ex);
         }
      }

      private void Int32EditBox_ValueChanged(Object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<Int32?> e)
      {
         try
         {
            IsDirty = true;//everytime there is a changed value, make it dirty...
         }
         catch (Exception ex)
         {
            App.LogError(ex);
         }
      }

      private void ProductTab_MouseEnter(object sender, MouseEventArgs e)
      {
      }
      private void ProductTab_MouseLeave(object sender, MouseEventArgs e)
      {
      }
      private void TabControl_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
      {
      }
      private void TabControl_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
      {
      }

      /// <summary>
      /// Service products use a variable-service or selected-service template; every other type
      /// uses a variable or remove template, depending on IsVariable. A null DataObject or a
      /// missing resource key throws, and TemplateToUse is left unset.
      /// </summary>
      private void TemplateRequestedOnProductList(object sender, TemplateRequestedEventArgs e)
      {
         try
         {
            var p = e.DataObject as _Products;
            if (p.Type == EnumProductTypes.Service)
            {
               e.TemplateToUse = p.IsVariable ? FindResource("productTemplateVariableService") as DataTemplate : FindResource("SelectedServiceTemplate") as DataTemplate;
            }
            else
               e.TemplateToUse = p.IsVariable ? FindResource("productTemplateVariable") as DataTemplate : FindResource("productTemplateRemove") as DataTemplate;
         }
         catch (Exception ex)
         {
            App.LogError(ex);
         }
      }

      /// <summary>
      /// Marks the control dirty and nothing more; the new total comes from the next ReCalculate.
      /// </summary>
      private void transControl_Recalculate(Object sender, RoutedEventArgs e)
      {
         try
         {
            IsDirty = true;//since a discount code was entered, need to make control dirty to recalculate total...
         }
         catch (Exception ex)
         {
            App.LogError(ex);
         }
      }

      private void UserControl_Loaded(Object sender, RoutedEventArgs e)
      {
         try
         {
            // WPF will run the Loaded event even in design mode which can cause issues, so manually return if in design mode
            if (DesignerProperties.GetIsInDesignMode(this))
               return;

            // Added on every load and removed in UserControl_Unloaded, so repeated loads do not
            // stack handlers.
            listSelectedProducts.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnProductList));

            //if first load, default amount to what is set in control....
            if (bFirstLoad)
            {
               bFirstLoad = false;

               // Defaults: an inactive contract gets 0 payments, an active one with Balance <= 0
               // gets 1, and an active one with a positive balance gets 0. Example: active with
               // Balance 0 gives 1 payment.
               if (!ContractIsActive)
               {
                  nbrPayments.Value = 0;
               }
               else if (Balance <= 0)
               {
                  nbrPayments.Value = 1;
               }
               else
               {
                  nbrPayments.Value = 0;
               }

               // Passing the window's started flag means the first calculation opens a new Cayan
               // order only when none is open yet.
               ReCalculate(((PaymentWindow)App.GetTopParent(this)).cayanOrderStarted);
            }
         }
         catch (Exception ex)
         {
            App.LogError(ex);
         }
      }

      private void UserControl_Unloaded(Object sender, RoutedEventArgs e)
      {
         try
         {
            // A new delegate for the same instance method compares equal to the one added on load,
            // so this removes that handler.
            listSelectedProducts.RemoveHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnProductList));
         }
         catch (Exception ex)
         {
            App.LogError(ex);
         }
      }
   }
}
