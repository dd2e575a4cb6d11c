/*
 * Lets the user record an existing tenant's billing state on the cart's contract: billing plan and
 * rate, pay-on day, move-in date, associated products, opening balance items, late step and gate
 * access. The bound properties are filled by the hosting code, and UserControl_Loaded builds the
 * ProductsAndBilling charge list and picks a default plan. Most handlers then write straight into
 * Cart.TransactionCart.Contract or replace the BalanceItems array. Balance and product dates are
 * derived from the pay-on day, relative to today, so changing the pay day or move-in date re-dates
 * existing items. Delinquency, overlock and gate-access fields are recomputed from the balance
 * total and the chosen late step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using QuaneniaSoftware.Windows;
using QuaneniaSoftware.Windows.Controls.Editors;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    /// <summary>
    /// Interaction logic for SetupExistingBilling.xaml
    /// </summary>
    public partial class SetupExistingBilling : UserControl {
        #region Properties
        /// <summary>
        /// The dependency properties are registered without default metadata, so the
        /// reference-typed ones start as null, IsDirty as false, Rate as zero and PTDate as the
        /// default DateTime until the host or the constructor sets them.
        /// </summary>
        public InitialBalanceItem[] BalanceItems {
            get { return (InitialBalanceItem[])GetValue(BalanceItemsProperty); }
            set { SetValue(BalanceItemsProperty, value); }
        }
        public static DependencyProperty BalanceItemsProperty = DependencyProperty.Register("BalanceItems", typeof(InitialBalanceItem[]), typeof(SetupExistingBilling));

        public _BillingPlan[] BillPlans {
            get { return (_BillingPlan[])GetValue(BillPlansProperty); }
            set { SetValue(BillPlansProperty, value); }
        }
        public static DependencyProperty BillPlansProperty = DependencyProperty.Register("BillPlans", typeof(_BillingPlan[]), typeof(SetupExistingBilling));

        public _CartContainer Cart {
            get { return (_CartContainer)GetValue(CartProperty); }
            set { SetValue(CartProperty, value); }
        }
        public static DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(_CartContainer), typeof(SetupExistingBilling));

        public _DescriptionListItem[] Categories {
            get { return (_DescriptionListItem[])GetValue(CategoriesProperty); }
            set { SetValue(CategoriesProperty, value); }
        }
        public static DependencyProperty CategoriesProperty = DependencyProperty.Register("Categories", typeof(_DescriptionListItem[]), typeof(SetupExistingBilling));

        public bool IsDirty {
            get { return (bool)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(SetupExistingBilling));

        public _LateStep[] LateSteps {
            get { return (_LateStep[])GetValue(LateStepsProperty); }
            set { SetValue(LateStepsProperty, value); }
        }
        public static DependencyProperty LateStepsProperty = DependencyProperty.Register("LateSteps", typeof(_LateStep[]), typeof(SetupExistingBilling));

        public _Location Location {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(SetupExistingBilling));

        public _Products[] Products {
            get { return (_Products[])GetValue(ProductsProperty); }
            set { SetValue(ProductsProperty, value); }
        }
        public static DependencyProperty ProductsProperty = DependencyProperty.Register("Products", typeof(_Products[]), typeof(SetupExistingBilling));

        public List<ChargeItem> ProductsAndBilling {
            get { return (List<ChargeItem>)GetValue(ProductsAndBillingProperty); }
            set { SetValue(ProductsAndBillingProperty, value); }
        }
        public static DependencyProperty ProductsAndBillingProperty = DependencyProperty.Register("ProductsAndBilling", typeof(List<ChargeItem>), typeof(SetupExistingBilling));

        public DateTime PTDate {
            get { return (DateTime)GetValue(PTDateProperty); }
            set { SetValue(PTDateProperty, value); }
        }
        public static DependencyProperty PTDateProperty = DependencyProperty.Register("PTDate", typeof(DateTime), typeof(SetupExistingBilling));
        
        public decimal Rate {
            get { return (decimal)GetValue(RateProperty); }
            set { SetValue(RateProperty, value); }
        }
        public static DependencyProperty RateProperty = DependencyProperty.Register("Rate", typeof(decimal), typeof(SetupExistingBilling));

        public _DescriptionListItem[] Reasons {
            get { return (_DescriptionListItem[])GetValue(ReasonsProperty); }
            set { SetValue(ReasonsProperty, value); }
        }
        public static DependencyProperty ReasonsProperty = DependencyProperty.Register("Reasons", typeof(_DescriptionListItem[]), typeof(SetupExistingBilling));

        public _Size[] Sizes {
            get { return (_Size[])GetValue(SizesProperty); }
            set { SetValue(SizesProperty, value); }
        }
        public static DependencyProperty SizesProperty = DependencyProperty.Register("Sizes", typeof(_Size[]), typeof(SetupExistingBilling));

        public _DescriptionListItem[] Sources {
            get { return (_DescriptionListItem[])GetValue(SourcesProperty); }
            set { SetValue(SourcesProperty, value); }
        }
        public static DependencyProperty SourcesProperty = DependencyProperty.Register("Sources", typeof(_DescriptionListItem[]), typeof(SetupExistingBilling));

        public _Tax[] TaxItems {
            get { return (_Tax[])GetValue(TaxItemsProperty); }
            set { SetValue(TaxItemsProperty, value); }
        }
        public static DependencyProperty TaxItemsProperty = DependencyProperty.Register("TaxItems", typeof(_Tax[]), typeof(SetupExistingBilling));
        #endregion

        /// <summary>
        /// IsDirty starts true and the control stays dirty, since no code here clears it.
        /// ProductsAndBilling gets its own list per instance so UserControl_Loaded can Clear and
        /// refill it.
        /// </summary>
        public SetupExistingBilling() {
            InitializeComponent();
            IsDirty = true;
            ProductsAndBilling = new List<ChargeItem>();

            // Product rows in listSelectedProducts get their template from
            // TemplateRequestedOnProductList instead of a fixed ItemTemplate.
            listSelectedProducts.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnProductList));
        }

        /// <summary>
        /// Copies the contract rate that matches the selected plan's billing period into Rate.
        /// Returns true whenever a plan is selected, even if its period is none of the four
        /// handled, in which case Rate is left unchanged. Returns false with no plan selected. Cart
        /// and its contract must already be set.
        /// </summary>
        public bool GetRateFromContract() {
            var itemBillingPlan = comboBillingPlan.SelectedItem as _BillingPlan;
            
            if (itemBillingPlan != null) {
                switch (itemBillingPlan.BillingPeriod) {
                    case EnumBillingPeriodTypes.Daily: {
                            Rate = Cart.TransactionCart.Contract.DailyRate;
                        } break;
                    case EnumBillingPeriodTypes.Hourly: {
                            Rate = Cart.TransactionCart.Contract.HourlyRate;
                        } break;
                    case EnumBillingPeriodTypes.Monthly: {
                            Rate = Cart.TransactionCart.Contract.MonthlyRate;
                        } break;
                    case EnumBillingPeriodTypes.Weekly: {
                            Rate = Cart.TransactionCart.Contract.WeeklyRate;
                        } break;
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// List.Find takes only a predicate, so the product being searched for is handed to
        /// MatchProduct through this static field. buttonAddProduct_Click sets it just before
        /// calling Find, and the field is shared by every instance of the control.
        /// </summary>
        private static _Products _matchProduct;
        static bool MatchProduct(_Products p) {
            try {
                return p == _matchProduct;
            }
            catch { return false; }
        }

        #region Events
        /// <summary>
        /// Opens the gate-access dialog on the contract's current access settings. The four access
        /// fields are copied back only when the dialog returns true. GetValueOrDefault turns a null
        /// result into false, so cancelling leaves the contract as it was.
        /// </summary>
        private void buttonAccessControl_Click(object sender, RoutedEventArgs e) {
            var gateAccessDetails = new GateAccessDetailsWindow() {
                Owner = App.GetTopParent(this),
                AccessCode = Cart.TransactionCart.Contract.AccessCode,
                TimeZone = Cart.TransactionCart.Contract.TimeZone,
                KeypadZone = Cart.TransactionCart.Contract.KeypadZone,
                DenyGateAccess = Cart.TransactionCart.Contract.DenyGateAccess,
                LocationId = Location.LocationId,
                EntityId = Cart.TransactionCart.Contract.EntityId
            };

            if (gateAccessDetails.ShowDialog().GetValueOrDefault()) {
                Cart.TransactionCart.Contract.AccessCode = gateAccessDetails.AccessCode;
                Cart.TransactionCart.Contract.TimeZone = gateAccessDetails.TimeZone;
                Cart.TransactionCart.Contract.KeypadZone = gateAccessDetails.KeypadZone;
                Cart.TransactionCart.Contract.DenyGateAccess = gateAccessDetails.DenyGateAccess;

            }
        }

        /// <summary>
        /// Adds a zero-amount balance item for the contract's billing plan, dated on the pay-on
        /// day. The BalanceItems array is rebuilt and replaced rather than modified in place.
        /// </summary>
        private void buttonAddBalanceItem_Click(object sender, RoutedEventArgs e) {
            var items = new List<InitialBalanceItem>();
            if (BalanceItems != null) {
                items.AddRange(BalanceItems);
            }

            var newItem = new InitialBalanceItem {
                Amount = 0.0M
            };

            // A pay day later than today's day has not arrived yet this month, so the item posts
            // in the previous month, clamped to that month's length. Example: today is the 10th,
            // pay day is 31 and the previous month has 30 days, so the post date is the 30th of
            // the previous month. An equal or earlier pay day posts in the current month. The
            // editor must hold a value, since Value.Value is read in both branches.
            if (editPayOnDay.Value > DateTime.Today.Day) {
                newItem.DatePost = DateTime.SpecifyKind(new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, (editPayOnDay.Value.Value <= DateTime.DaysInMonth(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month) ? editPayOnDay.Value.Value : DateTime.DaysInMonth(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month))), DateTimeKind.Local);
            } else {
                newItem.DatePost = DateTime.SpecifyKind(new DateTime(DateTime.Today.Year, DateTime.Today.Month, editPayOnDay.Value.Value), DateTimeKind.Local);
            }

            // Tagging the item with the billing plan id marks it as a rent entry.
            // editPayOnDay_ValueChanged uses that tag to re-date such items.
            newItem.ChargeItemID = Cart.TransactionCart.Contract.BillingPlanId;
            items.Add(newItem);

            // Assigning a new array reference is what raises the dependency property change, so
            // bindings on BalanceItems refresh.
            BalanceItems = items.ToArray();
            listBalances.SelectedItem = newItem;
        }

        /// <summary>
        /// Adds the product on the clicked button's Tag to the contract's associated products and
        /// sets its quantity to one and its active window. A product already in the list is left as
        /// is and not added a second time.
        /// </summary>
        private void buttonAddProduct_Click(object sender, RoutedEventArgs e) {
            try {
                DateTime activeDate;
                // The rule mirrors buttonAddBalanceItem_Click, but the comparison here is strict.
                // A pay day equal to today's day therefore starts in the previous month, again
                // clamped to that month's length.
                if (editPayOnDay.Value < DateTime.Today.Day) {
                    activeDate = DateTime.SpecifyKind(new DateTime(DateTime.Today.Year, DateTime.Today.Month, editPayOnDay.Value.Value), DateTimeKind.Local);
                } else {
                    activeDate = DateTime.SpecifyKind(new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, Math.Min(editPayOnDay.Value.Value, DateTime.DaysInMonth(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month))), DateTimeKind.Local);
                }

                var prod = (sender as Button).Tag as _Products;
                if (prod != null) {
                    var listProducts = new List<_Products>();

                    // Handle if it's an "associated product"
                    if (Cart.TransactionCart.Contract.AssociatedProducts != null) {
                        listProducts.AddRange(Cart.TransactionCart.Contract.AssociatedProducts);

                        _matchProduct = prod;
                        // The whole method returns here when the product is already associated, so
                        // quantity and dates are not reset.
                        if (listProducts.Find(MatchProduct) != null) return;
                    }

                    prod.Quantity = 1.0M;
                    IsDirty = true;
                    // Recurring products that never expire run from the move-in date to
                    // DateTime.MaxValue. Expiring ones run DurationPeriods months from activeDate,
                    // ending one second early. Example: activeDate on the 15th with
                    // DurationPeriods 3 ends at 23:59:59 on the 14th three months later.
                    // Non-recurring products keep whatever dates they already have.
                    if (prod.IsRecurring && !prod.Expires) {
                        prod.ActiveStart = Cart.TransactionCart.Contract.MovedIn;
                        prod.ActiveEnd = DateTime.SpecifyKind(DateTime.MaxValue, DateTimeKind.Local);
                    } else if (prod.IsRecurring && prod.Expires) {
                        prod.ActiveStart = activeDate;
                        prod.ActiveEnd = activeDate.AddMonths(prod.DurationPeriods).AddSeconds(-1);
                    }

                    listProducts.Add(prod);
                    // The contract gets a fresh array, built from the old entries plus the new
                    // product.
                    Cart.TransactionCart.Contract.AssociatedProducts = listProducts.ToArray();
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void buttonClearLate_Click(object sender, RoutedEventArgs e) {
            // Guid.Empty is the same id as the "None" entry that UpdateBillingPlanInfo appends to
            // the late steps.
            Cart.TransactionCart.Contract.LateStepId = Guid.Empty;
        }

        /// <summary>
        /// List.Remove drops the first element equal to the button's Tag. If the Tag is not a
        /// balance item, the cast gives null and nothing is removed. A null BalanceItems makes the
        /// List constructor throw, and that exception is logged.
        /// </summary>
        private void buttonDeleteBalance_Click(object sender, RoutedEventArgs e) {
            try {
                var items = new List<InitialBalanceItem>(BalanceItems);
                items.Remove((sender as Button).Tag as InitialBalanceItem);
                BalanceItems = items.ToArray();
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Removes the tagged product from the contract's associated products by rebuilding the
        /// array. If that array is null, AddRange throws and the exception is only logged.
        /// </summary>
        private void buttonRemoveProduct_Click(object sender, RoutedEventArgs e) {
            try {
                var prod = (sender as Button).Tag as _Products;
                if (prod != null) {
                    var listProducts = new List<_Products>();
                    IsDirty = true;

                    listProducts.AddRange(Cart.TransactionCart.Contract.AssociatedProducts);
                    listProducts.Remove(prod);
                    Cart.TransactionCart.Contract.AssociatedProducts = listProducts.ToArray();
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Filters ChargeItem entries in the balance item picker by their Type string. The match is
        /// exact and case-sensitive, so any other spelling, or an item that is not a ChargeItem, is
        /// hidden.
        /// </summary>
        void CollectionViewSource_BalanceProductFilter(object sender, FilterEventArgs e) {
            try {
                bool fDisplay = false;
                var ci = e.Item as ChargeItem;

                if (ci != null) {
                    switch (ci.Type) {
                        case "Deposit":
                        case "Service":
                        case "Fee":
                        case "Tax":
                        case "Insurance":
                        case "Merchandise":
                        case "Other":
                        case "Rent":
                            fDisplay = true;
                            break;
                    }
                }
                e.Accepted = fDisplay;
            } catch (Exception ex) {
                App.LogError(ex);
                e.Accepted = false;
            }
        }

        /// <summary>
        /// Shows only discount products. An item that is not a _Products makes p null, p.Type
        /// throws, and the catch rejects it.
        /// </summary>
        void CollectionViewSource_DiscountProductFilter(object sender, FilterEventArgs e) {
            try {
                var p = e.Item as _Products;
                bool fDisplay = false;

                if (p.Type == EnumProductTypes.Discount) { fDisplay = true; }
                e.Accepted = fDisplay;
            } catch (Exception ex) {
                App.LogError(ex);
                e.Accepted = false;
            }
        }

        /// <summary>
        /// Shows deposits and fees together in the fees list. Non-product items are rejected
        /// through the catch, as in the discount filter.
        /// </summary>
        void CollectionViewSource_FeesProductFilter(object sender, FilterEventArgs e) {
            try {
                var p = e.Item as _Products;
                bool fDisplay = false;
                switch (p.Type) {
                    case EnumProductTypes.Deposit:
                    case EnumProductTypes.Fee: {
                            fDisplay = true;
                        } break;
                }
                e.Accepted = fDisplay;
            } catch (Exception ex) {
                App.LogError(ex);
                e.Accepted = false;
            }
        }

        /// <summary>
        /// Shows only service products, handled the same way as the other product filters.
        /// </summary>
        void CollectionViewSource_ServiceProductFilter(object sender, FilterEventArgs e) {
            try {
                var p = e.Item as _Products;
                bool fDisplay = false;

                if (p.Type == EnumProductTypes.Service) { fDisplay = true; }
                e.Accepted = fDisplay;
            } catch (Exception ex) {
                App.LogError(ex);
                e.Accepted = false;
            }
        }

        /// <summary>
        /// Changing the plan reloads its late steps, pay day and rate through
        /// UpdateBillingPlanInfo.
        /// </summary>
        private void comboBillingPlan_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            IsDirty = true;
            UpdateBillingPlanInfo();
        }

        /// <summary>
        /// Walks the realized row containers of listBalances to reach the comboProducts and
        /// doubleAmount controls built by each row's data template. Rows with no container, such as
        /// virtualized ones, are skipped.
        /// </summary>
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            for (int i = 0; i < listBalances.Items.Count; i++) {
                var lbi = (ListBoxItem)listBalances.ItemContainerGenerator.ContainerFromIndex(i);
                if (lbi != null) { 
                    var contentPresenter = App.FindVisualChild<ContentPresenter>(lbi);
                    if (contentPresenter != null) { 
                        var dataTemplate = contentPresenter.ContentTemplate;
                        var comboBox = (ComboBox)dataTemplate.FindName("comboProducts", contentPresenter);
                        if (comboBox.SelectedItem != null) {
                            // Only the row holding the selected balance item is repriced. Its
                            // Amount comes from the chosen charge's Amount method at the current
                            // doubleRate value.
                            if ((InitialBalanceItem)lbi.Content == (InitialBalanceItem)listBalances.SelectedItem) {
                                ((InitialBalanceItem)listBalances.Items[i]).Amount = ((ChargeItem)comboBox.SelectedItem).Amount(Convert.ToDecimal(doubleRate.Value));
                                // Non-anniversary rent posts on the plan's ProrateTo day, so the
                                // item keeps its month and year and only the day changes. Example:
                                // a post on the 20th with ProrateTo 1 moves to the 1st of the same
                                // month.
                                if (((ChargeItem)comboBox.SelectedItem).Type == "Rent" && !((ChargeItem)comboBox.SelectedItem).BillingPlan.IsAnniversary) {
                                    ((InitialBalanceItem)listBalances.Items[i]).DatePost = DateTime.SpecifyKind(new DateTime(((InitialBalanceItem)listBalances.Items[i]).DatePost.Year, ((InitialBalanceItem)listBalances.Items[i]).DatePost.Month, ((ChargeItem)comboBox.SelectedItem).BillingPlan.ProrateTo), DateTimeKind.Local);
                                }
                                // A new amount can change the balance total, so the delinquency
                                // fields are re-evaluated.
                                UpdatePastDueStatus();
                            }
                        }
                        // Focus is requested on the amount box of each realized row in turn.
                        var amountBox = (DoubleEditBox)dataTemplate.FindName("doubleAmount", contentPresenter);
                        if (amountBox != null) { 
                            amountBox.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the chosen late step onto the contract. An overlocking step always gives Overlocked
        /// delinquency. Otherwise a step that denies gate access gives DenyGateAccess, and any
        /// other step gives PastDue. DenyGateAccess on the contract copies the step's flag.
        /// </summary>
        private void comboLateStep_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            var step = comboLateStep.SelectedItem as _LateStep;
            if (step != null) {
                if (step.Overlock) {
                    comboOverlocked.SelectedValue = EnumOverlockStatus.Overlocked;
                }
                else {
                    comboOverlocked.SelectedValue = EnumOverlockStatus.NotOverlocked;
                }

                if (step.DenyGateAccess) {
                    Cart.TransactionCart.Contract.DenyGateAccess = true;
                    if (step.Overlock) {
                        comboDelinquency.SelectedValue = EnumDelinquencyTypes.Overlocked;
                    } else {
                        comboDelinquency.SelectedValue = EnumDelinquencyTypes.DenyGateAccess;
                    }
                }
                else {
                    Cart.TransactionCart.Contract.DenyGateAccess = false;
                    if (step.Overlock) {
                        comboDelinquency.SelectedValue = EnumDelinquencyTypes.Overlocked;
                    }
                    else {
                        comboDelinquency.SelectedValue = EnumDelinquencyTypes.PastDue;
                    }
                }
            }
            else {
                // With no step selected, the unit is not overlocked and gate access is allowed.
                // Delinquency becomes PastDue when the balance total is positive and Current
                // otherwise, so a zero or negative total counts as current.
                comboOverlocked.SelectedValue = EnumOverlockStatus.NotOverlocked;
                Cart.TransactionCart.Contract.DenyGateAccess = false;
                if (GetBalance() > 0.0M && comboLateStep.SelectedItem == null) {
                    comboDelinquency.SelectedValue = EnumDelinquencyTypes.PastDue;
                }
                else {
                    comboDelinquency.SelectedValue = EnumDelinquencyTypes.Current;
                }
            }
        }

        /// <summary>
        /// Balance item dates cannot be in the future. Cancelling the change keeps the old value
        /// and returns focus to the editor. The new value must be non-null, since NewValue.Value is
        /// read.
        /// </summary>
        private void DateTimeEditBox_ValueChanging(object sender, PropertyChangingRoutedEventArgs<DateTime?> e) {
            if (e.NewValue.Value > DateTime.Today) {
                App.MessageBoxShow("The date cannot be greater than today.\n\nEnter the date that this item was charged.");
                e.Cancel = true;
                (sender as DateTimeEditBox).Focus();
            }
        }

        /// <summary>
        /// Sets the contract's pay-on day from the move-in date. An anniversary plan uses the
        /// move-in day of month, other plans use ProrateTo, and a contract with no plan uses 1. It
        /// then recomputes the active windows of recurring associated products.
        /// </summary>
        private void DateTimeMoveIn_ValueChanged(object sender, PropertyChangedRoutedEventArgs<DateTime?> e) {
            if (Cart != null && Cart.TransactionCart != null && Cart.TransactionCart.Contract != null && Cart.TransactionCart.Contract.BillingPlan != null) {
                if (Cart.TransactionCart.Contract.BillingPlan.IsAnniversary) {
                    Cart.TransactionCart.Contract.PayOnDay = dateMoveIn.Value.Value.Day;
                }
                else {
                    Cart.TransactionCart.Contract.PayOnDay = Cart.TransactionCart.Contract.BillingPlan.ProrateTo;
                }
            }
            else if (Cart != null && Cart.TransactionCart != null && Cart.TransactionCart.Contract != null) {
                Cart.TransactionCart.Contract.PayOnDay = 1;
            }

            IsDirty = true;
            // The previous-month branch needs a day that fits that month, so the pay day is
            // clamped to its length. Example: pay day 31 and a 28-day previous month give the
            // 28th. The current-month branch uses the pay day as is, because it is below today's
            // day.
            var iPayOnDay = editPayOnDay.Value.Value;
            if (iPayOnDay > DateTime.DaysInMonth(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month)) {
                iPayOnDay = DateTime.DaysInMonth(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month);
            }
            DateTime activeDate;

            if (editPayOnDay.Value < DateTime.Today.Day) {
                activeDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, editPayOnDay.Value.Value);
            } else {
                activeDate = new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, iPayOnDay);
            }

            activeDate = DateTime.SpecifyKind(activeDate, DateTimeKind.Local);

            // Reapplies the same window rules as buttonAddProduct_Click to every associated
            // product, now based on the new move-in date and activeDate.
            if (Cart.TransactionCart.Contract.AssociatedProducts != null) {
                if (Cart.TransactionCart.Contract.AssociatedProducts.Length > 0) {
                    foreach (var product in Cart.TransactionCart.Contract.AssociatedProducts) {
                        if (product.IsRecurring && !product.Expires) {
                            product.ActiveStart = Cart.TransactionCart.Contract.MovedIn;
                            product.ActiveEnd = DateTime.SpecifyKind(DateTime.MaxValue, DateTimeKind.Local);
                        } else if (product.IsRecurring && product.Expires) {
                            product.ActiveStart = activeDate;
                            product.ActiveEnd = activeDate.AddMonths(product.DurationPeriods).AddSeconds(-1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs when an amount binding pushes its value to the source, so the delinquency fields
        /// follow the new total.
        /// </summary>
        private void doubleAmount_SourceUpdated(object sender, DataTransferEventArgs e) {
            UpdatePastDueStatus();
        }

        private void DoubleEditBox_ValueChanged(object sender, PropertyChangedRoutedEventArgs<double?> e) {
            IsDirty = true;
        }

        /// <summary>
        /// Re-dates existing balance items when the pay-on day changes. The date cap comes from
        /// App.GetFriendlyDateTimeFromPayOnDay, using the current month when the pay day is before
        /// today's day and passing -1 month and year factors otherwise.
        /// </summary>
        private void editPayOnDay_ValueChanged(object sender, PropertyChangedRoutedEventArgs<int?> e) {
            try {
                if (BalanceItems != null && BalanceItems.Length > 0) {
                    DateTime activeDate = DateTime.Today;
                    if (editPayOnDay.Value < DateTime.Today.Day) {
                        activeDate = App.GetFriendlyDateTimeFromPayOnDay(DateTime.Today.Year, DateTime.Today.Month, editPayOnDay.Value.Value);
                    } else {
                        activeDate = App.GetFriendlyDateTimeFromPayOnDay(DateTime.Today.Year, DateTime.Today.Month, editPayOnDay.Value.Value, factorMonth: (-1), factorYear: (-1));
                    }

                    // DeferRefresh stops the balance list view from refreshing until the using
                    // block ends, so all items are re-dated before a single refresh.
                    using (((ListCollectionView)CollectionViewSource.GetDefaultView(listBalances.ItemsSource)).DeferRefresh()) {
                        foreach (var item in BalanceItems) {
                            // Rent items, tagged with the billing plan id, that are later than the
                            // cap are moved back to it. The others move to the new pay day in
                            // their own month, clamped to that month's length. Example: a post on
                            // the 10th of a 30-day month with pay day 31 becomes the 30th.
                            if (item.ChargeItemID == Cart.TransactionCart.Contract.BillingPlanId) {
                                if (item.DatePost > activeDate) {
                                    item.DatePost = activeDate;    // cap at current month/year
                                } else {
                                    item.DatePost = DateTime.SpecifyKind(new DateTime(item.DatePost.Year, item.DatePost.Month, editPayOnDay.Value <= DateTime.DaysInMonth(item.DatePost.Year, item.DatePost.Month) ? editPayOnDay.Value.Value : DateTime.DaysInMonth(item.DatePost.Year,item.DatePost.Month)), DateTimeKind.Local);
                                }

                            } else {
                                // Non-rent items keep their day and are only capped at activeDate.
                                if (item.DatePost > activeDate) {
                                    item.DatePost = activeDate;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Sums the Amount of every balance item. A null or empty array gives zero, and negative
        /// amounts lower the total.
        /// </summary>
        private decimal GetBalance() {
            var fSum = 0.0m;
            if (BalanceItems != null && BalanceItems.Length > 0) {
                foreach (var item in BalanceItems) {
                    fSum += item.Amount;
                }
            }

            return fSum;
        }

        /// <summary>
        /// Climbs the logical tree from the parent of this control's Parent, so the direct parent
        /// is never tested. It stops at the first ancestor whose immediate base type is Window,
        /// which means a class derived directly from Window, not Window itself. Such an ancestor
        /// must exist, because the loop reads the type of each parent it reaches.
        /// </summary>
        Window GetTopParent() {
            DependencyObject parent = this.Parent;
            do {
                parent = LogicalTreeHelper.GetParent(parent);
            } while (parent.GetType().BaseType != typeof(Window));

            return (parent as Window);
        }

        private void Int32EditBox_ValueChanged(object sender, PropertyChangedRoutedEventArgs<int?> e) {
            IsDirty = true;
        }

        /// <summary>
        /// Picks a row template by product: variable services get productTemplateVariableService,
        /// fixed services get SelectedServiceTemplate, and every other product gets
        /// productTemplateRemove. A missing resource or a non-product item is logged and the
        /// default template is left in place.
        /// </summary>
        void TemplateRequestedOnProductList(object sender, TemplateRequestedEventArgs e) {
            try {
                var p = e.DataObject as _Products;
                if (p.Type == EnumProductTypes.Service) {
                    if (p.IsVariable) {
                        e.TemplateToUse = FindResource("productTemplateVariableService") as DataTemplate;
                    } else {
                        e.TemplateToUse = FindResource("SelectedServiceTemplate") as DataTemplate;
                    }
                } else {
                    e.TemplateToUse = FindResource("productTemplateRemove") as DataTemplate;
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void TextBoxServiceQty_TextChanged(object sender, TextChangedEventArgs e) {
            IsDirty = true;
        }

        /// <summary>
        /// Loads the late steps for the selected plan's late group from the service and appends a
        /// "None" step with Guid.Empty last, so the late step combo always offers a way to clear
        /// the step.
        /// </summary>
        private void UpdateBillingPlanInfo() {
            if (comboBillingPlan.SelectedItem != null) {
                var listLateSteps = new List<_LateStep>();
                var stepNone = new _LateStep() {
                    LateStepId = Guid.Empty,
                    Description = "None"
                };

                LateSteps = App.estClient.GetLateSteps(((_BillingPlan)comboBillingPlan.SelectedItem).LateGroupId, true, false, App.RegistrationAuthorization);
                if (LateSteps != null && LateSteps.Length > 0) listLateSteps.AddRange(LateSteps);
                listLateSteps.Add(stepNone);

                LateSteps = listLateSteps.ToArray();

                // The plan object is stored on the contract. For a non-anniversary plan, the pay
                // day is also forced to the plan's ProrateTo day. The rate is then refreshed for
                // the plan's billing period.
                Cart.TransactionCart.Contract.BillingPlan = (_BillingPlan)comboBillingPlan.SelectedItem;
                if (!((_BillingPlan)comboBillingPlan.SelectedItem).IsAnniversary) {
                    Cart.TransactionCart.Contract.PayOnDay = ((_BillingPlan)comboBillingPlan.SelectedItem).ProrateTo;
                    IsDirty = true;
                }

                GetRateFromContract();
            }
        }

        /// <summary>
        /// A positive balance with no late step chosen marks the contract PastDue. Any other case,
        /// meaning no positive balance or a late step already chosen, resets delinquency to
        /// Current, selects the Guid.Empty "None" step, clears the overlock and allows gate access.
        /// </summary>
        private void UpdatePastDueStatus() {
            if (GetBalance() > 0.0M && comboLateStep.SelectedItem == null) {
                comboDelinquency.SelectedValue = EnumDelinquencyTypes.PastDue;
            } else {
                comboDelinquency.SelectedItem = EnumDelinquencyTypes.Current;
                comboLateStep.SelectedValue = Guid.Empty;
                comboOverlocked.SelectedValue = EnumOverlockStatus.NotOverlocked;
                Cart.TransactionCart.Contract.DenyGateAccess = false;
            }
        }

        /// <summary>
        /// Nothing runs in the designer. At run time this sets the move-in range, defaults the
        /// contract's move-in date, rate and billing plan, builds the charge list and applies the
        /// location's default plan.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e) {
            if (!DesignerProperties.GetIsInDesignMode(this)) {
                IsDirty = true;
                dateMoveIn.Minimum = new DateTime(1970, 1, 1);
                dateMoveIn.Maximum = DateTime.SpecifyKind(DateTime.Today, DateTimeKind.Local);

                if (Cart != null && Cart.TransactionCart != null && Cart.TransactionCart.Contract != null) {
                    // A move-in date before 1970, such as an unset DateTime, is replaced with the
                    // current time so it lands inside the dateMoveIn range.
                    if (Cart.TransactionCart.Contract.MovedIn < new DateTime(1970, 1, 1))
                        Cart.TransactionCart.Contract.MovedIn = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
                    if (Cart.TransactionCart.Contract.Unit != null) 
                        GetRateFromContract();
                    // With no plan on the contract, the first available plan is used.
                    if (Cart.TransactionCart.Contract.BillingPlanId == Guid.Empty && BillPlans != null && BillPlans.Length > 0)
                        Cart.TransactionCart.Contract.BillingPlanId = BillPlans[0].BillingPlanId;
                }

                // Setup data source
                ProductsAndBilling.Clear();
                if (Products != null) {
                    foreach (var item in Products) {
                        ProductsAndBilling.Add(new ChargeItem(item));
                    }
                }
                if (BillPlans != null) {
                    foreach (var item in BillPlans) {
                        ProductsAndBilling.Add(new ChargeItem(item));
                    }
                }
                if (TaxItems != null) {
                    foreach (var item in TaxItems) {
                        ProductsAndBilling.Add(new ChargeItem(item));
                    }
                }

                tabProducts.SelectedIndex = 1;
                // When the location has a default plan, it is selected in the combo and its
                // ProrateTo pay day and rate are applied to the contract. Location and BillPlans
                // must both be set by this point.
                if (Location.BillingPlanId != Guid.Empty) {
                    foreach (var plan in BillPlans) {
                        if (plan.BillingPlanId == Location.BillingPlanId) {
                            comboBillingPlan.SelectedItem = plan;
                            if (!plan.IsAnniversary) {
                                Cart.TransactionCart.Contract.PayOnDay = plan.ProrateTo;
                                IsDirty = true;
                            }
                            GetRateFromContract();
                            break;
                        }
                    }
                }
                // Sizes are fetched from the service for this location only.
                Sizes = App.estClient.GetSizes(new Guid[] { Location.LocationId }, Guid.Empty, true, App.RegistrationAuthorization);
            }
        }
        #endregion
    }
}
