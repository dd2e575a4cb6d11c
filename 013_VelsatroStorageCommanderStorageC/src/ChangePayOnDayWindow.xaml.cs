/*
 * Lets the user change the day of the month a contract is charged, previewing the effect before it
 * is applied. Recalc asks App.estClient.PrePayOnDayChange about the chosen day and fills in
 * NewNextCharge and Prorate. When the day needs a different billing plan, it also fills
 * BillingPlans and sets IsBillingChangeRequired. Recalc runs on load, on the Calc button and when
 * the no-charge box is cleared. OK demands a plan when one is needed, writes the day, next charge
 * and plan into Contract, previews once more, sets the apply flags on that response and sends it
 * to PayOnDayChange. The window closes with a true result only when both service calls succeed.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class ChangePayOnDayWindow : Window
    {
        // Static members
        public static DependencyProperty BillingPlansProperty = DependencyProperty.Register("BillingPlans", typeof(_DescriptionListItem[]), typeof(ChangePayOnDayWindow));
        public static DependencyProperty ContractProperty = DependencyProperty.Register("Contract", typeof(_Contract), typeof(ChangePayOnDayWindow));
        /// <summary>
        /// Defaults to false, so OK asks for no plan until Recalc reports that one is needed.
        /// </summary>
        public static DependencyProperty IsBillingChangeRequiredProperty = 
            DependencyProperty.Register("IsBillingChangeRequired", typeof(Boolean), typeof(ChangePayOnDayWindow), new UIPropertyMetadata(false));
        /// <summary>
        /// Set when the day editor changes and cleared by a successful Recalc, so it marks a
        /// preview that no longer matches the chosen day.
        /// </summary>
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(Boolean), typeof(ChangePayOnDayWindow));
        public static DependencyProperty NewNextChargeProperty = DependencyProperty.Register("NewNextCharge", typeof(DateTime), typeof(ChangePayOnDayWindow));
        /// <summary>
        /// A value of zero or less means no day is chosen, and Recalc then makes no service call.
        /// </summary>
        public static DependencyProperty PayOnDayProperty = DependencyProperty.Register("PayOnDay", typeof(Int32), typeof(ChangePayOnDayWindow));
        /// <summary>
        /// The prorate amount shown to the user; it is zero whenever the no-charge box is checked.
        /// </summary>
        public static DependencyProperty ProrateProperty = DependencyProperty.Register("Prorate", typeof(Decimal), typeof(ChangePayOnDayWindow));

        // Public Members
        public _DescriptionListItem[] BillingPlans
        {
            get { return (_DescriptionListItem[])GetValue(BillingPlansProperty); }
            set { SetValue(BillingPlansProperty, value); }
        }
        public _Contract Contract
        {
            get { return (_Contract)GetValue(ContractProperty); }
            set { SetValue(ContractProperty, value); }
        }
        public Boolean IsBillingChangeRequired
        {
            get { return (Boolean)GetValue(IsBillingChangeRequiredProperty); }
            set { SetValue(IsBillingChangeRequiredProperty, value); }
        }
        public Boolean IsDirty
        {
            get { return (Boolean)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }
        public DateTime NewNextCharge
        {
            get { return (DateTime)GetValue(NewNextChargeProperty); }
            set { SetValue(NewNextChargeProperty, value); }
        }
        public Int32 PayOnDay
        {
            get { return (Int32)GetValue(PayOnDayProperty); }
            set { SetValue(PayOnDayProperty, value); }
        }
        public Decimal Prorate
        {
            get { return (Decimal)GetValue(ProrateProperty); }
            set { SetValue(ProrateProperty, value); }
        }

        // Private Members
        private ApplicationInsightWindow aiw;

        // Construct/deconstruct
        #region Constructor
        public ChangePayOnDayWindow()
        {
            InitializeComponent();

            IsDirty = false;
        }
        #endregion

        // Events
        #region EventHandlers

        #region EditorEvents
        private void payonday_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<int?> e)
        {
            // Changing the day does not preview by itself; the shown values stay stale until Calc
            // or OK runs Recalc.
            this.IsDirty = true;
        }
        private void buttonCalc_Click(object sender, RoutedEventArgs e)
        {
            Recalc();
        }
        private void checkboxDontCharge_Checked(object sender, RoutedEventArgs e)
        {
            // The handler reads the box state itself. Checking the box zeroes the prorate without
            // a service call, and clearing it asks the service for the amount again.
            if (checkboxDontCharge.IsChecked.GetValueOrDefault())
            {
                Prorate = 0;
            }
            else
            {
                Recalc();
            }
        }
        #endregion

        #region ButtonEvents
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Every return below, and the catch, sets OverrideCursor back to null.
            Mouse.OverrideCursor = Cursors.AppStarting;
            try
            {
                // Is there a billing plan change required?
                if (IsBillingChangeRequired && comboBillingPlans.SelectedIndex < 0)
                {
                    App.MessageBoxShow("A Billing plan change is required for the selected day.");
                    comboBillingPlans.IsDropDownOpen = true;
                    comboBillingPlans.Focus();
                    Mouse.OverrideCursor = null;
                    return;
                }

                // Set contract data.
                if (IsBillingChangeRequired)
                {
                    // The check above guarantees a selected item here whenever a plan change is
                    // required.
                    Contract.BillingPlanId = ((_DescriptionListItem)comboBillingPlans.SelectedItem).Identifier;
                }
                Contract.PayOnDay = this.PayOnDay;
                // These writes to Contract happen before either service call and are not rolled
                // back when a later call fails.
                Contract.NextCharge = this.NewNextCharge;

                // Preview the Calc again just in case it changed since they made the adjustment
                Response_PayOnDay r = Recalc();

                
                // Recalc returns null when the day is not positive, when the preview fails or when
                // it throws; each of these leads to the error branch.
                if (r != null && r.Success)
                {
                    // Apply pre-calc'd data.
                    r.ChangeNextChargeDate = true;                              // This is always required before now for this screen.
                    r.AddProrateAdjustment = !checkboxDontCharge.IsChecked.GetValueOrDefault();  // Make it optional from this screen.
                    // Uses the flag from this last preview; Recalc has just set
                    // IsBillingChangeRequired to match it.
                    if (r.ChangeBillingPlan)
                    {
                        r.BillingPlanId = ((_DescriptionListItem)comboBillingPlans.SelectedItem).Identifier;
                    }
                    // The preview values, together with the flags set above, are sent as the
                    // actual change, and the returned response replaces r.
                    r = App.estClient.PayOnDayChange(Contract, r, App.RegistrationAuthorization);
                    if (r.Success == false)
                    {
                        Mouse.OverrideCursor = null;
                        // Only the first error description is shown and logged.
                        App.MessageBoxShow(string.Format("Error updating pay-on-day ({0})", r.ErrorDescription[0]));
                        App.LogError(r.ErrorDescription[0], true);
                        return;
                    }
                }
                else
                {
                    Mouse.OverrideCursor = null;
                    // A null r reaches this branch, so ErrorDescription is read only when a
                    // response exists; otherwise fixed text is used.
                    string errorText = r != null ? r.ErrorDescription[0] : "no result returned";
                    App.MessageBoxShow(string.Format("Error calculating pay-on-day ({0})", errorText));                   
                    App.LogError(errorText, true);
                    return;
                }
                
                // Close the popup.
                Mouse.OverrideCursor = null;
                // A true result tells the caller the contract was changed.
                DialogResult = true;
                this.Close();
            }
            catch (Exception ex)
            {
                // The exception is only logged; the user sees no message and the window stays
                // open.
                Mouse.OverrideCursor = null;
                App.LogError(ex);
            }
        }
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            this.Close();
        }
        #endregion

        #endregion

        // Methods
        #region Recalc
        private Response_PayOnDay Recalc()
        {
            // Recalc clears the cursor on every return, including when called from buttonOK_Click,
            // which set it as well.
            Mouse.OverrideCursor = Cursors.AppStarting;
            try
            {
                if (PayOnDay > 0)
                {
                    Response_PayOnDay r = App.estClient.PrePayOnDayChange(Contract.ContractId, PayOnDay, App.RegistrationAuthorization);
                    if (r.Success)
                    {
                        // A successful preview means the shown values match the chosen day again.
                        this.IsDirty = false;
                        this.NewNextCharge = r.NextChargeDate;
                        if (checkboxDontCharge.IsChecked.GetValueOrDefault())
                        {
                            // With the box checked, the prorate shown is zero whatever amount the
                            // service returned.
                            Prorate = Decimal.Zero;
                        }
                        else
                        {
                            Prorate = r.ProrateAmount;
                        }
                        if (r.ChangeBillingPlan)
                        {
                            // The list is filled with the plans that qualify for the new day and
                            // opened so the user picks one.
                            this.BillingPlans = r.QualifyingPlans;
                            this.IsBillingChangeRequired = true;
                            comboBillingPlans.IsDropDownOpen = true;
                            comboBillingPlans.Focus();
                        }
                        else
                        {
                            // Cleared so that a requirement from an earlier day does not block OK
                            // for a day that needs no plan change.
                            this.IsBillingChangeRequired = false;
                        }
                        Mouse.OverrideCursor = null;
                        return r;
                    }
                    else
                    {
                        Mouse.OverrideCursor = null;
                        // A failed preview leaves the previously shown values in place and IsDirty
                        // unchanged.
                        return null;
                    }
                }
                else
                {
                    Mouse.OverrideCursor = null;
                    return null;
                }
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = null;
                App.LogError(ex);
                return null;
            }
        }
        #endregion

        // Setup & Cleanup
        #region Setup
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            aiw = new ApplicationInsightWindow("Change PayOnDay");
            // The no-charge box can be used only by users granted the access right with this Guid.
            checkboxDontCharge.IsEnabled = App.IsUserAllowedAccess(new Guid("0329FBB2-4E84-4F5E-818F-C6BD731E2975"));  // Set checkbox state.

            // Starts from the contract's current day, so Contract must be set before the window
            // loads.
            PayOnDay = Contract.PayOnDay;

            // The response is not used here; the call fills the displayed values and any required
            // plan list.
            Recalc();
        }
        #endregion
        #region Cleanup
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            aiw.PostPageView();
        }
        #endregion
    }
}
