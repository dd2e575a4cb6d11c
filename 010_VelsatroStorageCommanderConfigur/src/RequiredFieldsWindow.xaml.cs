/*
 * Edits which move-in fields a _Location requires, shown as one check box per flag of the
 * EnumRequiredMoveInFields bit set. Window_Loaded reads Location.RequiredMoveInFields, and
 * LoadData turns it into check states. Clicks set IsDirty, and SaveSettings ORs the ticked boxes
 * back into one flags value and stores it on Location. OK saves and closes, while any other close
 * with unsaved clicks asks whether to save. Location and Owner must be set before the window is
 * shown, since Window_Loaded reads both.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public partial class RequiredFieldsWindow : Window
    {
        #region Fields

        /// <summary>
        /// Registered without a change callback, so setting Location after the window has loaded
        /// does not refresh the check boxes; they are filled from Location only in Window_Loaded.
        /// </summary>
        public static DependencyProperty LocationProperty = DependencyProperty.Register(
            "Location", typeof(_Location), typeof(RequiredFieldsWindow));

        /// <summary>
        /// Holds Location's flags as they were read in Window_Loaded.
        /// </summary>
        private EnumRequiredMoveInFields _InitialSettings;
        /// <summary>
        /// Set by check_Click and cleared by SaveSettings once it writes to a non-null Location;
        /// Window_Closing prompts only while this is true.
        /// </summary>
        private Boolean IsDirty;

        #endregion

        #region Constructor

        public RequiredFieldsWindow()
        {
            this.InitializeComponent();
            this.IsDirty = false;
        }

        #endregion

        #region Properties

        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }



        #endregion

        #region Event Handlers

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            SaveSettings();
            this.Close();
        }

        /// <summary>
        /// Any click marks the settings changed, even one that puts a box back to its starting
        /// state.
        /// </summary>
        private void check_Click(object sender, RoutedEventArgs e)
        {
            IsDirty = true;
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Clears every box first so no state from an earlier load remains, then ticks each box
        /// whose flag bit is set. For example, settings of PrimaryEmail | MarketingSource leave
        /// only checkEmail and checkMarketingSource ticked. A null Location leaves all boxes clear.
        /// </summary>
        private void LoadData()
        {
            checkAccessCode.IsChecked = false;
            checkAddress.IsChecked = false;
            checkBirthday.IsChecked = false;
            checkDL.IsChecked = false;
            checkDLExp.IsChecked = false;
            checkDLState.IsChecked = false;
            checkEmail.IsChecked = false;
            checkFirstName.IsChecked = false;
            checkLastName.IsChecked = false;
            checkPhone.IsChecked = false;
            checkSSN.IsChecked = false;
            checkAltAddress.IsChecked = false;
            checkAltFirstName.IsChecked = false;
            checkAltLastName.IsChecked = false;
            checkAltPhone.IsChecked = false;

            checkMarketingCategory.IsChecked = false;
            checkMarketingReason.IsChecked = false;
            checkMarketingSource.IsChecked = false;
            

            if (Location != null)
            {
                EnumRequiredMoveInFields settings = Location.RequiredMoveInFields;

                // Each test masks one flag and compares the result with that flag, so it holds no
                // matter which other bits are set.
                if ((settings & EnumRequiredMoveInFields.PrimaryGateAccessCode) == EnumRequiredMoveInFields.PrimaryGateAccessCode)
                    checkAccessCode.IsChecked = true;
                
                if ((settings & EnumRequiredMoveInFields.PrimaryAddress) == EnumRequiredMoveInFields.PrimaryAddress)
                    checkAddress.IsChecked = true;
                
                if ((settings & EnumRequiredMoveInFields.PrimaryBirthday) == EnumRequiredMoveInFields.PrimaryBirthday)
                    checkBirthday.IsChecked = true;
  
                if ((settings & EnumRequiredMoveInFields.PrimaryDLNumber) == EnumRequiredMoveInFields.PrimaryDLNumber)
                    checkDL.IsChecked = true;
                
                if ((settings & EnumRequiredMoveInFields.PrimaryDLState) == EnumRequiredMoveInFields.PrimaryDLState)
                    checkDLState.IsChecked = true;
    
                if ((settings & EnumRequiredMoveInFields.PrimaryDLExpiration) == EnumRequiredMoveInFields.PrimaryDLExpiration)
                    checkDLExp.IsChecked = true;
   
                if ((settings & EnumRequiredMoveInFields.PrimaryEmail) == EnumRequiredMoveInFields.PrimaryEmail)
                    checkEmail.IsChecked = true;

                if ((settings & EnumRequiredMoveInFields.PrimaryFirstName) == EnumRequiredMoveInFields.PrimaryFirstName)
                    checkFirstName.IsChecked = true;

                if ((settings & EnumRequiredMoveInFields.PrimaryLastName) == EnumRequiredMoveInFields.PrimaryLastName)
                    checkLastName.IsChecked = true;
                
                if ((settings & EnumRequiredMoveInFields.PrimaryPhoneNumber) == EnumRequiredMoveInFields.PrimaryPhoneNumber)
                    checkPhone.IsChecked = true;
   
                if ((settings & EnumRequiredMoveInFields.PrimarySSN) == EnumRequiredMoveInFields.PrimarySSN)
                    checkSSN.IsChecked = true;
                
                if ((settings & EnumRequiredMoveInFields.AlternateAddress) == EnumRequiredMoveInFields.AlternateAddress)
                    checkAltAddress.IsChecked = true;
                
                if ((settings & EnumRequiredMoveInFields.AlternateFirstName) == EnumRequiredMoveInFields.AlternateFirstName)
                    checkAltFirstName.IsChecked = true;
 
                if ((settings & EnumRequiredMoveInFields.AlternateLastName) == EnumRequiredMoveInFields.AlternateLastName)
                    checkAltLastName.IsChecked = true;

                if ((settings & EnumRequiredMoveInFields.AlternatePhoneNumber) == EnumRequiredMoveInFields.AlternatePhoneNumber)
                    checkAltPhone.IsChecked = true;
                
                if ((settings & EnumRequiredMoveInFields.MarketingCategory) == EnumRequiredMoveInFields.MarketingCategory)
                    checkMarketingCategory.IsChecked = true;
                
                if ((settings & EnumRequiredMoveInFields.MarketingReason) == EnumRequiredMoveInFields.MarketingReason)
                    checkMarketingReason.IsChecked = true;
                
                if ((settings & EnumRequiredMoveInFields.MarketingSource) == EnumRequiredMoveInFields.MarketingSource)
                    checkMarketingSource.IsChecked = true;
                
                
            }
        }

        /// <summary>
        /// Builds the value from None upward, adding one bit per ticked box; a box that is
        /// unchecked or indeterminate (null) adds nothing. With only checkFirstName and
        /// checkLastName ticked, the result is PrimaryFirstName | PrimaryLastName.
        /// </summary>
        private void SaveSettings()
        {
            EnumRequiredMoveInFields settings = EnumRequiredMoveInFields.None;

            if (checkAccessCode.IsChecked == true)
                settings |= EnumRequiredMoveInFields.PrimaryGateAccessCode;
            if (checkAddress.IsChecked == true)
                settings |= EnumRequiredMoveInFields.PrimaryAddress;
            if (checkBirthday.IsChecked == true)
                settings |= EnumRequiredMoveInFields.PrimaryBirthday;
            if (checkDL.IsChecked == true)
                settings |= EnumRequiredMoveInFields.PrimaryDLNumber;
            if (checkDLExp.IsChecked == true)
                settings |= EnumRequiredMoveInFields.PrimaryDLExpiration;
            if (checkDLState.IsChecked == true)
                settings |= EnumRequiredMoveInFields.PrimaryDLState;
            if (checkAccessCode.IsChecked == true)
                settings |= EnumRequiredMoveInFields.PrimaryGateAccessCode;
            if (checkEmail.IsChecked == true)
                settings |= EnumRequiredMoveInFields.PrimaryEmail;
            if (checkFirstName.IsChecked == true)
                settings |= EnumRequiredMoveInFields.PrimaryFirstName;
            if (checkLastName.IsChecked == true)
                settings |= EnumRequiredMoveInFields.PrimaryLastName;
            if (checkPhone.IsChecked == true)
                settings |= EnumRequiredMoveInFields.PrimaryPhoneNumber;
            if (checkSSN.IsChecked == true)
                settings |= EnumRequiredMoveInFields.PrimarySSN;
            if (checkAltAddress.IsChecked == true)
                settings |= EnumRequiredMoveInFields.AlternateAddress;
            if (checkAltFirstName.IsChecked == true)
                settings |= EnumRequiredMoveInFields.AlternateFirstName;
            if (checkAltLastName.IsChecked == true)
                settings |= EnumRequiredMoveInFields.AlternateLastName;
            if (checkAltPhone.IsChecked == true)
                settings |= EnumRequiredMoveInFields.AlternatePhoneNumber;
            if (checkMarketingCategory.IsChecked == true)
                settings |= EnumRequiredMoveInFields.MarketingCategory;
            if (checkMarketingReason.IsChecked == true)
                settings |= EnumRequiredMoveInFields.MarketingReason;
            if (checkMarketingSource.IsChecked == true)
                settings |= EnumRequiredMoveInFields.MarketingSource;

            // With no Location the built value is dropped and IsDirty stays set, so a later close
            // will still prompt.
            if (Location != null)
            {
                Location.RequiredMoveInFields = settings;
                IsDirty = false;
            }
    
        }

        /// <summary>
        /// Runs on every close, including the Close call from buttonOK_Click. After a save there,
        /// IsDirty is false, so no prompt appears.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (IsDirty && sender as Button != buttonOK)
            {
                // No is the default button. Yes saves and lets the window close, No closes without
                // saving, and Cancel, including dismissing the box, sets e.Cancel to keep the
                // window open.
                MessageBoxResult result = MessageBox.Show("Save Changes?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.No);
                if (result == MessageBoxResult.Yes)
                {
                    SaveSettings();
                }
                else if (result == MessageBoxResult.No)
                {

                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Owner and Location must both be non-null here, or the first two lines throw. The icon is
        /// copied from the owning window before the check boxes are filled.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            this.Icon = Owner.Icon;
            this._InitialSettings = Location.RequiredMoveInFields;
            LoadData();
        }

        #endregion

    }
}
