/*
 * Lets a user maintain employee records and choose which facility locations each employee is
 * linked to. On load, a BackgroundWorker fetches facility locations and all employees from
 * App.estClient. Its completion handler then publishes them through dependency properties, turns
 * the locations into description items for the picklist source list, and wires the picklist
 * buttons. Those buttons rewrite the Locations array of the employee chosen in comboEmployees.
 * SaveUser sends that array to the service when picklist.IsDirty is set, which is checked when the
 * combo selection changes and in Button_Click, and is skipped by the explicit save button. Adding,
 * editing and deleting employees go through listEmployees and the EmployeeDetails dialog.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    public partial class EmployeeSetupWindow : Window
    {
        /// <summary>
        /// These are dependency properties so XAML bindings see changes. The code always assigns a
        /// new array instead of changing one in place, because assigning the same reference raises
        /// no change notification.
        /// </summary>
        public static DependencyProperty EmployeesProperty = DependencyProperty.Register(nameof(Employees), typeof(_Employee[]), typeof(EmployeeSetupWindow));
        public static DependencyProperty LocationsProperty = DependencyProperty.Register(nameof(Locations), typeof(_DescriptionListItem[]), typeof(EmployeeSetupWindow));
        public static DependencyProperty CurrentEmployeeProperty = DependencyProperty.Register(nameof(CurrentEmployee), typeof(_Employee), typeof(EmployeeSetupWindow));

        /// <summary>
        /// Written by the worker thread and read only in the completion handler on the UI thread.
        /// </summary>
        private _Location[] _locations;
        private _Employee[] _users;
        private BackgroundWorker _worker;

        public _Employee CurrentEmployee
        {
            get { return (_Employee)GetValue(CurrentEmployeeProperty); }
            set { SetValue(CurrentEmployeeProperty, value); }
        }

        public _Employee[] Employees
        {
            get { return (_Employee[])GetValue(EmployeesProperty); }
            set { SetValue(EmployeesProperty, value); }
        }

        public _DescriptionListItem[] Locations
        {
            get { return (_DescriptionListItem[])GetValue(LocationsProperty); }
            set { SetValue(LocationsProperty, value); }
        }

        #region Constructors

        public EmployeeSetupWindow()
        {
            InitializeComponent();
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// Runs on a background thread, so it touches only plain fields, not controls or dependency
        /// properties. If GetLocations throws, GetEmployees is never called. Exceptions are logged,
        /// and any field left null is treated as "nothing loaded" by the completion handler.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _locations = App.estClient.GetLocations(null, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);
                _users = App.estClient.GetEmployees(Guid.Empty, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs back on the UI thread after DoWork finishes, whether or not it succeeded.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Employees = _users;
            // The loaded array now lives only in Employees.
            _users = null;
            if (Employees != null)
            {
                // Chooses the first employee so the picklist has an employee to edit.
                comboEmployees.SelectedIndex = 0;
            }

            if(_locations != null)
            {
                List<_DescriptionListItem> oLocations = new List<_DescriptionListItem>();
                // Each location becomes an item with BusinessName as its text and LocationId as
                // its identifier. The Identifier is what buttonSelect_Click compares against.
                foreach (_Location loc in _locations)
                {
                    _DescriptionListItem item = new _DescriptionListItem { Description = loc.LocationInfo.BusinessName, Identifier = loc.LocationId };
                    oLocations.Add(item);
                }

                Locations = oLocations.ToArray();
            }

            // If loading failed, Locations keeps its earlier value, which is null on a first load.
            picklist.listSource.ItemsSource = Locations;
            if (comboEmployees.SelectedItem != null)
                picklist.listSelection.ItemsSource = ((_Employee)comboEmployees.SelectedItem).Locations;
            else
                picklist.listSelection.ItemsSource = null;
            // Attaching the handlers only here keeps the picklist buttons inert until the data has
            // arrived. Window_Closing detaches these same four.
            picklist.buttonClear.Click += new RoutedEventHandler(buttonClear_Click);
            picklist.buttonClearAll.Click += new RoutedEventHandler(buttonClearAll_Click);
            picklist.buttonSelect.Click += new RoutedEventHandler(buttonSelect_Click);
            picklist.buttonSelectAll.Click += new RoutedEventHandler(buttonSelectAll_Click);
            // Pairs with the parameterless call in Window_Loaded.
            App.WaitCursorChange(true);
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Pending picklist edits for the selected employee are saved before the dialog closes
            // with a true result.
            if (picklist.IsDirty)
            {
                SaveUser((_Employee)comboEmployees.SelectedItem);
            }
            DialogResult = true;
            Close();
        }

        private void buttonAdd_Click(object sender, RoutedEventArgs e)
        {
            // A blank employee with an empty Entity is given to the dialog to fill in. It is added
            // to the local list only if the dialog returns true.
            EmployeeDetails estDetails = new EmployeeDetails { Owner = this, Employee = new _Employee { Entity = new _Entity() } };

            if (estDetails.ShowDialog().GetValueOrDefault())
            {
                // Copying into a new array gives the Employees property a new reference, so bound
                // lists refresh.
                List<_Employee> employees = new List<_Employee>();
                if (Employees != null) employees.AddRange(Employees);
                employees.Add(estDetails.Employee);
                Employees = employees.ToArray();
            }
        }

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            if (comboEmployees.SelectedItem != null)
            {
                // A null Locations is treated as empty. Items are removed with List.Remove, which
                // matches by Equals, unlike the Identifier match in buttonSelect_Click.
                List<_DescriptionListItem> locations = new List<_DescriptionListItem>(((_Employee)comboEmployees.SelectedItem).Locations ?? new _DescriptionListItem[0]);
                foreach (_DescriptionListItem loc in picklist.listSelection.SelectedItems)
                {
                    locations.Remove(loc);
                }
                ((_Employee)comboEmployees.SelectedItem).Locations = locations.ToArray();
                picklist.listSelection.ItemsSource = ((_Employee)comboEmployees.SelectedItem).Locations;
            }
        }

        private void buttonClearAll_Click(object sender, RoutedEventArgs e)
        {
            if (comboEmployees.SelectedItem != null)
            {
                ((_Employee)comboEmployees.SelectedItem).Locations = null;
                picklist.listSelection.ItemsSource = ((_Employee)comboEmployees.SelectedItem).Locations;
            }
            // The selection list is emptied whether or not an employee is selected.
            picklist.listSelection.ItemsSource = null;
        }

        private void buttonDeleteUser_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // No is the default button, so pressing Enter does not delete.
                if (MessageBox.Show("Delete the select user?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    _Employee emp = (_Employee)listEmployees.SelectedItem;

                    if (emp != null)
                    {
                        // The end time is stamped on the local object before the call, and it
                        // stays set even if the service rejects the delete.
                        emp.ActiveEnd = DateTime.Now;

                        Response_Employee resp = App.estClient.DeleteEmployees(emp, App.RegistrationAuthorization);
                        if (resp.Success)
                        {
                            List<_Employee> employees = new List<_Employee>();
                            if (Employees != null) employees.AddRange(Employees);
                            // The employee leaves the local list only after the service reports
                            // success.
                            employees.Remove(emp);
                            Employees = employees.ToArray();
                        }
                        else
                        {
                            // Only the first error description is shown.
                            App.MessageBoxShow("Error deleting user: " + resp.ErrorDescription[0]);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            EditEmployee();
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            SaveUser((_Employee)comboEmployees.SelectedItem);
        }

        /// <summary>
        /// Adds the source items the user selected, skipping any whose Identifier the employee
        /// already has. For example, if the employee holds id 5 and ids 5 and 7 are selected, only
        /// 7 is added.
        /// </summary>
        private void buttonSelect_Click(object sender, RoutedEventArgs e)
        {
            if (comboEmployees.SelectedItem != null)
            {
                List<_DescriptionListItem> locations = new List<_DescriptionListItem>();

                if (((_Employee)comboEmployees.SelectedItem).Locations != null)
                    locations.AddRange(((_Employee)comboEmployees.SelectedItem).Locations);

                foreach (_DescriptionListItem item in picklist.listSource.SelectedItems)
                {
                    if (!(locations.Exists((loc) => { return loc.Identifier == item.Identifier; })))
                    {
                        locations.Add(item);
                    }
                }
                if (comboEmployees.SelectedItem != null)
                {
                    ((_Employee)comboEmployees.SelectedItem).Locations = locations.ToArray();
                    picklist.listSelection.ItemsSource = ((_Employee)comboEmployees.SelectedItem).Locations;
                }
                else
                    picklist.listSelection.ItemsSource = null;
            }
        }

        /// <summary>
        /// Replaces the selected employee's locations with every loaded location, discarding the
        /// previous selection.
        /// </summary>
        private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
        {
            List<_DescriptionListItem> locations = new List<_DescriptionListItem>();

            if (Locations != null)
                locations.AddRange(Locations);

            if (comboEmployees.SelectedItem != null)
            {
                ((_Employee)comboEmployees.SelectedItem).Locations = locations.ToArray();
                picklist.listSelection.ItemsSource = ((_Employee)comboEmployees.SelectedItem).Locations;
            }
            else
                picklist.listSelection.ItemsSource = null;
        }

        private void comboEmployees_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (picklist.IsDirty)
            {
                // RemovedItems[0] is the employee being left, so its unsaved edits go to the
                // service before the picklist shows the newly chosen employee.
                SaveUser((_Employee)e.RemovedItems[0]);
            }
            LoadUserLocations();
        }

        /// <summary>
        /// Edits the listEmployees selection in place through EmployeeDetails. Because the object
        /// changed but the array did not, the default view is refreshed so that changed values are
        /// redrawn. Exceptions are logged.
        /// </summary>
        private void EditEmployee()
        {
            try
            {
                if (listEmployees.SelectedItem != null)
                {
                    EmployeeDetails estDetails = new EmployeeDetails { Owner = this, Employee = ((_Employee)listEmployees.SelectedItem) };
                    if (estDetails.ShowDialog().GetValueOrDefault())
                    {
                        ListCollectionView collectionView = (ListCollectionView)CollectionViewSource.GetDefaultView(listEmployees.ItemsSource);
                        collectionView?.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void listEmployees_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Users who are not administrative may open only their own record. Their double-clicks
            // on any other employee are ignored.
            if (!CurrentEmployee.IsAdministrative && listEmployees.SelectedItem != null && ((_Employee)listEmployees.SelectedItem).EmployeeId != CurrentEmployee.EmployeeId) return;
            if (listEmployees.SelectedItem != null)
            {
                UIElement dep = (UIElement)e.MouseDevice.DirectlyOver;
                // The editor opens only if the element under the mouse lies inside the selected
                // item's container. Double-clicks on empty space or elsewhere in the list do
                // nothing.
                if (listEmployees.ItemContainerGenerator.ContainerFromIndex(listEmployees.SelectedIndex) != null && dep.IsDescendantOf((ListBoxItem)listEmployees.ItemContainerGenerator.ContainerFromIndex(listEmployees.SelectedIndex)))
                    EditEmployee();
            }
        }

        /// <summary>
        /// The picklist now matches the employee's stored list, so the dirty flag is cleared.
        /// </summary>
        private void LoadUserLocations()
        {
            if (comboEmployees.SelectedItem != null)
            {
                picklist.listSelection.ItemsSource = ((_Employee)comboEmployees.SelectedItem).Locations;
                picklist.IsDirty = false;
            }
        }

        /// <summary>
        /// Sends the employee's whole location list as a cross-reference update, and null is sent
        /// as an empty array. If the response fails, the first error is shown and IsDirty stays
        /// set, so a later switch or close tries again. Exceptions are logged and leave IsDirty
        /// unchanged.
        /// </summary>
        private void SaveUser(_Employee emp)
        {
            try
            {
                Response_CrossRef resp;
                if (emp.Locations == null)
                {
                    resp = App.estClient.UpdateCrossEmployee(emp.EmployeeId, new _DescriptionListItem[0], App.RegistrationAuthorization);
                }
                else
                {
                    resp = App.estClient.UpdateCrossEmployee(emp.EmployeeId, emp.Locations, App.RegistrationAuthorization);
                }
                if (!resp.Success)
                {
                    App.MessageBoxShow(resp.ErrorDescription[0]);
                    return;
                }
                picklist.IsDirty = false;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (_worker != null)
            {
                if (_worker.IsBusy)
                {
                    // Closing is refused while the worker runs, so the completion handler never
                    // touches a closed window.
                    e.Cancel = true;
                    return;
                }
                else
                {
                    _worker.DoWork -= _worker_DoWork;
                    _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                    _worker.Dispose();
                    _worker = null;
                }
            }
            // Removing a newly built delegate works because delegates compare equal by target and
            // method.
            picklist.buttonClear.Click -= new RoutedEventHandler(buttonClear_Click);
            picklist.buttonSelect.Click -= new RoutedEventHandler(buttonSelect_Click);
            picklist.buttonSelectAll.Click -= new RoutedEventHandler(buttonSelectAll_Click);
            picklist.buttonClearAll.Click -= new RoutedEventHandler(buttonClearAll_Click);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window is shown.
            Icon = Owner.Icon;
            // Shows the wait state until the completion handler calls WaitCursorChange(true).
            App.WaitCursorChange();
            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
            _worker.RunWorkerAsync();
        }
        #endregion Private Methods

    }
}
