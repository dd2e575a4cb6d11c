/*
 * Runs the billing step of a reservation: the user picks a billing plan, edits a rate and adds
 * fee, deposit or service products, and ReCalculate sends the contract cart to the remote service
 * to be costed, then raises Calculated. Plan and Rate move both ways between the control and the
 * contract. GetRateFromContract reads the rate field that matches the plan's period, and
 * ReCalculate writes Rate back into that same field before the call. IsDirty is set by the edit
 * handlers, the constructor and Loaded, is sent to the service as the inverse of IsCalculated, and
 * is reset from the cart the service returns. When the location uses a Cayan processor and the
 * settings allow line items, the calculated items are also pushed to the payment device as a
 * running order.
 */
namespace Velsatro.StorageCommander.StorageCommanderV5
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    public partial class ReservationBilling : UserControl
    {
        /// <summary>
        /// These dependency properties back the CLR properties at the end of the class, so XAML can
        /// bind to them and be notified when they change.
        /// </summary>
        public static DependencyProperty BillPlansProperty = DependencyProperty.Register("BillPlans", typeof(ESTServices._BillingPlan[]), typeof(ReservationBilling));
        public static DependencyProperty CategoriesProperty = DependencyProperty.Register("Categories", typeof(ESTServices._DescriptionListItem[]), typeof(ReservationBilling));
        /// <summary>
        /// A value set by a binding or by SetValue directly skips the IsDirty setter below, so
        /// IsDirtyChanged is raised only when code assigns through the CLR property.
        /// </summary>
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(bool), typeof(ReservationBilling));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(ReservationBilling));
        public static DependencyProperty MoveInProperty = DependencyProperty.Register("MoveIn", typeof(ESTServices._CartContainer), typeof(ReservationBilling));
        public static DependencyProperty ProductsProperty = DependencyProperty.Register("Products", typeof(ESTServices._Products[]), typeof(ReservationBilling));
        public static DependencyProperty PTDateProperty = DependencyProperty.Register("PTDate", typeof(DateTime), typeof(ReservationBilling));
        /// <summary>
        /// Registered with empty metadata, so Rate starts at the decimal default of 0 until
        /// GetRateFromContract fills it.
        /// </summary>
        public static DependencyProperty RateProperty = DependencyProperty.Register("Rate", typeof(decimal), typeof(ReservationBilling), new PropertyMetadata());
        public static DependencyProperty ReasonsProperty = DependencyProperty.Register("Reasons", typeof(ESTServices._DescriptionListItem[]), typeof(ReservationBilling));
        public static DependencyProperty SelectedProductsProperty = DependencyProperty.Register("SelectedProducts", typeof(ESTServices._Products[]), typeof(ReservationBilling));
        public static DependencyProperty SourcesProperty = DependencyProperty.Register("Sources", typeof(ESTServices._DescriptionListItem[]), typeof(ReservationBilling));
        /// <summary>
        /// Both events bubble, so an ancestor element can subscribe without holding a reference to
        /// this control. The add and remove accessors below map the CLR events onto them.
        /// </summary>
        public static RoutedEvent Calculated_Event = EventManager.RegisterRoutedEvent("Calculated", RoutingStrategy.Bubble, typeof(Calculated_EventHandler), typeof(ReservationBilling));
        public static RoutedEvent IsDirtyChanged_Event = EventManager.RegisterRoutedEvent("IsDirtyChanged", RoutingStrategy.Bubble, typeof(IsDirtyChanged_EventHandler), typeof(ReservationBilling));

        /// <summary>
        /// Static, so every instance shares it. buttonAddProduct_Click stores the candidate here
        /// just before List.Find calls MatchProduct, because the predicate has no other way to see
        /// it.
        /// </summary>
        private static ESTServices._Products _matchProduct;
        /// <summary>
        /// Stays true until GetRateFromContract first succeeds during Loaded. After that, reloading
        /// the control leaves a rate the user has edited alone.
        /// </summary>
        private bool IsRateEmpty;
        /// <summary>
        /// Chosen once per control instance and sent as the Cayan order id, so every recalculation
        /// from this control addresses the same device order.
        /// </summary>
        private int OrderId;

        public ReservationBilling()
        {
            this.InitializeComponent();
            // Starts dirty so the first Confirm forces a ReCalculate. This assignment also raises
            // IsDirtyChanged during construction.
            this.IsDirty = true;
            this.IsRateEmpty = true;
            // Starts as an empty array rather than null, so the Length checks in the add and
            // remove handlers work before the first product is added.
            this.SelectedProducts = new Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products[0];
            // Random.Next excludes its upper bound, so the id falls between 1000 and 9998.
            this.OrderId = new Random().Next(0x3e8, 0x270f);
            // The selected-products list asks TemplateRequestedOnProductList for each entry's
            // template, so the template is chosen by product type.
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
        /// Copies the contract's rate for the selected plan's period into Rate; ReCalculate does
        /// the reverse write. Returns true whenever a plan is selected, even if its period matches
        /// none of the four cases, and then Rate is left as it was. Returns false when no plan is
        /// selected. MoveIn, its cart and its contract are read without checks.
        /// </summary>
        public bool GetRateFromContract()
        {
            ESTServices._BillingPlan selectedItem = this.comboBillingPlan.SelectedItem as ESTServices._BillingPlan;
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

        /// <summary>
        /// Predicate for List.Find that compares each item with the static _matchProduct using ==.
        /// Any exception from the comparison counts as no match.
        /// </summary>
        private static bool MatchProduct(ESTServices._Products p)
        {
            try
            {
                return (p == ReservationBilling._matchProduct);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Pushes the plan, rate, products and location into the cart, asks the service to cost it,
        /// and updates IsDirty from the result. It can also mirror the items to a Cayan device, and
        /// finally raises Calculated. Every return before the final RaiseEvent leaves Calculated
        /// unraised. Any exception not caught earlier is logged by the outer handler instead of
        /// reaching the caller.
        /// </summary>
        public void ReCalculate()
        {
            try
            {
                // If no plan is selected, the first plan is chosen. With an empty plan list the
                // combo gets focus and nothing is calculated or raised.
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
                this.MoveIn.TransactionCart.EngineMode = ESTServices.EnumTransactionEngineMode.Reservation;
                // Both the id and the plan object are stored, because the period switch below
                // reads the plan from the contract.
                this.MoveIn.TransactionCart.Contract.BillingPlanId = ((ESTServices._BillingPlan) this.comboBillingPlan.SelectedItem).BillingPlanId;
                this.MoveIn.TransactionCart.Contract.BillingPlan = (ESTServices._BillingPlan) this.comboBillingPlan.SelectedItem;
                // Writes Rate into the one contract field that matches the period, the inverse of
                // GetRateFromContract. A period outside the four cases leaves every rate field
                // unchanged.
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
                        break;
                }
                // AssociatedProducts gets the selected products plus the insurance item held by
                // the parent ReservationWindow. For example, two selected products and an
                // insurance item give three entries. When SelectedProducts is null the contract
                // gets null and the insurance item is not added.
                List<ESTServices._Products> list = new List<ESTServices._Products>();
                if (this.SelectedProducts != null)
                {
                    if (this.SelectedProducts.Length > 0)
                    {
                        list.AddRange(this.SelectedProducts);
                    }
                    // GetTopParent must resolve to a ReservationWindow here; otherwise the cast
                    // throws and the outer handler logs the error.
                    if (((ReservationWindow) this.GetTopParent()).selectedInsuranceItem != null)
                    {
                        list.Add(((ReservationWindow) this.GetTopParent()).selectedInsuranceItem);
                    }
                    this.MoveIn.TransactionCart.Contract.AssociatedProducts = list.ToArray();
                }
                else
                {
                    this.MoveIn.TransactionCart.Contract.AssociatedProducts = this.SelectedProducts;
                }
                this.MoveIn.TransactionCart.LocationId = this.Location.LocationId;
                // The service receives the inverse of IsDirty as IsCalculated. The flag on the
                // returned cart is read back after the call.
                this.MoveIn.TransactionCart.IsCalculated = !this.IsDirty;
                // The cart is costed for a single period.
                this.MoveIn.TransactionCart.Periods = 1;
                // Only network and WCF communication errors are retried, with a pause before each
                // attempt after the first. Any other exception is logged and ends the method. If
                // every attempt fails the last error is logged and the method ends without
                // raising Calculated.
                for (int i = 1; i <= App.RetryNumberOfAttempts; i++)
                {
                    try
                    {
                        if (i > 1)
                        {
                            System.Threading.Thread.Sleep(App.RetryWaitBetweenAttempts);
                        }
                        // The service returns a new cart that replaces the old one, so later steps
                        // read its calculated items, location and flags. The break ends the
                        // retries on the first success.
                        this.MoveIn.TransactionCart = App.estClient.CalculateCostOfTransactionCart(this.MoveIn.TransactionCart, App.RegistrationAuthorization);
                        break;
                    }
                    catch (System.Net.WebException exception)
                    {
                        if (i >= App.RetryNumberOfAttempts)
                        {
                            App.LogError(exception);
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException exception)
                    {
                        if (i >= App.RetryNumberOfAttempts)
                        {
                            App.LogError(exception);
                            return;
                        }
                    }
                    catch (Exception exception)
                    {
                        App.LogError(exception);
                        return;
                    }
                }
                // A null reply from the service is reported to the user and ends the method
                // without raising Calculated.
                if (this.MoveIn.TransactionCart == null)
                {
                    App.MessageBoxShow("Error: the transaction items could not be calculated!", "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // Compares first so IsDirty is assigned only on a real change, because each
                // assignment through the setter raises IsDirtyChanged.
                if (this.IsDirty != !this.MoveIn.TransactionCart.IsCalculated)
                {
                    this.IsDirty = !this.MoveIn.TransactionCart.IsCalculated;
                }
                // Device line items are sent only when the returned cart's location uses a Cayan
                // processor and both application settings enable it. An exception inside this
                // block is logged and Calculated is still raised, but the early returns below skip
                // Calculated.
                if (((this.MoveIn.TransactionCart.Location.ProcessorType == ESTServices.EnumProcessorTypes.Cayan) && Properties.Settings.Default.HasCayan) && Properties.Settings.Default.CayanLineItems)
                {
                    try
                    {
                        Velsatro.Financial.Processing.Cayan cayan;
                        Velsatro.Financial.Processing.Cayan.LineItem.Add.Request.Required required;
                        // If any of the four location credentials is null or empty, a message is
                        // logged and the method returns before any device traffic.
                        if ((string.IsNullOrEmpty(this.MoveIn.TransactionCart.Location.ProcessorCustomerId) || string.IsNullOrEmpty(this.MoveIn.TransactionCart.Location.PPIToken)) || (string.IsNullOrEmpty(this.MoveIn.TransactionCart.Location.ProcessorPassword) || string.IsNullOrEmpty(this.MoveIn.TransactionCart.Location.ProcessorDeviceID)))
                        {
                            App.LogError("Device setup not complete for Cayan. Check facility options.", true);
                            return;
                        }
                        cayan = new Velsatro.Financial.Processing.Cayan();
                        cayan.SetAuthenticationData(this.MoveIn.TransactionCart.Location.ProcessorCustomerId, this.MoveIn.TransactionCart.Location.PPIToken, this.MoveIn.TransactionCart.Location.ProcessorPassword);
                        cayan.DeviceIpAddress = this.MoveIn.TransactionCart.Location.ProcessorDeviceID;
                        // A ping with a fixed ASCII payload, a 120 ms timeout and no fragmentation
                        // checks that the device answers before the status check.
                        // ProcessorDeviceID is used both as the ping host and as the device
                        // address.
                        System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                        System.Net.NetworkInformation.PingOptions options = new System.Net.NetworkInformation.PingOptions {
                            DontFragment = true
                        };
                        string s = "aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa";
                        byte[] buffer = System.Text.Encoding.ASCII.GetBytes(s);
                        if (ping.Send(this.MoveIn.TransactionCart.Location.ProcessorDeviceID, 120, buffer, options).Status != System.Net.NetworkInformation.IPStatus.Success)
                        {
                            App.LogError("The Cayan device IP address is not correct or active. Please check the device or contact Technical Support.", true);
                            return;
                        }
                        // The device must report Online before any order is started.
                        cayan.SendStatusCheck();
                        if (cayan.ResponseStatusCheck != Velsatro.Financial.Processing.Cayan.Enum_ResponseStatusCheck.Online)
                        {
                            App.LogError("The Cayan device is not online or active. Please check the device or contact Technical Support.", true);
                            return;
                        }
                        cayan.OrderId = this.OrderId;
                        // The clerk id is the trimmed first and last names joined by one space, so
                        // a first name "A " and a last name " B" give "A B".
                        cayan.ClerkId = App.CurrentEmployee.Entity.FirstName.Trim() + " " + App.CurrentEmployee.Entity.LastName.Trim();
                        cayan.FacilityNameDisplayedToCustomer = ((MainWindow) Application.Current.MainWindow).CurrentFacility.LocationInfo.BusinessName;
                        // The running order total and tax and the next 1-based item id all
                        // carry over from previous transactions into current ones.
                        decimal orderTotal = 0.00M;
                        decimal orderTax = 0.00M;
                        int nextItemId = 1;
                        bool orderStarted = false;
                        // The order is started and cleared only when there is a list to send.
                        // orderStarted stops the second block from starting it again.
                        if (((this.MoveIn != null) && (this.MoveIn.TransactionCart != null)) && (this.MoveIn.TransactionCart.PreviousTransactions != null))
                        {
                            Velsatro.Financial.Processing.Cayan.LineItem.DeleteAll.Request.Required required2;
                            // Starting the order and then clearing its items, each followed by a
                            // half-second pause, gives the device an empty order before items are
                            // added.
                            cayan.SendLineItemStartOrderRequest();
                            orderStarted = true;
                            System.Threading.Thread.Sleep(500);
                            required2 = new Velsatro.Financial.Processing.Cayan.LineItem.DeleteAll.Request.Required {
                                OrderTax = 0.00M,
                                OrderTotal = 0.00M
                            };
                            cayan.SendLineItemDeleteAll(required2);
                            System.Threading.Thread.Sleep(500);
                            foreach (ESTServices._TransactionCartItem previousItem in this.MoveIn.TransactionCart.PreviousTransactions)
                            {
                                Velsatro.Financial.Processing.Cayan.LineItem.Add.Request.Optional optional;
                                required = new Velsatro.Financial.Processing.Cayan.LineItem.Add.Request.Required();
                                // Tax items are recognised by the item type's name containing
                                // "Tax". Such items send their amount as TaxAmount and also add to
                                // orderTax, while every item, tax or not, adds to orderTotal.
                                if (!previousItem.ItemType.ToString().Contains("Tax"))
                                {
                                    required.TaxAmount = 0.00M;
                                }
                                else
                                {
                                    required.TaxAmount = previousItem.Amount;
                                    orderTax += previousItem.Amount;
                                }
                                required.Amount = previousItem.Amount;
                                required.Category = Velsatro.Financial.Processing.Cayan.LineItem.Enum_Category.None;
                                // Descriptions longer than 35 characters are cut to their first
                                // 35.
                                required.Description = (previousItem.Description.Length > 0x23) ? previousItem.Description.Substring(0, 0x23) : previousItem.Description;
                                // Totals are sent as running values. For a previous rent of 100
                                // followed by tax of 8, the first add carries OrderTotal 100 and
                                // OrderTax 0, and the second carries OrderTotal 108 and OrderTax
                                // 8.
                                required.OrderTax = orderTax;
                                orderTotal += previousItem.Amount;
                                required.OrderTotal = orderTotal;
                                required.Quantity = 1;
                                required.Type = Velsatro.Financial.Processing.Cayan.LineItem.Enum_Type.Sku;
                                // The item's account id is sent as the SKU value. ItemID counts up
                                // from 1 across both lists, so two previous items use 1 and 2 and
                                // the first current item uses 3.
                                required.TypeValue = previousItem.AccountId.ToString();
                                optional = new Velsatro.Financial.Processing.Cayan.LineItem.Add.Request.Optional();
                                optional.ItemID = nextItemId++.ToString();
                                cayan.SendLineItemAddItem(required, optional);
                            }
                        }
                        if (((this.MoveIn != null) && (this.MoveIn.TransactionCart != null)) && this.MoveIn.TransactionCart.Transactions != null)
                        {
                            // With no previous transactions, the order is started and cleared here
                            // instead, with the same pauses.
                            if (!orderStarted)
                            {
                                Velsatro.Financial.Processing.Cayan.LineItem.DeleteAll.Request.Required required3;
                                cayan.SendLineItemStartOrderRequest();
                                System.Threading.Thread.Sleep(500);
                                required3 = new Velsatro.Financial.Processing.Cayan.LineItem.DeleteAll.Request.Required {
                                    OrderTax = 0.00M,
                                    OrderTotal = 0.00M
                                };
                                cayan.SendLineItemDeleteAll(required3);
                                System.Threading.Thread.Sleep(500);
                            }
                            // Current items use the same tax test, description cut and SKU mapping
                            // as the previous items.
                            foreach (ESTServices._TransactionCartItem currentItem in this.MoveIn.TransactionCart.Transactions)
                            {
                                Velsatro.Financial.Processing.Cayan.LineItem.Add.Request.Optional optional2;
                                required = new Velsatro.Financial.Processing.Cayan.LineItem.Add.Request.Required();
                                if (!currentItem.ItemType.ToString().Contains("Tax"))
                                {
                                    required.TaxAmount = 0.00M;
                                }
                                else
                                {
                                    required.TaxAmount = currentItem.Amount;
                                    orderTax += currentItem.Amount;
                                }
                                required.Amount = currentItem.Amount;
                                required.Category = Velsatro.Financial.Processing.Cayan.LineItem.Enum_Category.None;
                                required.Description = (currentItem.Description.Length > 0x23) ? currentItem.Description.Substring(0, 0x23) : currentItem.Description;
                                required.OrderTax = orderTax;
                                orderTotal += currentItem.Amount;
                                required.OrderTotal = orderTotal;
                                required.Quantity = 1;
                                required.Type = Velsatro.Financial.Processing.Cayan.LineItem.Enum_Type.Sku;
                                required.TypeValue = currentItem.AccountId.ToString();
                                optional2 = new Velsatro.Financial.Processing.Cayan.LineItem.Add.Request.Optional();
                                optional2.ItemID = nextItemId++.ToString();
                                cayan.SendLineItemAddItem(required, optional2);
                            }
                        }
                    }
                    catch (Exception exception2)
                    {
                        App.LogError(exception2);
                    }
                }
                // Reached after a successful calculation, whether or not the Cayan block ran or
                // logged an error.
                this.RaiseEvent(new RoutedEventArgs(Calculated_Event));
            }
            catch (Exception exception3)
            {
                App.LogError(exception3);
            }
        }

        /// <summary>
        /// Adds the product selected in listProducts to SelectedProducts unless an equal product by
        /// == is already there. With nothing selected the cast yields null, the Quantity assignment
        /// throws, and the error is logged. Quantity is set to 1 on the selected product object
        /// itself.
        /// </summary>
        private void buttonAddProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ESTServices._Products selectedItem = (ESTServices._Products) this.listProducts.SelectedItem;
                List<ESTServices._Products> list = new List<ESTServices._Products>();
                // With no products chosen yet, the duplicate check is skipped.
                if (this.SelectedProducts.Length > 0)
                {
                    list.AddRange(this.SelectedProducts);
                    ReservationBilling._matchProduct = selectedItem;
                    if (list.Find(new Predicate<ESTServices._Products>(ReservationBilling.MatchProduct)) != null)
                    {
                        return;
                    }
                }
                selectedItem.Quantity = 1M;
                this.IsDirty = true;
                list.Add(selectedItem);
                // A new array is assigned rather than the old one being changed, so the dependency
                // property receives a new value.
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
        /// Removes the selected entry when SelectedProducts is not empty. List.Remove drops only
        /// the first occurrence. With nothing selected nothing is removed, yet IsDirty is still set
        /// and a new copy of the array is assigned.
        /// </summary>
        private void buttonRemoveProduct_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                List<ESTServices._Products> list = new List<ESTServices._Products>();
                if (this.SelectedProducts.Length > 0)
                {
                    this.IsDirty = true;
                    list.AddRange(this.SelectedProducts);
                    list.Remove((ESTServices._Products) this.listSelectedProducts.SelectedItem);
                    this.SelectedProducts = list.ToArray();
                }
            }
            catch (Exception exception)
            {
                App.LogError(exception);
            }
        }

        /// <summary>
        /// Filter for the product CollectionViewSource that accepts only Deposit, Fee and Service
        /// products. An item that is not a _Products fails on the Type read and is logged and
        /// rejected, as is any other error.
        /// </summary>
        private void CollectionViewSource_ProductFilter(object sender, FilterEventArgs e)
        {
            try
            {
                ESTServices._Products product = e.Item as ESTServices._Products;
                bool accepted = false;
                switch (product.Type)
                {
                    case ESTServices.EnumProductTypes.Deposit:
                    case ESTServices.EnumProductTypes.Fee:
                    case ESTServices.EnumProductTypes.Service:
                        accepted = true;
                        break;
                }
                e.Accepted = accepted;
            }
            catch (Exception exception)
            {
                App.LogError(exception);
                e.Accepted = false;
            }
        }

        /// <summary>
        /// Service products use the SelectedServiceTemplate resource and every other type uses
        /// productTemplateRemove. FindResource throws if a key cannot be found.
        /// </summary>
        private void TemplateRequestedOnProductList(object sender, TemplateRequestedEventArgs e)
        {
            if ((e.DataObject as ESTServices._Products).Type == ESTServices.EnumProductTypes.Service)
            {
                e.TemplateToUse = base.FindResource("SelectedServiceTemplate") as DataTemplate;
            }
            else
            {
                e.TemplateToUse = base.FindResource("productTemplateRemove") as DataTemplate;
            }
        }

        /// <summary>
        /// Skipped in design mode. Rate is loaded from the contract only until that first succeeds,
        /// but every load marks the control dirty so Confirm recalculates.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                if (this.IsRateEmpty && this.GetRateFromContract())
                {
                    this.IsRateEmpty = false;
                }
                this.IsDirty = true;
            }
        }

        /// <summary>
        /// Recalculates first if needed, but the dialog opens even if that recalculation failed.
        /// A missing employer or alternate is shown as an empty entry.
        /// </summary>
        private void buttonConfirm_Click(object sender, RoutedEventArgs e)
        {
            if (this.IsDirty)
            {
                this.ReCalculate();
            }
            // The insurance panel gets the same selectedInsuranceItem that ReCalculate adds to the
            // associated products. ShowDialog is modal, so the welcome form is displayed only
            // after the dialog closes.
            new ConfirmMoveIn { Owner = this.GetTopParent(), employerControl = { Entity = (this.MoveIn.TransactionCart.Contract.Entity.Employer?.Length > 0) ? this.MoveIn.TransactionCart.Contract.Entity.Employer[0] : null, Title = "Employer Information" }, entityControl = { Entity = this.MoveIn.TransactionCart.Contract.Entity, Title = "Customer Information" }, alternateControl = { Entity = (this.MoveIn.TransactionCart.Contract.Alternates?.Length > 0) ? this.MoveIn.TransactionCart.Contract.Alternates[0] : null, Title = "Alternate Contact" }, insuranceControl = { SelectedInsurance = ((ReservationWindow) this.GetTopParent()).selectedInsuranceItem }, contractControl = { Cart = this.MoveIn } }.ShowDialog();
            App.Ing.DisplayForm(0x1e, App.Ing.GetFormName("Welcome"));
        }

        /// <summary>
        /// Walks up the logical tree starting at the parent of this.Parent and stops at the first
        /// element whose immediate base class is Window. A class derived directly from Window is
        /// found there, but a plain Window is not, and this.Parent itself is never tested.
        /// </summary>
        private Window GetTopParent()
        {
            DependencyObject parent = this.Parent;
            do
            {
                parent = LogicalTreeHelper.GetParent(parent);
            }
            while (parent.GetType().BaseType != typeof(Window));
            return (parent as Window);
        }

        /// <summary>
        /// Edits in the date, number and integer boxes, and binding source updates, only mark the
        /// control dirty so the next Confirm recalculates.
        /// </summary>
        private void DateTimeEditBox_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<DateTime?> e)
        {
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

        /// <summary>
        /// A new plan marks the control dirty and overwrites Rate with the contract's rate for the
        /// new plan's period.
        /// </summary>
        private void comboBillingPlan_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.IsDirty = true;
            this.GetRateFromContract();
        }

        public ESTServices._BillingPlan[] BillPlans
        {
            get
            {
                return (ESTServices._BillingPlan[]) base.GetValue(BillPlansProperty);
            }
            set
            {
                base.SetValue(BillPlansProperty, value);
            }
        }

        public ESTServices._DescriptionListItem[] Categories
        {
            get
            {
                return (ESTServices._DescriptionListItem[]) base.GetValue(CategoriesProperty);
            }
            set
            {
                base.SetValue(CategoriesProperty, value);
            }
        }

        /// <summary>
        /// Every assignment through this setter raises IsDirtyChanged, even when the value does not
        /// change.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                return (bool) base.GetValue(IsDirtyProperty);
            }
            set
            {
                base.SetValue(IsDirtyProperty, value);
                base.RaiseEvent(new RoutedEventArgs(IsDirtyChanged_Event));
            }
        }

        public ESTServices._Location Location
        {
            get
            {
                return (ESTServices._Location) base.GetValue(LocationProperty);
            }
            set
            {
                base.SetValue(LocationProperty, value);
            }
        }

        /// <summary>
        /// Loaded, plan selection, ReCalculate and Confirm all read the cart and contract through
        /// this property.
        /// </summary>
        public ESTServices._CartContainer MoveIn
        {
            get
            {
                return (ESTServices._CartContainer) base.GetValue(MoveInProperty);
            }
            set
            {
                base.SetValue(MoveInProperty, value);
            }
        }

        public ESTServices._Products[] Products
        {
            get
            {
                return (ESTServices._Products[]) base.GetValue(ProductsProperty);
            }
            set
            {
                base.SetValue(ProductsProperty, value);
            }
        }

        public DateTime PTDate
        {
            get
            {
                return (DateTime) base.GetValue(PTDateProperty);
            }
            set
            {
                base.SetValue(PTDateProperty, value);
            }
        }

        /// <summary>
        /// Holds the rate for the selected plan's period. GetRateFromContract and ReCalculate
        /// exchange it with the contract's matching rate field.
        /// </summary>
        public decimal Rate
        {
            get
            {
                return (decimal) base.GetValue(RateProperty);
            }
            set
            {
                base.SetValue(RateProperty, value);
            }
        }

        public ESTServices._DescriptionListItem[] Reasons
        {
            get
            {
                return (ESTServices._DescriptionListItem[]) base.GetValue(ReasonsProperty);
            }
            set
            {
                base.SetValue(ReasonsProperty, value);
            }
        }

        /// <summary>
        /// The add and remove handlers replace this array as a whole. ReCalculate copies it, plus
        /// any insurance item, into the contract.
        /// </summary>
        public ESTServices._Products[] SelectedProducts
        {
            get
            {
                return (ESTServices._Products[]) base.GetValue(SelectedProductsProperty);
            }
            set
            {
                base.SetValue(SelectedProductsProperty, value);
            }
        }

        public ESTServices._DescriptionListItem[] Sources
        {
            get
            {
                return (ESTServices._DescriptionListItem[]) base.GetValue(SourcesProperty);
            }
            set
            {
                base.SetValue(SourcesProperty, value);
            }
        }

        /// <summary>
        /// Both delegates have the RoutedEventHandler signature, and the two routed events are
        /// registered with these types.
        /// </summary>
        public delegate void Calculated_EventHandler(object sender, RoutedEventArgs e);
        public delegate void IsDirtyChanged_EventHandler(object sender, RoutedEventArgs e);
    }
}
