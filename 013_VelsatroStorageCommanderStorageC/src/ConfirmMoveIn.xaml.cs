/*
 * Runs a six-tab move-in confirmation dialog in which each tab hosts a control that is activated
 * when shown and deactivated when left. Window_Loaded opens the devices through App.Ing, stores
 * the outcome in IngenicoReady and starts the signature control. Window_ContentRendered then fills
 * the first tab. Tab changes fill a tab only while IngenicoReady is true. On closing, the
 * signature control is stopped, the devices are shown the Welcome form and closed if they were
 * opened, and the current tab is deactivated.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for ConfirmMoveIn.xaml
    /// </summary>
    public partial class ConfirmMoveIn : Window
    {
        #region GUI
        /// <summary>
        /// This defaults to false until Window_Loaded stores the result of opening the devices.
        /// Every tab display and the device shutdown on close depend on it.
        /// </summary>
        public bool IngenicoReady
        {
            get { return (bool)GetValue(IngenicoReadyProperty); }
            set { SetValue(IngenicoReadyProperty, value); }
        }
        public static DependencyProperty IngenicoReadyProperty = DependencyProperty.Register("IngenicoReady", typeof(bool), typeof(ConfirmMoveIn), new PropertyMetadata(false));

        public string InsuranceTitle
        {
            get { return (string)GetValue(InsuranceTitleProperty); }
            set { SetValue(InsuranceTitleProperty, value); }
        }
        public static DependencyProperty InsuranceTitleProperty = DependencyProperty.Register("InsuranceTitle", typeof(string), typeof(ConfirmMoveIn), new PropertyMetadata("Insurance"));
        #endregion

        public ConfirmMoveIn()
        {
            InitializeComponent();
        }

        #region Events
        private void FinishButton_Clicked(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult before Close lets the caller see true; closing the window any
            // other way leaves DialogResult unset.
            DialogResult = true;
            Close();
        }
        #endregion
        #region Form And DataSet Binding
        private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Skips all tab handling in the XAML designer so the designer does not call into the
            // child controls.
            if (DesignerProperties.GetIsInDesignMode(this) == false)
            {
                if (e.RemovedItems.Count > 0)
                {
                    // The index of the removed tab selects its control in the fixed order entity,
                    // employer, alternate, insurance, contract, signature, and this order must
                    // match the tab order and the switch below; for example, leaving the fourth
                    // tab gives index 3 and deactivates insuranceControl.
                    switch (tabMain.Items.IndexOf(e.RemovedItems[0]))
                    {
                        case 0: entityControl.SetAsNotActive(); break;
                        case 1: employerControl.SetAsNotActive(); break;
                        case 2: alternateControl.SetAsNotActive(); break;
                        case 3: insuranceControl.SetAsNotActive(); break;
                        case 4: contractControl.SetAsNotActive(); break;
                        case 5: signatureControl.SetAsNotActive(); break;
                    }
                }
                // The tab being left is deactivated even when the devices failed to open, but the
                // new tab is filled and activated only when IngenicoReady is true.
                if (IngenicoReady)
                {
                    switch (tabMain.SelectedIndex)
                    {
                        case 0: entityControl.DisplayData(); entityControl.SetAsActive(); break;
                        case 1: employerControl.DisplayData(); employerControl.SetAsActive(); break;
                        case 2: alternateControl.DisplayData(); alternateControl.SetAsActive(); break;
                        case 3: insuranceControl.DisplayData(); insuranceControl.SetAsActive(); break;
                        case 4: contractControl.DisplayData(); contractControl.SetAsActive(); break;
                        // The signature tab is filled with DisplayForm, while the other five use
                        // DisplayData.
                        case 5: signatureControl.DisplayForm(); signatureControl.SetAsActive(); break;
                        default: break;
                    }
                }
         
            }
        }
        #endregion
        #region Window Events
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Stop the form data
            signatureControl.UnInit();


            if (IngenicoReady)
            {
                // Before the devices are closed, the form looked up by the name Welcome is
                // displayed with 30 as the first argument, and form data events are switched off.
                App.Ing.DisplayForm(30, App.Ing.GetFormName("Welcome"));
                App.Ing.EnableFormDataEvents(false);
                App.Ing.CloseAllDevices();

                // Cleared once the devices are closed, so any later tab change no longer fills or
                // activates a tab.
                IngenicoReady = false;
            }

            // Only the selected tab's control needs deactivating here, because the other tabs were
            // deactivated when they were left.
            switch (tabMain.SelectedIndex)
            {
                case 0: entityControl.SetAsNotActive(); break;
                case 1: employerControl.SetAsNotActive(); break;
                case 2: alternateControl.SetAsNotActive(); break;
                case 3: insuranceControl.SetAsNotActive(); break;
                case 4: contractControl.SetAsNotActive(); break;
                case 5: signatureControl.SetAsNotActive(); break;
            }
        }
        /// <summary>
        /// The first tab's data is shown and activated here, after the devices have been opened in Window_Loaded.
        /// </summary>
        private void Window_ContentRendered(object sender, EventArgs e)
        {
            if (IngenicoReady)
            {
                entityControl.DisplayData();
                entityControl.SetAsActive();
            }
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner is read without a null check, so this window must be shown with an owner set.
            this.Icon = Owner.Icon;

            // This boolean result gates every later tab display; when it is false the window still
            // opens, but its tabs stay unfilled.
            IngenicoReady = App.Ing.OpenAllDevices();

            // Init runs after the devices are opened, and its counterpart UnInit is the first step
            // in Window_Closing.
            signatureControl.Init();
        }
        #endregion
    }
}
