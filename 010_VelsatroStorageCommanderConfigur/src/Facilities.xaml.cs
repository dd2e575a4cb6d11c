/*
 * Shows and edits a list of facility locations held by a remote service. Window_Loaded starts a
 * background worker whose DoWork fetches the facilities into _estFacilities, and
 * RunWorkerCompleted moves them on the UI thread into the Locations dependency property and
 * selects the first entry. Add and edit open a FacilityDetails dialog and send the result through
 * UpdateLocation. Remove goes through RemoveLocation after a confirmation. The local list changes
 * only when the service reports success. Window_Closing detaches the list and tears down the
 * worker.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velsatro.StorageCommander.ConfigurationManager
{


    /// <summary>
    /// Interaction logic for Facilities.xaml
    /// </summary>
    public partial class Facilities : Window
    {
        /// <summary>
        /// Hands results from the worker thread to the completion handler, which clears it after
        /// copying, so it is null outside a load.
        /// </summary>
        private _Location[] _estFacilities;
        /// <summary>
        /// Created and started in Window_Loaded; unhooked, disposed and set to null in
        /// Window_Closing.
        /// </summary>
        private BackgroundWorker _worker;

        /// <summary>
        /// Registered under the name "Locations" so it matches the CLR wrapper below.
        /// </summary>
        public static DependencyProperty LocationProperty =
            DependencyProperty.Register("Locations", typeof(_Location[]), typeof(Facilities));

        /// <summary>
        /// Callers replace the whole array instead of changing it in place, so each change goes
        /// through SetValue and raises a property change.
        /// </summary>
        public _Location[] Locations
        {
            get { return (_Location[])GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }


        public Facilities()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on the worker thread and only writes the field. If the call throws, the error is
        /// logged and the field keeps its prior value, which is null after an earlier handoff.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                _estFacilities = App.estClient.GetLocations(null, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork, so setting the dependency property and the selection
        /// is allowed here.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Pairs with the argument-less WaitCursorChange call made in Window_Loaded before
                // the worker starts.
                App.WaitCursorChange(true);
                Locations = _estFacilities;
                _estFacilities = null;
                // Selection is only set when the fetch produced at least one item; an empty list
                // keeps no selection.
                if (listFacilities.Items.Count > 0)
                {
                    listFacilities.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        } 


        private void buttonAddFacility_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Seeds a blank location with one primary address and one primary phone, so the
                // details dialog has an entry of each to edit.
                var l = new _Location
                {
                    LocationInfo = new _Entity
                    {
                        BusinessName = "New Facility",
                        Addresses = new[] { new _Address() }
                    }
                };

                l.LocationInfo.Addresses[0].Type = EnumAddressTypes.Primary;
                l.LocationInfo.Phones = new[] { new _PhoneNumber() };
                l.LocationInfo.Phones[0].Type = EnumPhoneTypes.Primary;

                var facility = new FacilityDetails
                {
                    Owner = this,
                    Location = l
                };

                // ShowDialog returns a nullable bool, so a null result counts as a cancel the same
                // as false.
                bool result = facility.ShowDialog() == true;

                if (result)
                {
                    if (App.estClient.UpdateLocation(facility.Location, App.RegistrationAuthorization).Success)
                    {
                        // An array cannot grow, so the items are copied into a list, the new one
                        // is appended, and a new array is assigned so the property change fires.
                        var loc = new List<_Location>();
                        if (Locations.Length != 0)
                        {
                            loc.AddRange(Locations);
                        }

                        loc.Add(facility.Location);
                        Locations = loc.ToArray();
                        // Selects the new entry by reference, which works because that same object
                        // was just added to Locations.
                        listFacilities.SelectedItem = facility.Location;
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonFeatures_Click(object sender, RoutedEventArgs e)
        {
            var facilityFeatures = new FacilityFeatures { Owner = this };
            facilityFeatures.ShowDialog();
        }

        private void buttonMapFacilities_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var entities = new List<_Entity>();
                // Gathers the entity details of every location so all of them are plotted in a
                // single map request.
                foreach(var f in Locations)
                {
                    entities.Add(f.LocationInfo);
                }

                var mapLinks = App.estClient.GetGoogleMap(entities.ToArray(), "", MappingFunctionType.Plot, false, 3, App.RegistrationAuthorization);
                if(mapLinks != null && mapLinks.MapLink != null)
                {
                    // Opens the returned link with the shell's default handler for it.
                    Process.Start(mapLinks.MapLink);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonRemoveFacility_Click(object sender, RoutedEventArgs e)
        {
            // The prompt names the selected facility by its BusinessName and defaults to No.
            var result = MessageBox.Show(string.Format("Are you sure you want to remove the facility \"{0}\"?", ((_Location)listFacilities.SelectedItem).LocationInfo.BusinessName), "", MessageBoxButton.YesNo, MessageBoxImage.Error, MessageBoxResult.No);
            if(result == MessageBoxResult.Yes)
            {
                DeleteFacility();
            }
        }

        private void buttonSettings_Click(object sender, RoutedEventArgs e)
        {
            FacilitySettings();
        }

        /// <summary>
        /// In demo mode the handler shows a message and returns before any Units window is created.
        /// </summary>
        private void buttonUnits_Click(object sender, RoutedEventArgs e)
        {
            if (App.IsDemo)
            {
                MessageBox.Show("The Demo version does not allow editing of the units and sizes.\nPlease contact Velsatro Software for assistance at sales@vendor.example or 555-0100");
                return;
            }

            var u = new Units
            {
                Owner = this,
                _facility = (_Location)((Button)sender).Tag
            };

            u.ShowDialog();
        }

        /// <summary>
        /// The local list changes only when the service reports success. Otherwise the first error
        /// description is shown.
        /// </summary>
        private void DeleteFacility()
        {
            try
            {
                var result = App.estClient.RemoveLocation((_Location)listFacilities.SelectedItem, App.RegistrationAuthorization);
                if (result.Success)
                {
                    // Removes by reference and assigns a new array so the dependency property
                    // registers the change.
                    var loc = new List<_Location>(Locations);
                    loc.Remove((_Location)listFacilities.SelectedItem);
                    Locations = loc.ToArray();
                }
                else
                {
                    App.MessageBoxShow(result.ErrorDescription[0]);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Edits the selected location. After a successful update, the list's default collection
        /// view is refreshed so the items re-read their values; the array itself is not replaced.
        /// </summary>
        private void FacilitySettings()
        {
            try
            {
                var f = new FacilityDetails
                {
                    Owner = this,
                    Location = (_Location)listFacilities.SelectedItem
                };
                if(f.ShowDialog().GetValueOrDefault())
                {
                    var result = App.estClient.UpdateLocation(f.Location, App.RegistrationAuthorization);
                    if (!result.Success)
                    {
                        App.MessageBoxShow(string.Format("Error update location - {0}", result.ErrorDescription[0]));
                    }
                    else
                    {
                        // Update the listFacilities!
                        var view = (System.Windows.Data.ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(listFacilities.ItemsSource);
                        view?.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Opens settings only when the element under the mouse lies inside the selected item's
        /// container. ContainerFromIndex returns null when no container exists for that index, and
        /// that case is skipped.
        /// </summary>
        private void listFacilities_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (listFacilities.SelectedItem != null)
            {
                UIElement clickedElement = (UIElement)e.MouseDevice.DirectlyOver;
                if((listFacilities.ItemContainerGenerator.ContainerFromIndex(listFacilities.SelectedIndex) != null) &&
                   (clickedElement.IsDescendantOf((ListBoxItem)listFacilities.ItemContainerGenerator.ContainerFromIndex(listFacilities.SelectedIndex))))
                {
                    FacilitySettings();
                }
            }
        }

        /// <summary>
        /// Detaches the list from its data first, then unhooks and disposes the worker. Setting it
        /// to null keeps a repeated close from running this block twice.
        /// </summary>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Clear out ListBox
            listFacilities.ItemsSource = null;
            listFacilities.DataContext = null;

            if (_worker != null)
            {
                _worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                _worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
                _worker.Dispose();
                _worker = null;
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Copies the owner's icon, so the window needs an Owner set before it loads.
            this.Icon = Owner.Icon;
            App.WaitCursorChange();
            _worker = new BackgroundWorker();
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            // Starts only after both handlers are attached, so the completion event cannot be
            // missed.
            _worker.RunWorkerAsync();
        }

    }
}
