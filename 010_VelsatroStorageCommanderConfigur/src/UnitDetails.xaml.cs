/*
 * A WPF dialog for editing one storage unit (_Space). On load it binds the Space to the window,
 * fills the gate override list from the GateSystem enum names, and asks the EST client for the
 * unit's contract to decide whether it counts as active. Every editor change handler sets IsDirty.
 * The status handler instead reverts selections that break the contract rule. OK sends the Space
 * to UpdateUnit only when IsDirty is set and the user confirms, and closes with a positive
 * DialogResult only after a successful response.
 */
namespace Velsatro.StorageCommander.ConfigurationManager
{
    using System;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;

    using QuaneniaSoftware.Windows;
    using QuaneniaSoftware.Windows.Controls.Editors;
    using ConfigurationManager.ESTServices;
    using Velsatro.Interact.Gates;

    /// <summary>
    /// Interaction logic for UnitDetails.xaml
    /// </summary>
    public partial class UnitDetails : Window
    {
        /// <summary>
        /// Identifies the IsDirty dependency property.
        /// </summary>
        public static DependencyProperty IsDirtyProperty = DependencyProperty.Register("IsDirty", typeof(Boolean), typeof(UnitDetails));

        /// <summary>
        /// Set only in Window_Loaded, when the contract lookup returns a contract with a non-empty
        /// id and an ActiveEnd later than the current UTC time; it stays false if the lookup
        /// returns null.
        /// </summary>
        private bool IsContractActive;

        /// <summary>
        /// One-shot flag: set just before comboStatus_SelectionChanged writes the old status back,
        /// so the next SelectionChanged returns early and clears it instead of being checked or
        /// marking the unit dirty.
        /// </summary>
        private bool IsManualStatusChange;

        /// <summary>
        /// Sizes, Space and UnitTypes are dependency properties, so the window's markup can bind to
        /// them; the caller must set Space before the window loads, because Window_Loaded reads it
        /// right away.
        /// </summary>
        public static DependencyProperty SizesProperty = DependencyProperty.Register("Sizes", typeof(_Size[]), typeof(UnitDetails));
        public static DependencyProperty SpaceProperty = DependencyProperty.Register("Space", typeof(_Space), typeof(UnitDetails));

        public static DependencyProperty UnitTypesProperty = DependencyProperty.Register("UnitTypes", typeof(_DescriptionListItem[]), typeof(UnitDetails));
        public bool IsDirty
        {
            get { return (bool)GetValue(IsDirtyProperty); }
            set { SetValue(IsDirtyProperty, value); }
        }
        public _Size[] Sizes
        {
            get { return (_Size[])GetValue(SizesProperty); }
            set { SetValue(SizesProperty, value); }
        }

        public _Space Space
        {
            get { return (_Space)GetValue(SpaceProperty); }
            set { SetValue(SpaceProperty, value); }
        }

        public _DescriptionListItem[] UnitTypes
        {
            get { return (_DescriptionListItem[])GetValue(UnitTypesProperty); }
            set { SetValue(UnitTypesProperty, value); }
        }

        public UnitDetails()
        {
            InitializeComponent();
            // The dialog starts clean, so OK just closes it until some editor handler below
            // reports a change.
            this.IsDirty = false;
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // With nothing changed, the window closes without setting DialogResult, so
                // ShowDialog returns false and no service call is made.
                if (IsDirty == false)
                {
                    this.Close();
                    return;
                }

                // ask the user to send data to EST
                if (MessageBox.Show("Are you sure you want to save changes to this unit?", "Save Changes", MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                {
                    //update unit type selected in the drop down
                    if (comboUnitTypes.SelectedItem != null)
                    {
                        // The selected item's Description is copied into Space.Type before the
                        // update; with no selection the existing Type is sent unchanged.
                        Space.Type = ((_DescriptionListItem)comboUnitTypes.SelectedItem).Description;
                    }
                    // call EST WS
                    Response_Space updateResponse = App.estClient.UpdateUnit(Space, App.RegistrationAuthorization);

                    // update is successful
                    if (updateResponse != null)
                    {
                        // On success the code falls through to set DialogResult to true; every
                        // failure path returns and leaves the dialog open with the edits intact.
                        if (updateResponse.Success == true)
                        {
                            MessageBox.Show("The unit was updated successfully!", "Unit updated!", MessageBoxButton.OK,
                                            MessageBoxImage.Asterisk);
                        }
                        // update failed
                        else
                        {
                            if (updateResponse.ErrorDescription != null)
                            {
                                if (updateResponse.ErrorDescription.Length > 0)
                                {
                                    if (updateResponse.ErrorDescription.Length > 1)
                                    {
                                        // With several messages they are joined with " - ", e.g.
                                        // {"A", "B"} becomes "A - B".
                                        string errors = string.Join(" - ", updateResponse.ErrorDescription);
                                        MessageBox.Show("The unit update was not successful. Error message: " + errors, "Error",
                                                       MessageBoxButton.OK, MessageBoxImage.Hand);

                                    }
                                    else
                                    {
                                        MessageBox.Show("The unit update was not successful. The error message provided by Storage Commander Services: " +
                                                       updateResponse.ErrorDescription[0], "Error",
                                                       MessageBoxButton.OK, MessageBoxImage.Hand);
                                    }
                                }
                                else
                                {
                                    MessageBox.Show("The unit update was not successful. There was no error message provided by Storage Commander Services.", "Error",
                                                       MessageBoxButton.OK, MessageBoxImage.Hand);
                                }
                            }
                            else
                            {
                                MessageBox.Show("The unit update was not successful. There was no error message provided by Storage Commander Services (error message not set).", "Error",
                                                   MessageBoxButton.OK, MessageBoxImage.Hand);
                            }
                            // Keeps the window open so the user can correct the data and press OK
                            // again.
                            return;
                        }
                    }
                    // could not update
                    else
                    {
                        MessageBox.Show("Did not receive a response while trying to update the unit; please reload the unit and try again.", "Error",
                                                   MessageBoxButton.OK, MessageBoxImage.Hand);
                        return;
                    }

                    // A positive DialogResult is only reached after a non-null response with
                    // Success true. If the user answers No, nothing above runs and the dialog
                    // stays open.
                    this.DialogResult = true;
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the service call, is only logged; the dialog
                // stays open and no DialogResult is set.
                App.LogError(ex);
            }
            
        }

        /// <summary>
        /// This and the other plain change handlers below only set IsDirty; none of them validates
        /// or saves anything.
        /// </summary>
        private void CheckVehicle_Checked(object sender, RoutedEventArgs e)
        {
            this.IsDirty = true;
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.IsDirty = true;
        }

        private void ComboSizes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.IsDirty = true;
        }

        /// <summary>
        /// Handles the SelectionChanged event of the comboStatus control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Controls.SelectionChangedEventArgs"/> instance containing the event data.</param>
        private void comboStatus_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // if this is a manual change, exit
            if (IsManualStatusChange)
            {
                this.IsManualStatusChange = false;
                return;
            }

            // Requires both a removed and an added item, so a first selection with no previous
            // value, or a cleared selection, skips the contract rule and just marks the unit
            // dirty.
            if ((e.RemovedItems.Count > 0) && (e.AddedItems.Count > 0))
            {
                // Rented or Reserved is refused while IsContractActive is false; the branch below
                // refuses Available, Company, Unavailable or OnHold while it is true. Any other
                // status passes.
                if (((EnumUnitStatus) e.AddedItems[0] == EnumUnitStatus.Rented ||
                     (EnumUnitStatus) e.AddedItems[0] == EnumUnitStatus.Reserved) && this.IsContractActive == false)
                {
                    MessageBox.Show("An active contract is assigned to this unit, so you can only set the unit status to Rented or Reserved.",
                                    "Wrong status selected...", MessageBoxButton.OK,
                                    MessageBoxImage.Asterisk);

                    // Reverts by writing the previous status back to Space.Status, which the
                    // status combo shows through the DataContext binding. The flag is raised first
                    // so the resulting selection change is ignored.
                    var oldstatus = (EnumUnitStatus)e.RemovedItems[0];
                    e.AddedItems.Clear();
                    e.RemovedItems.Clear();
                    IsManualStatusChange = true;
                    this.Space.Status = oldstatus;
                    // Marks the routed event handled so it does not bubble further, and returns
                    // before IsDirty is set, so a refused choice alone does not enable a save.
                    e.Handled = true;
                    return;
                }
                else if (((EnumUnitStatus) e.AddedItems[0] == EnumUnitStatus.Available ||
                          (EnumUnitStatus) e.AddedItems[0] == EnumUnitStatus.Company || (EnumUnitStatus) e.AddedItems[0] == EnumUnitStatus.Unavailable ||
                          (EnumUnitStatus) e.AddedItems[0] == EnumUnitStatus.OnHold) && this.IsContractActive == true)
                {
                    MessageBox.Show("This unit can not be changed to a status that requires no contract because this unit is associated with an active contract.",
                                    "Wrong status selected...", MessageBoxButton.OK,
                                    MessageBoxImage.Asterisk);
                    var oldstatus = (EnumUnitStatus)e.RemovedItems[0];
                    e.AddedItems.Clear();
                    e.RemovedItems.Clear();
                    IsManualStatusChange = true;
                    this.Space.Status = oldstatus;
                    e.Handled = true;
                    return;
                }

                
            }

            // Reached for allowed status changes and for selections the rule skips.
            this.IsDirty = true;
        }

        private void ComboUnitTypes_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this.IsDirty = true;
        }

        private void DoubleEditBox_ValueChanged(object sender, PropertyChangedRoutedEventArgs<double?> e)
        {
            this.IsDirty = true;
        }

        private void DoubleVertical_ValueChanged(object sender, PropertyChangedRoutedEventArgs<double?> e)
        {
            this.IsDirty = true;
        }

        private void TextboxBuilding_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.IsDirty = true;
        }

        /// <summary>
        /// Forces the description to upper case as the user types.
        /// </summary>
        private void textboxDesc_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (this.textboxDesc.Text != null)
            {
                // Assigning Text moves the caret, so its position is saved here and restored after
                // the assignment, letting typing continue where it was.
                int caretIndex = this.textboxDesc.CaretIndex;
                this.textboxDesc.Text = this.textboxDesc.Text.ToUpper();
                this.textboxDesc.CaretIndex = caretIndex;
            }

            this.IsDirty = true;
        }

        private void TextboxFloor_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.IsDirty = true;
        }

        private void TextboxGateLocale_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.IsDirty = true;
        }

        private void TextboxNotes_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.IsDirty = true;
        }

        private void TextboxWalkOrder_TextChanged(object sender, TextChangedEventArgs e)
        {
            this.IsDirty = true;
        }

        /// <summary>
        /// Detaching the DataContext on close disconnects the bindings from the Space object, which
        /// may still be in use after the dialog closes.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.DataContext = null;
        }

        /// <summary>
        /// Owner must be set before the window is shown, since its Icon is read here.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // update Window icon
            this.Icon = this.Owner.Icon;
            
            // Binding happens on Loaded rather than in the constructor, so Space must already be
            // assigned.
            this.DataContext = this.Space;

            //-----------------------------------------------------
            //Populate the gate overrides comboboxes and pre-select
            //Using Enum.GetNames because the returned strings are not localized
            //-----------------------------------------------------
            string[] overrides = Enum.GetNames(typeof(GateSystem));
            // The combo holds the raw enum member names as strings, and the Space stores its gate
            // type as one of those strings.
            comboGateOverride.ItemsSource = overrides;

            // FindIndex returns -1 when GateType is null or matches no name, which leaves the
            // combo with no selection.
            comboGateOverride.SelectedIndex = Array.FindIndex(overrides, x => x == Space.GateType);

            // A blocking service call on the UI thread during load; its result alone sets the
            // contract rule used by the status handler.
            _Contract c = App.estClient.GetContractByLocationAndUnitName(Space.LocationId, Space.Name,
                                                                          App.RegistrationAuthorization);
            // The contract counts as active only if it exists, has a real id and its ActiveEnd is
            // still in the future in UTC. Otherwise IsContractActive keeps its default of false.
            if (c != null && c.ContractId != Guid.Empty && c.ActiveEnd > DateTime.UtcNow)
            {
                this.IsContractActive = true;
            }
        }
    }
}
