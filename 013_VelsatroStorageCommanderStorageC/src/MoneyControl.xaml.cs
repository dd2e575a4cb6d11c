/*
 * A payment panel and a unit list window. MoneyControl hosts cash, check, credit card and debit
 * card sub-controls on tabs. Ticking a method's box selects its tab and pre-fills that
 * sub-control's amount from its own balance due, and card entry can also pre-fill billing details
 * from the contract's customer. Binding updates recompute BalanceDue as the total due minus the
 * cart's summed payment balances, and tab changes are mirrored to the customer window when
 * settings allow. UnitMiniList shows contract items and spaces with a template chosen per item,
 * opens contracts fetched from the service, and toggles a space's condition between Ready and
 * Dirty.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// MoneyControl
    /// </summary>
    public partial class MoneyControl : UserControl
    {
        /// <summary>
        /// Default is zero. It is only written by CalculateBalanceDue, and AffectsRender makes each
        /// new value trigger a re-render.
        /// </summary>
        public static DependencyProperty BalanceDueProperty = DependencyProperty.Register("BalanceDue", typeof(decimal), typeof(MoneyControl), new FrameworkPropertyMetadata(decimal.Zero, FrameworkPropertyMetadataOptions.AffectsRender));
        /// <summary>
        /// Supplies the Payment balances summed in CalculateBalanceDue and the contract entity used
        /// to pre-fill card billing details.
        /// </summary>
        public static DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(_CartContainer), typeof(MoneyControl));
        /// <summary>
        /// All five Enable flags default to false.
        /// </summary>
        public static DependencyProperty EnableACHProperty = DependencyProperty.Register("EnableACH", typeof(bool), typeof(MoneyControl), new PropertyMetadata(false));
        public static DependencyProperty EnableCashProperty = DependencyProperty.Register("EnableCash", typeof(bool), typeof(MoneyControl), new PropertyMetadata(false));
        public static DependencyProperty EnableChecksProperty = DependencyProperty.Register("EnableChecks", typeof(bool), typeof(MoneyControl), new PropertyMetadata(false));
        public static DependencyProperty EnableCreditProperty = DependencyProperty.Register("EnableCredit", typeof(bool), typeof(MoneyControl), new PropertyMetadata(false));
        public static DependencyProperty EnableDebitProperty = DependencyProperty.Register("EnableDebit", typeof(bool), typeof(MoneyControl), new PropertyMetadata(false));
        /// <summary>
        /// No metadata is given, so the default is the enum's zero value. It is read once in
        /// UserControl_Loaded to relabel or hide tabs.
        /// </summary>
        public static DependencyProperty ProcessorTypeProperty = DependencyProperty.Register("ProcessorType", typeof(EnumProcessorTypes), typeof(MoneyControl));

        public decimal BalanceDue
        {
            get { return (decimal)GetValue(BalanceDueProperty); }
            set { SetValue(BalanceDueProperty, value); }
        }

        public _CartContainer Cart
        {
            get { return (_CartContainer)GetValue(CartProperty); }
            set { SetValue(CartProperty, value); }
        }

        public bool EnableACH
        {
            get { return (bool)GetValue(EnableACHProperty); }
            set { SetValue(EnableACHProperty, value); }
        }

        public bool EnableCash
        {
            get { return (bool)GetValue(EnableCashProperty); }
            set { SetValue(EnableCashProperty, value); }
        }

        public bool EnableChecks
        {
            get { return (bool)GetValue(EnableChecksProperty); }
            set { SetValue(EnableChecksProperty, value); }
        }

        public bool EnableCredit
        {
            get { return (bool)GetValue(EnableCreditProperty); }
            set { SetValue(EnableCreditProperty, value); }
        }

        public bool EnableDebit
        {
            get { return (bool)GetValue(EnableDebitProperty); }
            set { SetValue(EnableDebitProperty, value); }
        }

        public EnumProcessorTypes ProcessorType
        {
            get { return (EnumProcessorTypes)GetValue(ProcessorTypeProperty); }
            set { SetValue(ProcessorTypeProperty, value); }
        }

        public MoneyControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only the credit card and check sub-controls are released here; the cash and debit
        /// controls get no call.
        /// </summary>
        public void UnInit()
        {
            creditcardControl.UnInit();
            checkControl.UnInit();
        }

        /// <summary>
        /// Writes the summed payment balances into textTotalPayment, then parses both totals back
        /// from their texts. For example, due text "$100.00" with cash 20 and credit 30 shows
        /// "$50.00" and gives 50. Nothing changes when Cart or its Payment is null or in design
        /// mode. Exceptions are logged, not rethrown.
        /// </summary>
        private void CalculateBalanceDue()
        {
            try
            {
                decimal totalDue = 0m;
                decimal totalPayment = 0m;
                if (Cart != null && !DesignerProperties.GetIsInDesignMode(this) && Cart.Payment != null)
                {
                    // Formatting with "C" uses the current culture, which is why the payment text
                    // is parsed back with CultureInfo.CurrentCulture.
                    textTotalPayment.Text = (Cart.Payment.CashBalance + Cart.Payment.CheckBalance + Cart.Payment.CreditCardBalance + Cart.Payment.DebitCardBalance).ToString("C");
                    if (textTotalDue.Text.Trim().Length > 0)
                    {
                        // Both totals are read back from their currency text in the culture that
                        // formatted it: the binding's (the element's Language) for the total due,
                        // the current culture for the total payment. If
                        // parsing fails, TryParse leaves the total at 0.
                        decimal.TryParse(textTotalDue.Text.Trim(), NumberStyles.Currency, textTotalDue.Language.GetSpecificCulture(), out totalDue);
                    }
                    if (textTotalPayment.Text.Trim().Length > 0)
                    {
                        decimal.TryParse(textTotalPayment.Text.Trim(), NumberStyles.Currency, CultureInfo.CurrentCulture, out totalPayment);
                    }
                    // Can go negative when payments exceed the due amount: due 40 and paid 50
                    // gives -10.
                    BalanceDue = totalDue - totalPayment;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The tab is selected whatever the box state. The else branch sets the amount to zero when
        /// the handler runs while the box is clear.
        /// </summary>
        private void checkCash_Checked(object sender, RoutedEventArgs e)
        {
            tabMain.SelectedItem = tabitemCash;
            if (checkCash.IsChecked == true)
            {
                // A zero or negative balance pre-fills 0, never a negative amount.
                if (cashControl.BalanceDue > 0m)
                {
                    // Quanenia double editors take a double, so the decimal balance is converted
                    // here.
                    cashControl.doublePaymentAmount.Value = Convert.ToDouble(cashControl.BalanceDue);
                }
                else
                {
                    cashControl.doublePaymentAmount.Value = 0d;
                }
            }
            else
            {
                cashControl.doublePaymentAmount.Value = 0d;
            }
        }

        /// <summary>
        /// Same pattern as the cash handler, applied to the check sub-control's amount.
        /// </summary>
        private void checkCheck_Checked(object sender, RoutedEventArgs e)
        {
            tabMain.SelectedItem = tabitemCheck;
            if (checkCheck.IsChecked == true)
            {
                if (checkControl.BalanceDue > 0m)
                {
                    checkControl.doubleCheckAmount.Value = Convert.ToDouble(checkControl.BalanceDue);
                }
                else
                {
                    checkControl.doubleCheckAmount.Value = 0d;
                }
            }
            else
            {
                checkControl.doubleCheckAmount.Value = 0d;
            }
        }

        /// <summary>
        /// Besides setting the amount, this also pre-fills billing address, postal code and name on
        /// the card when the box is ticked.
        /// </summary>
        private void checkCreditCard_Checked(object sender, RoutedEventArgs e)
        {
            tabMain.SelectedItem = tabitemCredit;
            if (checkCreditCard.IsChecked == true)
            {
                if (creditcardControl.BalanceDue > 0m)
                {
                    creditcardControl.doubleCCAmount.Value = Convert.ToDouble(creditcardControl.BalanceDue);
                }
                else
                {
                    creditcardControl.doubleCCAmount.Value = 0d;
                }

                // Pre-fill happens only when the billing address box is empty and no prior card is
                // selected, so typed text or a chosen stored card is not overwritten.
                if (string.IsNullOrEmpty(creditcardControl.textboxCCBilingAddress.Text) && creditcardControl.comboPriorCreditcards.SelectedItem == null)
                {
                    var entity = Cart.TransactionCart.Contract.Entity;
                    if (entity.Addresses != null && entity.Addresses.Length != 0)
                    {
                        // The first address is kept as a fallback for when no Billing address
                        // exists or it lacks a field.
                        string firstAddressLine = entity.Addresses[0].AddressLine1;
                        string firstPostalCode = entity.Addresses[0].PostalCode;
                        // Because of the break, the first Billing-type address in array order
                        // wins.
                        foreach (_Address address in entity.Addresses)
                        {
                            if (address.Type == EnumAddressTypes.Billing)
                            {
                                creditcardControl.textboxCCBilingAddress.Text = address.AddressLine1;
                                creditcardControl.textboxCCBillZip.Text = address.PostalCode;
                                break;
                            }
                        }
                        // Each field falls back on its own. A Billing address with an empty postal
                        // code keeps its own line but takes the first address's postal code.
                        if (string.IsNullOrEmpty(creditcardControl.textboxCCBilingAddress.Text))
                        {
                            creditcardControl.textboxCCBilingAddress.Text = firstAddressLine;
                        }
                        if (string.IsNullOrEmpty(creditcardControl.textboxCCBillZip.Text))
                        {
                            creditcardControl.textboxCCBillZip.Text = firstPostalCode;
                        }
                    }
                    // The name is filled even when the entity has no addresses, as first name, a
                    // space, then last name.
                    if (string.IsNullOrEmpty(creditcardControl.textboxCCNameOnCard.Text))
                    {
                        creditcardControl.textboxCCNameOnCard.Text = entity.FirstName + " " + entity.LastName;
                    }
                }
            }
            else
            {
                creditcardControl.doubleCCAmount.Value = 0d;
            }
        }

        /// <summary>
        /// Same pattern as the cash handler, applied to the debit sub-control's amount.
        /// </summary>
        private void checkDebitCard_Checked(object sender, RoutedEventArgs e)
        {
            tabMain.SelectedItem = tabitemDebit;
            if (checkDebitCard.IsChecked == true)
            {
                if (debitcardControl.BalanceDue > 0m)
                {
                    debitcardControl.doubleDBAmount.Value = Convert.ToDouble(debitcardControl.BalanceDue);
                }
                else
                {
                    debitcardControl.doubleDBAmount.Value = 0d;
                }
            }
            else
            {
                debitcardControl.doubleDBAmount.Value = 0d;
            }
        }

        /// <summary>
        /// Raised by the four method-total TextBlocks and the total due, because their bindings set
        /// NotifyOnTargetUpdated. Any change to a method balance therefore recomputes BalanceDue.
        /// </summary>
        private void paymentAmount_TargetUpdated(object sender, DataTransferEventArgs e)
        {
            CalculateBalanceDue();
        }

        /// <summary>
        /// Mirrors the chosen payment tab onto the customer-facing window.
        /// </summary>
        private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Both settings must be on before the customer window is touched.
            if (!Properties.Settings.Default.CustomerWindowEnabled || !Properties.Settings.Default.CustomerWindowTransactions)
            {
                return;
            }

            CustomerWindow customerWindow = (CustomerWindow)App.FindCustomerWindow();
            // The customer window must exist and be showing its Payment screen, and the event must
            // have added an item; otherwise nothing changes.
            if (customerWindow == null || customerWindow.CurrentContent != CustomerWindow.ScreenContent.Payment || e.AddedItems.Count <= 0)
            {
                return;
            }

            // Indexes 0 to 3 map to cash, check, credit card and debit card in tab order. Any
            // other index leaves the customer's method unchanged. The content is cast to
            // CustomerPaymentControl because the Payment screen is assumed to host it.
            switch (tabMain.SelectedIndex)
            {
                case 0:
                    ((CustomerPaymentControl)customerWindow.contentMain.Content).CustomerPaymentMethod = CustomerPaymentControl.EnumPaymentMethod.Cash;
                    break;
                case 1:
                    ((CustomerPaymentControl)customerWindow.contentMain.Content).CustomerPaymentMethod = CustomerPaymentControl.EnumPaymentMethod.Check;
                    break;
                case 2:
                    ((CustomerPaymentControl)customerWindow.contentMain.Content).CustomerPaymentMethod = CustomerPaymentControl.EnumPaymentMethod.CreditCard;
                    break;
                case 3:
                    ((CustomerPaymentControl)customerWindow.contentMain.Content).CustomerPaymentMethod = CustomerPaymentControl.EnumPaymentMethod.DebitCard;
                    break;
            }
        }

        /// <summary>
        /// Computes the balance once on load, then adjusts tabs by processor type. One type
        /// relabels the credit tab with the combined credit/debit text, and two others hide the
        /// debit tab.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            CalculateBalanceDue();
            if (ProcessorType == EnumProcessorTypes.TDBank)
            {
                textCreditCard.Text = Cultures.Resources.MoneyCtrl_CreditDebit;
            }
            if (ProcessorType == EnumProcessorTypes.StorageCommanderPay || ProcessorType == EnumProcessorTypes.None)
            {
                // Hidden, unlike Collapsed, keeps the tab's layout space.
                tabitemDebit.Visibility = Visibility.Hidden;
            }
        }
    }

    /// <summary>
    /// UnitMiniList
    /// </summary>
    public partial class UnitMiniList : Window
    {
        /// <summary>
        /// Holds mixed items, contract list items and spaces, which TemplateRequestedOnUnitList
        /// tells apart.
        /// </summary>
        public static DependencyProperty ItemsProperty = DependencyProperty.Register("Items", typeof(object[]), typeof(UnitMiniList));
        /// <summary>
        /// Passed on to each ContractDetailWindow opened from this list.
        /// </summary>
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(UnitMiniList));

        public object[] Items
        {
            get { return (object[])GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public UnitMiniList()
        {
            InitializeComponent();
            // Paired with the RemoveHandler in Window_Closing. The new delegate there equals this
            // one because both use the same target and method, so the removal matches.
            listUnits.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnUnitList));
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Reports acceptance to the caller of ShowDialog before closing.
            DialogResult = true;
            Close();
        }

        /// <summary>
        /// The button's Tag carries a _ContractListItem whose id is used to fetch full contracts
        /// with the app's registration authorization. Only the first returned contract is opened,
        /// an empty or null result does nothing, and failures are logged.
        /// </summary>
        private void buttonEditContract_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Button button = sender as Button;
                _Contract[] contracts = App.estClient.GetContracts(((_ContractListItem)button.Tag).ContractId, true, false, App.RegistrationAuthorization);
                if (contracts != null && contracts.Length != 0)
                {
                    EditContract(contracts[0]);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonEditNotes_Click(object sender, RoutedEventArgs e)
        {
            // Modal, owned by this list, editing the _Space carried in the button's Tag.
            new UnitNotesWindow
            {
                Owner = this,
                Space = ((Button)sender).Tag as _Space
            }.ShowDialog();
        }

        /// <summary>
        /// A checked box marks the space Ready, and a cleared one marks it Dirty. This handler only
        /// sets the property on the space object.
        /// </summary>
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            _Space space = ((CheckBox)sender).Tag as _Space;
            if (((CheckBox)sender).IsChecked == true)
            {
                space.Condition = EnumUnitConditions.Ready;
            }
            else
            {
                space.Condition = EnumUnitConditions.Dirty;
            }
        }

        /// <summary>
        /// The detail window is shown modelessly and owned by this list's owner rather than by the
        /// list, so its lifetime follows that owner. Billing plans come from the main window's
        /// list. Errors are logged.
        /// </summary>
        private void EditContract(_Contract contract)
        {
            try
            {
                new ContractDetailWindow
                {
                    Owner = Owner,
                    Location = Location,
                    contractDetailControl = { BillingPlans = ((MainWindow)Application.Current.MainWindow).billingPlansList },
                    Contract = contract
                }.Show();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void TemplateRequestedOnUnitList(object sender, TemplateRequestedEventArgs e)
        {
            // The exact type comparison means any subclass of _ContractListItem falls through to
            // the space branches.
            if (e.DataObject.GetType() == typeof(_ContractListItem))
            {
                e.TemplateToUse = FindResource("Contract_Template") as DataTemplate;
            }
            else if ((e.DataObject as _Space).Condition == EnumUnitConditions.Dirty)
            {
                e.TemplateToUse = FindResource("dirtyUnit_Template") as DataTemplate;
            }
            else
            {
                e.TemplateToUse = FindResource("Unit_Template") as DataTemplate;
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Detaches the handler added in the constructor.
            listUnits.RemoveHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnUnitList));
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The window takes its owner's icon, so Owner must be set before the window loads.
            Icon = Owner.Icon;
        }
    }
}
