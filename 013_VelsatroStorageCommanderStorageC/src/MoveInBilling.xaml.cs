/*
 * Holds one unit's move-in cart in MoveIn and edits its contract: billing plan, rate, size,
 * prorating, number of payments and added products. Each edit sets IsDirty, whose setter raises
 * the bubbling IsDirtyChanged event on every assignment. ReCalculate copies these choices into the
 * cart, adds the insurance picked on the owning MoveInWindow, sends the cart to the server for
 * pricing with retries, replaces MoveIn.TransactionCart with the reply and raises Calculated. Rate
 * mirrors the contract's rate field for the selected plan's period: GetRateFromContract reads that
 * field and ReCalculate writes it back.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    /// <summary>
    /// Billing details of one unit on the move-in window: one instance per selected unit, each in
    /// its own tab, each pricing its own cart with the server (engine mode MoveIn).
    /// </summary>
    public partial class MoveInBilling : UserControl
    {
        public static DependencyProperty BillPlansProperty = DependencyProperty.Register("BillPlans", typeof(ESTServices._BillingPlan[]), typeof(MoveInBilling));
        public static DependencyProperty CategoriesProperty = DependencyProperty.Register("Categories", typeof(ESTServices._DescriptionListItem[]), typeof(MoveInBilling));
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(MoveInBilling));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(MoveInBilling));
        public static DependencyProperty MoveInProperty = DependencyProperty.Register("MoveIn", typeof(ESTServices._CartContainer), typeof(MoveInBilling));
        public static DependencyProperty ProductsProperty = DependencyProperty.Register("Products", typeof(ESTServices._Products[]), typeof(MoveInBilling));
        public static DependencyProperty RateProperty = DependencyProperty.Register("Rate", typeof(decimal), typeof(MoveInBilling), new PropertyMetadata());
        public static DependencyProperty ReasonsProperty = DependencyProperty.Register("Reasons", typeof(ESTServices._DescriptionListItem[]), typeof(MoveInBilling));
        public static DependencyProperty SelectedProductsProperty = DependencyProperty.Register("SelectedProducts", typeof(ESTServices._Products[]), typeof(MoveInBilling));
        public static DependencyProperty SizesProperty = DependencyProperty.Register("Sizes", typeof(ESTServices._Size[]), typeof(MoveInBilling));
        public static DependencyProperty SourcesProperty = DependencyProperty.Register("Sources", typeof(ESTServices._DescriptionListItem[]), typeof(MoveInBilling));
        /// <summary>
        /// Bubbling, so the owning window can handle Calculated for every billing tab in one place.
        /// </summary>
        public static RoutedEvent Calculated_Event = EventManager.RegisterRoutedEvent("Calculated", RoutingStrategy.Bubble, typeof(Calculated_EventHandler), typeof(MoveInBilling));
        public static RoutedEvent IsDirtyChanged_Event = EventManager.RegisterRoutedEvent("IsDirtyChanged", RoutingStrategy.Bubble, typeof(IsDirtyChanged_EventHandler), typeof(MoveInBilling));

        /// <summary>
        /// Static, so it is shared by every instance; buttonAddProduct sets it just before the
        /// duplicate search that MatchProduct performs.
        /// </summary>
        private static ESTServices._Products _matchProduct;
        /// <summary>
        /// True until Loaded has taken a rate from the contract; it keeps later Loaded events from
        /// overwriting a rate typed here.
        /// </summary>
        private bool IsRateEmpty;

        /// <summary>
        /// Set when the unit's size was changed here; the move-in window then saves the unit
        /// (UpdateUnit) before the move-in is processed.
        /// </summary>
        public bool IsUnitUpdated;

        public MoveInBilling()
        {
            this.InitializeComponent();
            // A new panel starts unpriced, so its cart is sent as not yet calculated.
            this.IsDirty = true;
            this.IsRateEmpty = true;
            // An empty array rather than null, so buttonAddProduct can read Length and
            // buttonRemoveProduct can copy the array.
            this.SelectedProducts = new ESTServices._Products[0];
            // Lets each row of the selected-products list choose its own template (see
            // TemplateRequestedOnProductList).
            this.listSelectedProducts.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(this.TemplateRequestedOnProductList));
        }

        public event Calculated_EventHandler Calculated
        {
            add
            {
                this.AddHandler(Calculated_Event, value);
            }
            remove
            {
                this.RemoveHandler(Calculated_Event, value);
            }
        }

        public event IsDirtyChanged_EventHandler IsDirtyChanged
        {
            add
            {
                this.AddHandler(IsDirtyChanged_Event, value);
            }
            remove
            {
                this.RemoveHandler(IsDirtyChanged_Event, value);
            }
        }

        /// <summary>
        /// Loads Rate from the contract field that matches the selected plan's period; false when
        /// no plan is selected.
        /// </summary>
        public bool GetRateFromContract()
        {
            ESTServices._BillingPlan selectedItem = this.comboBillingPlan.SelectedItem as ESTServices._BillingPlan;
            // Any period outside the four below leaves Rate unchanged but still returns true.
            if (selectedItem != null)
            {
                switch (selectedItem.BillingPeriod)
                {
                    case ESTServices.EnumBillingPeriodTypes.Hourly:
                        this.Rate = this.MoveIn.TransactionCart.Contract.HourlyRate;
                        break;

                    case ESTServices.EnumBillingPeriodTypes.Daily:
                        this.Rate = this.MoveIn.TransactionCart.Contract.DailyRate;
                        break;

                    case ESTServices.EnumBillingPeriodTypes.Weekly:
                        this.Rate = this.MoveIn.TransactionCart.Contract.WeeklyRate;
                        break;

                    case ESTServices.EnumBillingPeriodTypes.Monthly:
                        this.Rate = this.MoveIn.TransactionCart.Contract.MonthlyRate;
                        break;
                }
                return true;
            }
            return false;
        }

        private static bool MatchProduct(ESTServices._Products p)
        {
            try
            {
                // Compares with == against the product buttonAddProduct put in _matchProduct; any
                // exception counts as no match.
                return (p == MoveInBilling._matchProduct);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Prices this unit's move-in with the server (CalculateCostOfTransactionCart) and raises
        /// Calculated when a cart comes back.
        /// </summary>
        public void ReCalculate()
        {
            try
            {
                // With no plan selected, the first plan is taken; setting SelectedIndex also runs
                // comboBillingPlan_SelectionChanged, which reloads Rate from the contract. With no
                // plans at all, focus moves to the combo and nothing is priced.
                if (this.comboBillingPlan.SelectedItem == null)
                {
                    if (this.comboBillingPlan.Items.Count > 0)
                    {
                        this.comboBillingPlan.SelectedIndex = 0;
                    }
                    else
                    {
                        this.comboBillingPlan.Focus();
                        return;
                    }
                }
                this.MoveIn.TransactionCart.EngineMode = ESTServices.EnumTransactionEngineMode.MoveIn;
                this.MoveIn.TransactionCart.Contract.BillingPlanId = ((ESTServices._BillingPlan) this.comboBillingPlan.SelectedItem).BillingPlanId;
                this.MoveIn.TransactionCart.Contract.BillingPlan = (ESTServices._BillingPlan) this.comboBillingPlan.SelectedItem;
                // Rate goes back into the contract field for the plan's period. Only a monthly
                // plan also sets the cart's BaseRate; any other period leaves BaseRate as it was.
                switch (this.MoveIn.TransactionCart.Contract.BillingPlan.BillingPeriod)
                {
                    case ESTServices.EnumBillingPeriodTypes.Hourly:
                        this.MoveIn.TransactionCart.Contract.HourlyRate = this.Rate;
                        break;

                    case ESTServices.EnumBillingPeriodTypes.Daily:
                        this.MoveIn.TransactionCart.Contract.DailyRate = this.Rate;
                        break;

                    case ESTServices.EnumBillingPeriodTypes.Weekly:
                        this.MoveIn.TransactionCart.Contract.WeeklyRate = this.Rate;
                        break;

                    case ESTServices.EnumBillingPeriodTypes.Monthly:
                        this.MoveIn.TransactionCart.Contract.MonthlyRate = this.Rate;
                        this.MoveIn.TransactionCart.BaseRate = this.Rate;
                        break;
                }
                // The insurance chosen on the move-in window's Insurance tab rides along with the
                // products selected here.
                List<ESTServices._Products> list = new List<ESTServices._Products>();
                if (this.SelectedProducts != null)
                {
                    list.AddRange(this.SelectedProducts);
                }
                // GetTopParent returns null when this panel is not in a MoveInWindow, and then no
                // insurance is added.
                MoveInWindow window = this.GetTopParent() as MoveInWindow;
                if (window != null && window.selectedInsuranceItem != null)
                {
                    list.Add(window.selectedInsuranceItem);
                }
                this.MoveIn.TransactionCart.Contract.AssociatedProducts = list.ToArray();
                this.MoveIn.TransactionCart.LocationId = this.Location.LocationId;
                this.MoveIn.TransactionCart.Location = this.Location;
                // Tells the server whether this cart is already priced: a clean panel sends true
                // and a dirty one sends false.
                this.MoveIn.TransactionCart.IsCalculated = !this.IsDirty;
                // Fewer than two payments, or an empty box, is sent as one period. For example,
                // empty gives 1, 0 gives 1 and 3 gives 3.
                this.MoveIn.TransactionCart.Periods = (this.nbrPayments.Value.HasValue && this.nbrPayments.Value.Value > 1) ? this.nbrPayments.Value.Value : 1;
                // Network and communication errors are retried up to App.RetryNumberOfAttempts
                // times, waiting App.RetryWaitBetweenAttempts before each retry. Any other
                // exception is logged and ends the calculation without raising Calculated. When
                // every attempt fails on network errors, the cart is left as it was sent.
                for (int i = 1; i <= App.RetryNumberOfAttempts; i++)
                {
                    try
                    {
                        if (i > 1)
                        {
                            System.Threading.Thread.Sleep(App.RetryWaitBetweenAttempts);
                        }
                        // The server returns a whole new cart, which replaces the one held in
                        // MoveIn.
                        this.MoveIn.TransactionCart = App.estClient.CalculateCostOfTransactionCart(this.MoveIn.TransactionCart, App.RegistrationAuthorization);
                        break;
                    }
                    catch (System.Net.WebException)
                    {
                    }
                    catch (System.ServiceModel.CommunicationException)
                    {
                    }
                    catch (Exception exception)
                    {
                        App.LogError(exception);
                        return;
                    }
                }
                if (this.MoveIn.TransactionCart == null)
                {
                    App.MessageBoxShow("Error: the transaction items could not be calculated!", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // The server gave a reason for not pricing the cart, and that reason is logged.
                if (!this.MoveIn.TransactionCart.IsCalculated && !string.IsNullOrEmpty(this.MoveIn.TransactionCart.ErrorMessage))
                {
                    App.LogError(this.MoveIn.TransactionCart.ErrorMessage, true);
                }
                // Assigned only on a change, because the setter raises IsDirtyChanged even when
                // the value stays the same.
                if (this.IsDirty != !this.MoveIn.TransactionCart.IsCalculated)
                {
                    this.IsDirty = !this.MoveIn.TransactionCart.IsCalculated;
                }
                // Raised whether or not the server priced the cart; handlers can check IsDirty to
                // tell the two apart.
                this.RaiseEvent(new RoutedEventArgs(Calculated_Event));
            }
            catch (Exception exception)
            {
                App.LogError(exception);
            }
        }

        private void buttonAddProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ESTServices._Products selectedItem = this.listProducts.SelectedItem as ESTServices._Products;
                if (selectedItem == null)
                {
                    return;
                }
                List<ESTServices._Products> list = new List<ESTServices._Products>();
                // The duplicate check runs only when something is already selected. Choosing a
                // product that is already in the list does nothing.
                if (this.SelectedProducts.Length > 0)
                {
                    list.AddRange(this.SelectedProducts);
                    MoveInBilling._matchProduct = selectedItem;
                    if (list.Find(new Predicate<ESTServices._Products>(MoveInBilling.MatchProduct)) != null)
                    {
                        return;
                    }
                }
                // Sets the quantity on the product object taken from the list. A new array is then
                // assigned so that bindings to SelectedProducts are updated.
                selectedItem.Quantity = 1M;
                this.IsDirty = true;
                list.Add(selectedItem);
                this.SelectedProducts = list.ToArray();
            }
            catch (Exception exception)
            {
                App.LogError(exception);
            }
        }

        private void buttonCalculate_Click(object sender, RoutedEventArgs e)
        {
            this.ReCalculate();
        }

        /// <summary>
        /// Removes the product of the row whose Remove button was clicked.
        /// </summary>
        private void buttonRemoveProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<ESTServices._Products> list = new List<ESTServices._Products>(this.SelectedProducts);
                // Each row's DataContext is its product. List.Remove drops the first matching
                // entry, or nothing if there is no match, but the panel is still marked dirty.
                list.Remove(((FrameworkElement) sender).DataContext as ESTServices._Products);
                this.IsDirty = true;
                this.SelectedProducts = list.ToArray();
            }
            catch (Exception exception)
            {
                App.LogError(exception);
            }
        }

        /// <summary>
        /// Only deposits, fees and services can be added on this panel; insurance comes from the
        /// Insurance tab and merchandise from the Merchandise tab.
        /// </summary>
        private void CollectionViewSource_ProductFilter(object sender, FilterEventArgs e)
        {
            try
            {
                ESTServices._Products product = e.Item as ESTServices._Products;
                // A null item throws NullReferenceException here; the catch below logs it and
                // leaves the item out.
                switch (product.Type)
                {
                    case ESTServices.EnumProductTypes.Deposit:
                    case ESTServices.EnumProductTypes.Fee:
                    case ESTServices.EnumProductTypes.Service:
                        e.Accepted = true;
                        break;

                    default:
                        e.Accepted = false;
                        break;
                }
            }
            catch (Exception exception)
            {
                App.LogError(exception);
                e.Accepted = false;
            }
        }

        private void TemplateRequestedOnProductList(object sender, TemplateRequestedEventArgs e)
        {
            // Service rows use SelectedServiceTemplate; deposit and fee rows use
            // productTemplateRemove.
            if ((e.DataObject as ESTServices._Products).Type == ESTServices.EnumProductTypes.Service)
            {
                e.TemplateToUse = base.FindResource("SelectedServiceTemplate") as DataTemplate;
            }
            else
            {
                e.TemplateToUse = base.FindResource("productTemplateRemove") as DataTemplate;
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Skipped in the designer, where there is no MoveIn cart to read.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // Loaded fires each time the control enters the visual tree, for example on a tab
                // switch. Rate is read from the contract only until one read succeeds.
                if (this.IsRateEmpty && this.GetRateFromContract())
                {
                    this.IsRateEmpty = false;
                }
                // The check box shows the inverse of the cart's ChargeProrate, so a checked box
                // means no prorated charge.
                this.checkDontProrate.IsChecked = !this.MoveIn.TransactionCart.ChargeProrate;
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// A new size changes the unit itself: the unit takes the size and its standard rates,
        /// and the move-in window saves the unit before processing.
        /// </summary>
        private void comboSizes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ESTServices._Size size = this.comboSizes.SelectedItem as ESTServices._Size;
            ESTServices._Contract contract = this.MoveIn.TransactionCart.Contract;
            // Nothing changes when no size is chosen, the contract has no unit, or the size is the
            // unit's current one. Re-selecting the current size therefore keeps any rates already
            // set.
            if (size == null || contract.Unit == null || contract.Unit.SizeId == size.SizeId)
            {
                return;
            }
            contract.Unit.SizeId = size.SizeId;
            contract.Unit.Size = size;
            // For example, moving from size A to size B copies all four of B's standard rates into
            // the contract. GetRateFromContract then shows the one that matches the selected
            // plan's period.
            contract.MonthlyRate = size.StandardMonthlyRate;
            contract.DailyRate = size.StandardDailyRate;
            contract.HourlyRate = size.StandardHourlyRate;
            contract.WeeklyRate = size.StandardWeeklyRate;
            this.GetRateFromContract();
            this.IsUnitUpdated = true;
            this.IsDirty = true;
        }

        private void checkDontProrate_Click(object sender, RoutedEventArgs e)
        {
            // Kept as the inverse of the check box, matching how Loaded fills it.
            this.MoveIn.TransactionCart.ChargeProrate = !this.checkDontProrate.IsChecked.GetValueOrDefault();
            this.IsDirty = true;
        }

        private Window GetTopParent()
        {
            // Returns null when the control is not hosted in a window.
            return Window.GetWindow(this);
        }

        private void DateTimeEditBox_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<DateTime?> e)
        {
            // Any edit in a bound edit box makes the current price out of date.
            this.IsDirty = true;
        }

        private void DoubleEditBox_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<double?> e)
        {
            this.IsDirty = true;
        }

        private void Int32EditBox_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<int?> e)
        {
            this.IsDirty = true;
        }

        private void SourceUpdated(object sender, DataTransferEventArgs e)
        {
            this.IsDirty = true;
        }

        private void comboBillingPlan_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.IsDirty = true;
            // A new plan overwrites a typed Rate with the contract's rate for that plan's period.
            this.GetRateFromContract();
        }

        public ESTServices._BillingPlan[] BillPlans
        {
            get { return (ESTServices._BillingPlan[]) base.GetValue(BillPlansProperty); }
            set { base.SetValue(BillPlansProperty, value); }
        }

        public ESTServices._DescriptionListItem[] Categories
        {
            get { return (ESTServices._DescriptionListItem[]) base.GetValue(CategoriesProperty); }
            set { base.SetValue(CategoriesProperty, value); }
        }

        public bool IsDirty
        {
            get
            {
                return (bool) base.GetValue(IsDirtyProperty);
            }
            set
            {
                base.SetValue(IsDirtyProperty, value);
                // Raised on every assignment, even when the value does not change.
                base.RaiseEvent(new RoutedEventArgs(IsDirtyChanged_Event));
            }
        }

        public ESTServices._Location Location
        {
            get { return (ESTServices._Location) base.GetValue(LocationProperty); }
            set { base.SetValue(LocationProperty, value); }
        }

        public ESTServices._CartContainer MoveIn
        {
            get { return (ESTServices._CartContainer) base.GetValue(MoveInProperty); }
            set { base.SetValue(MoveInProperty, value); }
        }

        public ESTServices._Products[] Products
        {
            get { return (ESTServices._Products[]) base.GetValue(ProductsProperty); }
            set { base.SetValue(ProductsProperty, value); }
        }

        public decimal Rate
        {
            get { return (decimal) base.GetValue(RateProperty); }
            set { base.SetValue(RateProperty, value); }
        }

        public ESTServices._DescriptionListItem[] Reasons
        {
            get { return (ESTServices._DescriptionListItem[]) base.GetValue(ReasonsProperty); }
            set { base.SetValue(ReasonsProperty, value); }
        }

        public ESTServices._Products[] SelectedProducts
        {
            get { return (ESTServices._Products[]) base.GetValue(SelectedProductsProperty); }
            set { base.SetValue(SelectedProductsProperty, value); }
        }

        public ESTServices._Size[] Sizes
        {
            get { return (ESTServices._Size[]) base.GetValue(SizesProperty); }
            set { base.SetValue(SizesProperty, value); }
        }

        public ESTServices._DescriptionListItem[] Sources
        {
            get { return (ESTServices._DescriptionListItem[]) base.GetValue(SourcesProperty); }
            set { base.SetValue(SourcesProperty, value); }
        }

        public delegate void Calculated_EventHandler(object sender, RoutedEventArgs e);
        public delegate void IsDirtyChanged_EventHandler(object sender, RoutedEventArgs e);
    }
}
