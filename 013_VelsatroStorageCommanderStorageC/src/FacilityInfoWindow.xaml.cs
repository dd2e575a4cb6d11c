/*
 * Shows a facility's details, its competitors and its unit features. The caller sets Owner and
 * Location before showing it. On load the window builds one address tab per address and starts a
 * BackgroundWorker that fetches competitors and features away from the UI thread. The results pass
 * through the private fields _competitors and _features and are copied into the Competition and
 * Features dependency properties when the worker completes. Map buttons ask the service for a map
 * link and open it, and closing the window detaches and disposes the worker.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for FacilityInfoWindow.xaml
    /// </summary>
    public partial class FacilityInfoWindow : Window
    {
        #region Fields
        /// <summary>
        /// Written by _worker_DoWork on the worker thread and read by _worker_RunWorkerCompleted
        /// afterwards. If a fetch throws, the field is left as it was, which is null on the first
        /// run.
        /// </summary>
        private ESTServices._Competition[] _competitors;
        private ESTServices._UnitFeature[] _features;
        /// <summary>
        /// Copied from Location in Window_Loaded because a dependency property can't be read from
        /// the worker thread, while a plain Guid field can.
        /// </summary>
        private Guid _locationId;
        private BackgroundWorker _worker;

        public static DependencyProperty CompetitionProperty = DependencyProperty.Register("Competition", typeof(ESTServices._Competition[]), typeof(FacilityInfoWindow));
        public static DependencyProperty FeaturesProperty = DependencyProperty.Register("Features", typeof(ESTServices._UnitFeature[]), typeof(FacilityInfoWindow));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(FacilityInfoWindow));
        #endregion Fields

        #region Properties
        public ESTServices._Competition[] Competition
        {
            get
            {
                return (ESTServices._Competition[])GetValue(CompetitionProperty);
            }
            set
            {
                SetValue(CompetitionProperty, value);
            }
        }

        public ESTServices._UnitFeature[] Features
        {
            get
            {
                return (ESTServices._UnitFeature[])GetValue(FeaturesProperty);
            }
            set
            {
                SetValue(FeaturesProperty, value);
            }
        }

        public ESTServices._Location Location
        {
            get
            {
                return (ESTServices._Location)GetValue(LocationProperty);
            }
            set
            {
                SetValue(LocationProperty, value);
            }
        }

        #endregion

        public FacilityInfoWindow()
        {
            InitializeComponent();
        }

        #region Event Handlers

        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Both calls share one try, so if the competitor call throws, the features are not
                // fetched either and the error is only logged.
                _competitors = App.estClient.GetCompetitorsFor(new Guid[] { _locationId }, true, false, App.RegistrationAuthorization);
                _features = App.estClient.GetUnitFeaturesFor(_locationId, true, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs back on the UI thread, where dependency properties may be set. Null results are
            // passed straight through.
            Competition = _competitors;
            Features = _features;
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.MainWindow.Focus();
            Close();
        }

        private void buttonViewMap_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Asks for a plotted map of this facility alone, labelled with its business name.
                // Any failure, including a missing LocationInfo, is caught and logged below.
                ESTServices._MapLinks maplink = App.estClient.GetGoogleMap(new ESTServices._Entity[] { Location.LocationInfo },
                    Location.LocationInfo.BusinessName, ESTServices.MappingFunctionType.Plot, false, 3, App.RegistrationAuthorization);

                if (maplink != null && maplink.MapLink != null)
                {
                    System.Diagnostics.Process.Start(maplink.MapLink);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonViewMapCompetitor_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The competitor to map is the _Competition held in the clicked button's Tag.
                ESTServices._Competition competitor = ((Button)sender).Tag as ESTServices._Competition;
                ESTServices._MapLinks maplink = App.estClient.GetGoogleMap(new ESTServices._Entity[] { competitor.Entity },
                    competitor.Entity.BusinessName, ESTServices.MappingFunctionType.Plot, false, 3, App.RegistrationAuthorization);

                if (maplink != null && maplink.MapLink != null)
                {
                    System.Diagnostics.Process.Start(maplink.MapLink);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            Application.Current.MainWindow.Focus();
            // Removes the handlers attached in Window_Loaded before disposing the worker.
            _worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            _worker.Dispose();
            _worker = null;
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must already be set, since its icon is read here.
            Icon = Owner.Icon;

            if (Location.LocationInfo.Addresses != null)
            {
                foreach (ESTServices._Address a in Location.LocationInfo.Addresses)
                {
                    // Each address becomes one tab, headed by the ToString of its Type, in the
                    // order of Addresses.
                    TabItem ti = new TabItem() { Header = a.Type.ToString() };
                    BasicAddressControl bac = new BasicAddressControl() { Address = a };
                    ti.Content = bac;
                    tabAddress.Items.Add(ti);
                }
            }

            // With no addresses the tab control is left empty and nothing is selected.
            if(tabAddress.Items.Count > 0)
            {
                tabAddress.SelectedIndex = 0;
            }

            _locationId = Location.LocationId;

            _worker = new BackgroundWorker();
            _worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            _worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            // Started only after _locationId is set, because DoWork reads that field.
            _worker.RunWorkerAsync();
        }

        #endregion
    }
}
