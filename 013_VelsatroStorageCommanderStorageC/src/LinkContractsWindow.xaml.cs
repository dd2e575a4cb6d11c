/*
 * Re-points one or more secondary contracts at the entity of a chosen primary contract at the
 * current location. The caller supplies ContractList and Location. The two select buttons open
 * SelectContractsWindow over that list: the primary button stores the first pick as Contract, and
 * the secondary button stores the whole pick as SelectedContracts. buttonOK_Click then loads each
 * selected contract in full, copies the primary's EntityId onto it and saves it. The page view is
 * posted on close by the tracker created on load.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for LinkContractsWindow.xaml
    /// </summary>
    public partial class LinkContractsWindow : Window
    {
        private ApplicationInsightWindow aiw;

        #region Dependency Properties
        /// <summary>
        /// Registered under the name ContractList to match the wrapper property, although the field
        /// is named differently; bindings use the registered name.
        /// </summary>
        public static readonly DependencyProperty ContractListItemProperty = DependencyProperty.Register("ContractList", typeof(ESTServices._ContractListItem[]), typeof(LinkContractsWindow));
        public ESTServices._ContractListItem[] ContractList    
        {
            get { return (ESTServices._ContractListItem[])GetValue(ContractListItemProperty); }
            set
            {
                SetValue(ContractListItemProperty, value);
            }
        }

        /// <summary>
        /// Primary contract set by buttonSelectPrimary_Click; only its EntityId is used when
        /// linking.
        /// </summary>
        public static readonly DependencyProperty ContractProperty = DependencyProperty.Register("Contract", typeof(ESTServices._ContractListItem), typeof(LinkContractsWindow));
        public ESTServices._ContractListItem Contract    
        {
            get { return (ESTServices._ContractListItem)GetValue(ContractProperty); }
            set
            {
                SetValue(ContractProperty, value);
            }
        }

        public static readonly DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(LinkContractsWindow));
        public ESTServices._Location Location
        {
            get { return (ESTServices._Location)GetValue(LocationProperty); }
            set
            {
                SetValue(LocationProperty, value);
            }
        }

        /// <summary>
        /// Secondary contracts to re-point; each successful secondary selection replaces the whole
        /// array.
        /// </summary>
        public static readonly DependencyProperty SelectedContractsProperty = DependencyProperty.Register("SelectedContracts", typeof(ESTServices._ContractListItem[]), typeof(LinkContractsWindow));
        public ESTServices._ContractListItem[] SelectedContracts
        {
            get { return (ESTServices._ContractListItem[])GetValue(SelectedContractsProperty); }
            set
            {
                SetValue(SelectedContractsProperty, value);
            }
        }
        #endregion

        #region Constructor
        public LinkContractsWindow()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Points each chosen secondary contract at the primary contract's entity. Contracts are
        /// fetched and saved one at a time, so an exception or a failed reply part way leaves
        /// earlier ones already saved and keeps the window open.
        /// </summary>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // The wait cursor is switched on here and restored with WaitCursorChange(true) on each
            // of the three exit paths.
            App.WaitCursorChange();
            try
            {
                foreach (ESTServices._ContractListItem cli in SelectedContracts)
                {
                    // The list item is not what UpdateContract takes, so the full contract is
                    // fetched by id. Only the first returned contract is updated, and a null reply
                    // skips that item without any message.
                    ESTServices._Contract[] cts = App.estClient.GetContracts(cli.ContractId, true, false, App.RegistrationAuthorization);
                    if (cts != null)
                    {
                        cts[0].EntityId = Contract.EntityId;
                        ESTServices.Response_Contract response = App.estClient.UpdateContract(cts[0], App.RegistrationAuthorization);
                        if (!response.Success)
                        {
                            App.WaitCursorChange(true);
                            App.MessageBoxShow(response.ErrorDescription[0]);
                            return;
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                App.WaitCursorChange(true);
                App.LogError(ee);
                return;
            }

            App.WaitCursorChange(true);
            Close();
        }

        private void buttonSelectPrimary_Click(object sender, RoutedEventArgs e)
        {
            // Open the Contracts window in primary mode
            SelectContractsWindow wnd = new SelectContractsWindow
            {
                contractListCtrl =
                {
                    ContractListItems = ContractList
                },
                LocationId = Location.LocationId,
                Owner = this
            };

            // A cancelled dialog or an empty selection leaves Contract unchanged; if several
            // contracts were picked, only the first becomes the primary.
            if ((bool)wnd.ShowDialog() && wnd.SelectedContracts != null && wnd.SelectedContracts.Length > 0)
            {
                Contract = wnd.SelectedContracts[0];
            }
        }

        private void buttonSelectSecondary_Click(object sender, RoutedEventArgs e)
        {
            SelectContractsWindow wnd = new SelectContractsWindow
            {
                contractListCtrl =
                {
                    ContractListItems = ContractList
                },
                LocationId = Location.LocationId,
                Owner = this
            };

            if ((bool)wnd.ShowDialog() && wnd.SelectedContracts != null && wnd.SelectedContracts.Length > 0)
            {
                // Unlike the primary pick, every selected contract is kept.
                SelectedContracts = wnd.SelectedContracts;
            }
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Focus goes back to the application's main window rather than to Owner.
            aiw.PostPageView();
            Application.Current.MainWindow.Focus();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The tracker is created on load so that PostPageView in Window_Closing has one to
            // post.
            aiw = new ApplicationInsightWindow("Link Contracts");
        }
        #endregion
    }
}
