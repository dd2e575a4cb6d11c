/*
 * Lets the user pick or clear the billing plan linked to one unit type at one location, and saves
 * that choice through the service client. The caller must set BillingPlans, Location and UnitType
 * before the window loads. Window_Loaded reads all three to preselect the current plan, and
 * buttonSave_Click reads Location and UnitType.
 */
using System;
using System.Linq;
using System.Windows;


namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for UnitTypeBillingPlanWindow.xaml
    /// </summary>
    public partial class UnitTypeBillingPlanWindow : Window
    {
        #region Properties
        /// <summary>
        /// The plans offered in the combo. When the service returns a linked plan, Window_Loaded
        /// searches this array, so it must not be null then.
        /// </summary>
        public static DependencyProperty BillingPlansProperty = DependencyProperty.Register("BillingPlans", typeof(ESTServices._BillingPlan[]), typeof(UnitTypeBillingPlanWindow));

        public ESTServices._BillingPlan[] BillingPlans
        {
            get { return (ESTServices._BillingPlan[])GetValue(BillingPlansProperty); }
            set { SetValue(BillingPlansProperty, value); }
        }

        /// <summary>
        /// Supplies the LocationId that is sent with both the lookup call and the update call.
        /// </summary>
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(UnitTypeBillingPlanWindow));

        public ESTServices._Location Location
        {
            get { return (ESTServices._Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public static DependencyProperty UnitTypeProperty = DependencyProperty.Register("UnitType", typeof(ESTServices._DescriptionListItem), typeof(UnitTypeBillingPlanWindow));

        public ESTServices._DescriptionListItem UnitType
        {
            get { return (ESTServices._DescriptionListItem)GetValue(UnitTypeProperty); }
            set { SetValue(UnitTypeProperty, value); }
        }
        #endregion

        #region Loaded Events
        public UnitTypeBillingPlanWindow()
        {
            InitializeComponent();
        }
        #endregion

        #region Events
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            comboBillingPlan.SelectedItem = null;
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            // Stays Guid.Empty when the combo has no selection, including after Clear, and that
            // value is what gets sent.
            Guid billingPlanId = Guid.Empty;

            if (comboBillingPlan.SelectedItem != null)
            {
                billingPlanId = ((ESTServices._BillingPlan)comboBillingPlan.SelectedItem).BillingPlanId;
            }

            ESTServices.Response outgoingResponse = App.estClient.UpdateBillingPlanForUnitTypeByLocation(Location.LocationId, this.UnitType.Identifier, billingPlanId, App.RegistrationAuthorization);

            // A failed update is reported, but the window closes either way, so a retry means
            // reopening it.
            if (!outgoingResponse.Success)
            {
                App.MessageBoxShow("Unable to set billing plan for unit type at this facility");
            }

            this.Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            App.estClient.GetBillingPlanForUnitTypeByLocation(Location.LocationId, this.UnitType.Identifier, App.RegistrationAuthorization);
            ESTServices._DescriptionListItem billingPlanLinkedToUnitType = App.estClient.GetBillingPlanForUnitTypeByLocation(Location.LocationId, this.UnitType.Identifier, App.RegistrationAuthorization);

            // Preselects a plan only when the service returns a non-empty identifier that matches
            // an entry in BillingPlans. If the service returns a plan missing from the array, the
            // combo stays empty.
            if (billingPlanLinkedToUnitType != null && billingPlanLinkedToUnitType.Identifier != Guid.Empty && this.BillingPlans.Any(bp => bp.BillingPlanId == billingPlanLinkedToUnitType.Identifier))
            {
                comboBillingPlan.SelectedItem = this.BillingPlans.FirstOrDefault(bp => bp.BillingPlanId == billingPlanLinkedToUnitType.Identifier);
            }
        }
        #endregion
    }
}
