/*
 * Lists contracts together with their location and primary phone, and opens a detail window for
 * any of them. Callers set Contracts and Locations before showing the window. On load, each
 * contract becomes one DnrObject row, which is written to DnrObjects. A Details button, which
 * carries its row in Tag, or a double-click on the list opens a non-modal ContractDetailWindow
 * owned by the main window. Closing through the close button sets DialogResult to true.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5.Misc
{
    /// <summary>
    /// Row model built in Window_Loaded. It pairs a contract with its matching location and its
    /// first primary phone number.
    /// </summary>
    public class DnrObject
    {
        public _Contract Contract { get; set; }
        /// <summary>
        /// Null when no entry in Locations has the LocationId of the contract's unit.
        /// </summary>
        public _Location Location { get; set; }
        /// <summary>
        /// Empty string, not null, when the contract's entity has no phone of type Primary.
        /// </summary>
        public string PrimaryPhoneNumber { get; set; }
        /// <summary>
        /// Never assigned here; the Reason column binds to Contract.MoveOutReason (do-not-rent is
        /// set at move-out) instead.
        /// </summary>
        public string Reason { get; set; }
    }

    /// <summary>
    /// Interaction logic for DoNotRentWindow.xaml
    /// </summary>
    public partial class DoNotRentWindow : Window
    {
        public static DependencyProperty ContractsProperty = DependencyProperty.Register("Contracts", typeof(_Contract[]), typeof(DoNotRentWindow));
        /// <summary>
        /// Written only by Window_Loaded, which builds it from Contracts and Locations.
        /// </summary>
        public static DependencyProperty DnrObjectsProperty = DependencyProperty.Register("DnrObjects", typeof(DnrObject[]), typeof(DoNotRentWindow));
        public static DependencyProperty LocationsProperty = DependencyProperty.Register("Locations", typeof(_Location[]), typeof(DoNotRentWindow));

        public _Contract[] Contracts
        {
            get { return (_Contract[])GetValue(ContractsProperty); }
            set { SetValue(ContractsProperty, value); }
        }

        public DnrObject[] DnrObjects
        {
            get { return (DnrObject[])GetValue(DnrObjectsProperty); }
            set { SetValue(DnrObjectsProperty, value); }
        }

        public _Location[] Locations
        {
            get { return (_Location[])GetValue(LocationsProperty); }
            set { SetValue(LocationsProperty, value); }
        }

        public DoNotRentWindow()
        {
            InitializeComponent();
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult needs the window to have been opened with ShowDialog. If it was
            // opened with Show, WPF throws InvalidOperationException here.
            DialogResult = true;
            Close();
        }

        private void buttonDetails_Click(object sender, RoutedEventArgs e)
        {
            // A Tag that is not a DnrObject yields null here, and ViewContract would then
            // dereference it.
            var dno = ((Button)sender).Tag as DnrObject;
            ViewContract(dno);
        }

        private void listviewContracts_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicks on an empty list, or with nothing selected, open nothing.
            if (listviewContracts != null && listviewContracts.Items.Count > 0 && listviewContracts.SelectedItem != null)
            {
                var dno = listviewContracts.SelectedItem as DnrObject;
                ViewContract(dno);
            }
        }

        /// <summary>
        /// Each call opens a separate non-modal window. It is handed the row's location and
        /// contract plus the main window's billing plans, so several detail windows can be open at
        /// once.
        /// </summary>
        private void ViewContract(DnrObject Dnro)
        {
            ContractDetailWindow cdw = new ContractDetailWindow();
            cdw.Owner = Application.Current.MainWindow;
            cdw.Location = Dnro.Location;
            cdw.Contract = Dnro.Contract;
            cdw.contractDetailControl.BillingPlans = ((MainWindow)Application.Current.MainWindow).billingPlansList;
            cdw.Show();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var dnrObjects = new List<DnrObject>();

            // If either array is null or empty, DnrObjects is left unchanged and no rows appear.
            if (Contracts != null && Contracts.Length > 0 && Locations != null && Locations.Length > 0)
            {
                foreach (var c in Contracts)
                {
                    var primaryPhoneNumber = "";
                    _Location dncloc = null;
                    //Get Primary Phone Number
                    if (c.Entity.Phones != null && c.Entity.Phones.Length > 0)
                    {
                        // The first Primary phone wins. For example, if the second and third
                        // phones are both Primary, the second one's number is used.
                        foreach (var p in c.Entity.Phones)
                        {
                            if (p.Type == EnumPhoneTypes.Primary)
                            {
                                primaryPhoneNumber = p.Number;
                                break;
                            }
                        }
                    }
                    //Find current location of contract item
                    foreach (var l in Locations)
                    {
                        // Linear search for each contract, so work grows with contracts times
                        // locations. On duplicate location ids, the first match is used.
                        if (l.LocationId == c.Unit.LocationId)
                        {
                            dncloc = l;
                            break;
                        }
                    }

                    DnrObject dno = new DnrObject();
                    dno.Contract = c;
                    dno.Location = dncloc;
                    dno.PrimaryPhoneNumber = primaryPhoneNumber;
                    dnrObjects.Add(dno);
                }

                // A fresh array is assigned, so the dependency property value changes as a whole.
                DnrObjects = dnrObjects.ToArray();
            }
        }
    }
}
