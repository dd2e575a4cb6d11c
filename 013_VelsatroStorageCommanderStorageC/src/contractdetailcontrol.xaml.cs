/*
 * Provides the contract detail editor, which is a WPF user control bound to a _Contract and its
 * location, billing plans and late steps. On load it locks editing for ended contracts and works
 * out days late and a rolling expiration date. Button and combo handlers then edit the contract in
 * place or call App.estClient directly. Rate changes, pay-on-day changes and auto-pay setup each
 * run a modal dialog before touching the contract. The rate-change and pay-on-day paths then ask
 * the owning ContractDetailWindow to save, and the rate path also asks it to reload. Public flags
 * record which edits happened during this session. Every handler catches its exceptions and logs
 * them through App.LogError, so a failing call leaves the UI running.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Rate_Changes;
using Velsatro.Web.Security;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ContractDetailControl.xaml
    /// </summary>
    public partial class ContractDetailControl : UserControl
    {
        /// <summary>
        /// Dependency properties let the XAML bind to the values the host assigns; none of them has
        /// a default or a change callback.
        /// </summary>
        public static DependencyProperty BillingPlansProperty = DependencyProperty.Register("BillingPlans", typeof(_DescriptionListItem[]), typeof(ContractDetailControl));
        public static DependencyProperty ContractToEditProperty = DependencyProperty.Register("ContractToEdit", typeof(_Contract), typeof(ContractDetailControl));
        /// <summary>
        /// DaysLate is computed in UserControl_Loaded rather than supplied by the host.
        /// </summary>
        public static DependencyProperty DaysLateProperty = DependencyProperty.Register("DaysLate", typeof(int), typeof(ContractDetailControl));
        public static DependencyProperty LateStepsProperty = DependencyProperty.Register("LateSteps", typeof(_LateStep[]), typeof(ContractDetailControl));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(ContractDetailControl));

        /// <summary>
        /// Set by comboOverlocked_SelectionChanged on any selection change, so it means the
        /// overlock combo was touched, not that its value differs from the original.
        /// </summary>
        public bool bGateWasModified;
        /// <summary>
        /// Once true, buttonChangeContractRate_Click refuses further rate changes until the
        /// contract is reopened.
        /// </summary>
        public bool bUnitRateWasModified;
        /// <summary>
        /// Carries the rate chosen in the rate dialog into GetSimpleRateChange, which copies it
        /// into the product's Amount.
        /// </summary>
        public decimal NewUnitRate;
        /// <summary>
        /// Set only by buttonChangePayOnDay_Click after a confirmed change.
        /// </summary>
        public bool PayOnDateChanged;

        //--------------------------------------
        public ContractDetailControl()
        {
            try
            {
                // A failure while loading the XAML is logged rather than thrown, so the control
                // can still be constructed.
                this.InitializeComponent();

                bGateWasModified = false;
                PayOnDateChanged = false;
                bUnitRateWasModified = false;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //------------------------------------------------------------------
        public _DescriptionListItem[] BillingPlans
        {
            get { return (_DescriptionListItem[])GetValue(BillingPlansProperty); }
            set { SetValue(BillingPlansProperty, value); }
        }

        //---------------------------------------------------------
        public _Contract ContractToEdit
        {
            get { return (_Contract)GetValue(ContractToEditProperty); }
            set { SetValue(ContractToEditProperty, value); }
        }

        //---------------------------------------------------------
        public int DaysLate
        {
            get { return (int)GetValue(DaysLateProperty); }
            set { SetValue(DaysLateProperty, value); }
        }

        //------------------------------------------------------------------
        public _LateStep[] LateSteps
        {
            get { return (_LateStep[])GetValue(LateStepsProperty); }
            set { SetValue(LateStepsProperty, value); }
        }

        //------------------------------------------------------------------
        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        //------------------------------------------------------------------
        private void buttonAutoPay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // A new payment method may only be entered while the contract's auto-pay type is
                // None.
                if (ContractToEdit.AutoPayType != EnumAutoPayTypes.None)
                {
                    App.MessageBoxShow("You must set the auto-pay payment method to \"None\" before trying to add a new payment method.");
                }
                else
                {
                    EditAutoPaySettings();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //---------------------------------------------------
        private void buttonChangeContractRate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Limits the rate to one change per opening of the contract, because a successful
                // change saves and reloads the parent window.
                if (bUnitRateWasModified)
                {
                    App.MessageBoxShow("You have already changed this contract's monthly rate.  Please click Finish and open the contract again if you need to edit the rate again.");
                    return;
                }

                // The rate is captured before the dialog opens, so that only a real difference
                // leads to a server call.
                var originalMonthlyRate = ContractToEdit.MonthlyRate;
                var wind = new RateChangeSimpleWindow { Owner = App.GetTopParent(this), Contract = ContractToEdit, currentRate = originalMonthlyRate };
                wind.ShowDialog();
                if (wind.DialogResult == true)
                {
                    if (originalMonthlyRate != wind.newRate)
                    {
                        // This must be stored before GetSimpleRateChange runs, because that method
                        // reads NewUnitRate to price the rate-change product.
                        NewUnitRate = wind.newRate;

                        // Describes the single contract to change, with CurrentRate still the old
                        // monthly rate, because the contract has not been modified yet.
                        var item = new _RateChangeApplyItem
                        {
                            ApplyRateChange = true,
                            BusinessName = ContractToEdit.Entity.BusinessName,
                            ContractID = ContractToEdit.ContractId,
                            FirstName = ContractToEdit.Entity.FirstName,
                            MiddleName = ContractToEdit.Entity.MiddleName,
                            LastName = ContractToEdit.Entity.LastName,
                            EntityID = ContractToEdit.EntityId,
                            CurrentRate = ContractToEdit.MonthlyRate,
                            UnitID = ContractToEdit.UnitId,
                            UnitName = ContractToEdit.Unit.Name
                        };

                        var listOfChanges = new System.Collections.Generic.List<_RateChangeApplyItem>();
                        // May return null if the product could not be saved; no rate change is
                        // then applied.
                        var rc = GetSimpleRateChange();
                        listOfChanges.Add(item);
                        if (rc != null && listOfChanges?.Count > 0)
                        {
                            // Applies the rate-change product to the listed contract, effective
                            // from the current local time.
                            Response report = App.estClient.ApplyRateChanges(listOfChanges.ToArray(), rc, DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local), App.RegistrationAuthorization);
                            if (!report.Success)
                            {
                                App.MessageBoxShow(report.ErrorDescription[0]);
                            }
                            else
                            {
                                // After a successful apply, the parent window saves the contract
                                // and then reloads it, so the control shows the rate as the server
                                // holds it.
                                bUnitRateWasModified = true;
                                ((ContractDetailWindow)App.GetTopParent(this)).SaveContract();
                                ((ContractDetailWindow)App.GetTopParent(this)).ReloadContract();
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //------------------------------------------------------------------
        private void buttonChangePayOnDay_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The pay-on day can only be changed here for anniversary billing plans.
                if (!ContractToEdit.BillingPlan.IsAnniversary)
                {
                    App.MessageBoxShow("You can't change the pay on day for a prorate plan here.  You will need to change the billing plan so that this contract is on an anniversary billing plan.  If you change the billing plan, please click Finish and open the contract again if you need to change the pay on day.");
                    return;
                }

                var wind = new ChangePayOnDayWindow { Owner = App.GetTopParent(this), Contract = ContractToEdit };
                if (wind.ShowDialog() == true)
                {
                    // The new next charge, pay-on day and auto-pay day are written together, which
                    // keeps the auto-pay day equal to the pay-on day. The parent window then saves
                    // at once.
                    ContractToEdit.NextCharge = wind.NewNextCharge;
                    ContractToEdit.PayOnDay = wind.PayOnDay;
                    ContractToEdit.AutoPayOnDay = wind.PayOnDay;
                    PayOnDateChanged = true;
                    ((ContractDetailWindow)App.GetTopParent(this)).SaveContract();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //------------------------------------------------------------------
        private void buttonClearLate_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An empty Guid clears the contract's late step assignment.
                ContractToEdit.LateStepId = Guid.Empty;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //------------------------------------------------------------------
        private void buttonRecurring_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The dialog edits a copy of the selection, and the contract's associated products
                // are replaced only when the user confirms with OK.
                var wind = new ChangeProducts { SelectedProducts = ContractToEdit.AssociatedProducts, Owner = App.GetTopParent(this) };
                if (wind.ShowDialog() == true)
                {
                    ContractToEdit.AssociatedProducts = wind.SelectedProducts;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //------------------------------------------------------------------
        private void buttonScheduleMO_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Hands the dialog the main window's contract list along with the contract and
                // location. No Owner is set, and the dialog's result is not read here.
                var wind = new ScheduleMoveOutWindow { Contract = ContractToEdit, Location = Location, ContractListItems = ((MainWindow)Application.Current.MainWindow).Contracts };
                wind.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //------------------------------------------------------------------
        private void CheckAutopayDay()
        {
            try
            {
                // An auto-pay day of 0 is treated as unset and defaults to the regular pay-on day.
                // For example, a contract with PayOnDay 15 and AutoPayOnDay 0 ends up with
                // auto-pay on the 15th.
                if (ContractToEdit.AutoPayOnDay == 0)
                {
                    ContractToEdit.AutoPayOnDay = ContractToEdit.PayOnDay;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //------------------------------------------------------------------
        private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
        {
            // This filter and CollectionViewSource_RateChange_Filter split one product list in
            // two: this one hides rate-change products and the other shows only them.
            try
            {
                if (((_Products)e.Item).Type == EnumProductTypes.RateChange)
                {
                    e.Accepted = false;
                }
                else
                {
                    e.Accepted = true;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //------------------------------------------------------------------
        private void CollectionViewSource_RateChange_Filter(object sender, FilterEventArgs e)
        {
            try
            {
                if (((_Products)e.Item).Type == EnumProductTypes.RateChange)
                {
                    e.Accepted = true;
                }
                else
                {
                    e.Accepted = false;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //------------------------------------------------------------------
        private void comboBilingPlans_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (ContractToEdit != null)
                {
                    try
                    {
                        // Before the new billing plan is kept, the server checks it against this
                        // contract, and a failed check reverts the selection.
                        var valResponse = App.estClient.ValidateBillingPlanChange(ContractToEdit.ContractId, ((_DescriptionListItem)e.AddedItems[0]).Identifier, App.RegistrationAuthorization);
                        if (!valResponse.Success)
                        {
                            e.Handled = true;
                            // The handler is detached while the previous plan is restored, so
                            // putting it back does not trigger another validation and message.
                            this.comboBilingPlans.SelectionChanged -= comboBilingPlans_SelectionChanged;
                            comboBilingPlans.SelectedItem = e.RemovedItems[0];
                            this.comboBilingPlans.SelectionChanged += comboBilingPlans_SelectionChanged;
                            App.MessageBoxShow("Changing the billing plan will create a conflict with the pay-on-day.\nPlease change the pay-on-day first.");
                        }
                    }
                    catch (Exception ex)
                    {
                        App.LogError(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Holds the auto-pay combo index from the last completed selection. The starting value
        /// matches no real index, so the first selection never counts as "no change".
        /// </summary>
        private int lastAutoPayType = -9999;

        //------------------------------------------------------------------
        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // The auto-pay button is enabled for any selection other than None, whether or not
                // the change is then accepted.
                if (this.ContractToEdit != null && this.comboAutoPaymentType.SelectedItem != null && this.IsInitialized)
                {
                    if (this.comboAutoPaymentType.SelectedItem.ToString() != "None")
                    {
                        this.buttonAutoPay.IsEnabled = true;
                    }
                    else
                    {
                        this.buttonAutoPay.IsEnabled = false;
                    }

                    // Reverting SelectedIndex in the branches below fires this handler again, and
                    // this check lets that nested call return without prompting.
                    if (this.comboAutoPaymentType.SelectedIndex == lastAutoPayType)
                        return;

                    // Indices 1 and 2 are the two payment types, card and ACH. Switching directly
                    // between them is undone, so the user must pass through None.
                    if ((lastAutoPayType == 1 && this.comboAutoPaymentType.SelectedIndex == 2) || (lastAutoPayType == 2 && this.comboAutoPaymentType.SelectedIndex == 1))
                    {
                        this.comboAutoPaymentType.SelectedIndex = lastAutoPayType;
                        App.MessageBoxShow("Since you had selected a payment method; please set to None before selecting a different payment method type (Credit Card to ACH or ACH to Credit Card).");
                        return;
                    }

                    bool changeConfirmed = false;

                    // Leaving index 0 (None) needs no confirmation. Leaving any other index means
                    // removing a stored payment method, so the user is asked first.
                    if (lastAutoPayType == 0)
                        changeConfirmed = true;

                    if (!changeConfirmed)
                    {
                        if (App.MessageBoxShow("Are you certain that you want to delete the payment method (credit card or ACH) on file?", "Remove payment method?", MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                            changeConfirmed = true;
                    }

                    if (!changeConfirmed)
                    {
                        // If the user declines, the previous index is restored and lastAutoPayType
                        // stays unchanged.
                        this.comboAutoPaymentType.SelectedIndex = lastAutoPayType;
                        return;
                    }

                    // Choosing None after confirmation changes nothing on the contract here; only
                    // lastAutoPayType is updated below.
                    if (e.AddedItems != null)
                        if (e.AddedItems[0].ToString() != "None")
                        {
                            // The old payment method id is cleared and the new type is parsed from
                            // the combo's value. The server's stored auto-pay info is reset to
                            // None before the new method is entered.
                            ContractToEdit.AutoPayId = System.Guid.Empty;
                            ContractToEdit.AutoPayType = (EnumAutoPayTypes)Enum.Parse(typeof(EnumAutoPayTypes), comboAutoPaymentType.SelectedValue.ToString().Trim());
                            App.estClient.UpdateAutoPayInfo(this.ContractToEdit.ContractId, null, EnumAutoPayTypes.None, App.RegistrationAuthorization);
                            if (this.comboAutoPaymentType.SelectedIndex > 0)//credit card or ach
                                this.EditAutoPaySettings();
                        }
                }

                // This line is also reached when the guard above fails, for example before
                // initialization, so the first index seen is still recorded.
                lastAutoPayType = this.comboAutoPaymentType.SelectedIndex;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //-----------------------------------------------
        private void comboLateSteps_PreviewDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Marking the drop as handled stops dragged data from being dropped into the
                // late-steps combo.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //------------------------------------------------------------------
        private void comboOverlocked_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                bGateWasModified = true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //------------------------------------------------------------------
        private void EditAutoPaySettings()
        {
            try
            {
                // Credit card uses the card setup window, and every other auto-pay type falls
                // through to the ACH window.
                if (ContractToEdit.AutoPayType == EnumAutoPayTypes.CreditCard)
                {
                    var wind = new AutoPaymentSetupWindow { Owner = App.GetTopParent(this), Location = Location, Contract = ContractToEdit };
                    // The card control is given the customer's addresses before the dialog opens.
                    wind.creditcardControl.Addresses = wind.Contract.Entity.Addresses;
                    if (wind.ShowDialog() == true)
                    {
                        // A confirmed update leaves an audit comment on the contract in the
                        // current employee's name, quoting the last four digits now on file.
                        var newComment = new _Comment
                        {
                            Comment = "Credit card information updated. Current credit card for auto-pay: " +  ContractToEdit.AutoPayInfo.LastFour,
                            ContractId = ContractToEdit.ContractId,
                            User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                            UserId = App.CurrentEmployee.EmployeeId
                        };

                        Response_Comment response = App.estClient.UpdateComments(new[] { newComment }, App.RegistrationAuthorization);
                        // A failed comment save is only logged; the auto-pay change itself stands.
                        if (response != null)
                            if (response.Success == false)
                                App.LogError("Error: comment could not be added during auto-pay update. " + string.Concat(response.ErrorDescription), true);
                    }
                    else
                    {
                        // If the card dialog was cancelled without a payer token, or with a token
                        // equal to the empty Guid's text, the combo is set back to None.
                        if (string.IsNullOrEmpty(wind.creditcardControl.Cart.Payment.CreditCardPayment.PayerIdentifierToken) || wind.creditcardControl.Cart.Payment.CreditCardPayment.PayerIdentifierToken == Guid.Empty.ToString())
                            comboAutoPaymentType.SelectedItem = EnumAutoPayTypes.None;
                    }
                }
                else
                {
                    var wind = new AutoACHPaymentSetupWindow { Owner = App.GetTopParent(this), Contract = ContractToEdit };
                    if (wind.ShowDialog() == true)
                    {
                        // A confirmed ACH update leaves the same kind of audit comment, without
                        // any account digits.
                        var newComment = new _Comment
                        {
                            Comment = "ACH information updated",
                            ContractId = ContractToEdit.ContractId,
                            User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                            UserId = App.CurrentEmployee.EmployeeId
                        };

                        Response_Comment response = App.estClient.UpdateComments(new[] { newComment }, App.RegistrationAuthorization);
                    }
                    else if (string.IsNullOrEmpty(wind.checkControl.Payment.CheckPayment.m_AccountNumber) || (string.IsNullOrEmpty(wind.checkControl.Payment.CheckPayment.m_RoutingNumber)))
                    {
                        // A cancelled ACH dialog with no account or routing number resets the
                        // combo to None.
                        comboAutoPaymentType.SelectedItem = EnumAutoPayTypes.None;
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //------------------------------------------------------------------
        private _Products GetSimpleRateChange()
        {
            try
            {
                // The rate-change product is looked up by this fixed id, so repeated calls reuse
                // one product and do not create a new one each time.
                var tempRateChangeID = new Guid("{3AC40B0E-DC0F-42AA-B3D6-B2F94ACF0799}");
                var rateChangeProducts = App.estClient.GetProducts(tempRateChangeID, EnumProductTypes.RateChange, true, true, App.RegistrationAuthorization);
                // An existing product is found when the lookup returns at least one item with a
                // non-empty id. It is then restamped with the current time and NewUnitRate and
                // saved.
                if (rateChangeProducts != null)
                    if (rateChangeProducts.Length > 0)
                        if (rateChangeProducts[0].ProductId != Guid.Empty)
                        {
                            rateChangeProducts[0].ActiveStart = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
                            rateChangeProducts[0].Amount = NewUnitRate;
                            Response_Product updateResponse = App.estClient.UpdateProduct(rateChangeProducts[0], App.RegistrationAuthorization);
                            if (!updateResponse.Success)
                            {
                                App.MessageBoxShow(updateResponse.ErrorDescription[0]);
                                return null;
                            }
                            return rateChangeProducts[0];
                        }

                // If no product exists, one is built under the same fixed id with NewUnitRate as
                // its amount, and saved through UpdateProduct.
                var newRateChangeProduct = new _Products
                {
                    ProductId = tempRateChangeID,
                    Type = EnumProductTypes.RateChange,
                    Category = "SCV5",
                    Description = "Simple Rate Change",
                    ActiveStart = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local),
                    Amount = NewUnitRate,
                    RateChangeNTEBaseRate = false,
                    IsPromoRate = true,
                    Vendor = new _Entity(),
                    BasedOnSize = false
                };

                Response_Product response = App.estClient.UpdateProduct(newRateChangeProduct, App.RegistrationAuthorization);
                // On any failed save the first server error is shown and null is returned, which
                // makes buttonChangeContractRate_Click skip the rate apply.
                if (!response.Success)
                {
                    App.MessageBoxShow(response.ErrorDescription[0]);
                    return null;
                }
                return newRateChangeProduct;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                return null;
            }
        }

        //------------------------------------------------------------------
        private void TextBox_SourceUpdated(object sender, DataTransferEventArgs e)
        {
            try
            {
                // This runs after the binding has pushed the access code into the contract. A
                // successful response from the gate-code check is treated as the code already
                // being in use.
                var response = App.estClient.DoesGateCodeExist(Location.LocationId, ContractToEdit.EntityId, ContractToEdit.AccessCode, App.RegistrationAuthorization);
                // Clears any cursor override left in place before the message box is shown.
                Mouse.OverrideCursor = null;
                if (response.Success)
                {
                    App.MessageBoxShow("This code is already used on another contract. Please verify the code or check the reports for duplicates.");
                    // Focus goes back to the access code box so the user can correct the
                    // duplicate.
                    textboxAccessCode.Focus();
                    e.Handled = true;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        //------------------------------------------------------------------
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                // Skipped in the designer, where no contract is bound and the server cannot be
                // reached.
                if (!DesignerProperties.GetIsInDesignMode(this))
                {
                    // A contract whose ActiveEnd is not in the future has its billing, auto-pay,
                    // recurring-product and pay-on-day controls disabled.
                    if (ContractToEdit.ActiveEnd <= DateTime.Now)
                    {
                        comboBilingPlans.IsEnabled = false;
                        comboAutoPaymentType.IsEnabled = false;
                        buttonRecurring.IsEnabled = false;
                        buttonChangePayOnDay.IsEnabled = false;
                    }
                    else
                    {
                        comboBilingPlans.IsEnabled = true;
                        comboAutoPaymentType.IsEnabled = true;
                        buttonRecurring.IsEnabled = true;
                        buttonChangePayOnDay.IsEnabled = true;

                        // A move-out value strictly between the DateTime extremes counts as set,
                        // and the label then reads as a scheduled move out.
                        if (ContractToEdit.MovedOut > DateTime.MinValue && ContractToEdit.MovedOut < DateTime.MaxValue)
                        {
                            // has a scheduled move out
                            textMoveOut.Content = "Scheduled Move Out:";
                        }
                    }

                    // Counts whole days from the date part of PaidThrough to today. For example,
                    // paid through five days ago gives 5, and a paid-through date in the future
                    // gives a negative number.
                    DaysLate = (DateTime.Today - DateTime.SpecifyKind(new DateTime(ContractToEdit.PaidThrough.Year, ContractToEdit.PaidThrough.Month, ContractToEdit.PaidThrough.Day), DateTimeKind.Local)).Days;

                    // Year 9999 is treated as "no expiration". The date is rolled forward from the
                    // move-in date in one-year steps until it passes the current time. For
                    // example, moving in three years and two months ago gives the fourth
                    // anniversary of move-in.
                    if (ContractToEdit.ExpirationDate.Year == 9999)
                    {
                        var exDate = ContractToEdit.MovedIn;
                        while (exDate < DateTime.Now)
                            exDate = exDate.AddYears(1);

                        ContractToEdit.ExpirationDate = exDate;
                    }

                    App.estClient.GetContractBalance(ContractToEdit.ContractId, App.RegistrationAuthorization);

                    // The auto-pay day panel appears only when auto-pay is active, and an unset
                    // auto-pay day is then defaulted to the pay-on day.
                    if (ContractToEdit.AutoPayType != EnumAutoPayTypes.None)
                    {
                        panelAutopayDay.Visibility = Visibility.Visible;
                        CheckAutopayDay();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
    }
}
