/*
 * Drives a window for managing rate-change products and applying them to storage contracts: it
 * loads the product and notice lists, loads a facility's sizes and unit features, queries matching
 * contracts, applies a chosen rate change to the ticked contracts, and lists pending changes
 * grouped by rate change, date or unit. Each server call that runs off the UI thread has its own
 * BackgroundWorker, whose DoWork fills a private field and whose RunWorkerCompleted copies that
 * field into a dependency property on the UI thread and then clears it. The workers exist only
 * after Window_Loaded runs outside design mode, and the caller must set Owner and Locations before
 * the window loads. SelectedFacility is shared by both facility combo boxes and the loaders that
 * read it, and _applyItems carries rows between the UI thread and both the query and apply
 * workers.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.ComponentModel;
using System.Windows.Input;
using QuaneniaSoftware;
using QuaneniaSoftware.Windows.Controls.Editors;
using WPFConverters;
using System.Printing;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Threading;
using System.Linq;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class RateChanges : Window
    {
        /// <summary>
        /// Each list the window shows is a dependency property registered without metadata, so its
        /// default is null. Only the completed handlers, which run on the UI thread, publish into
        /// these, because a DependencyObject rejects access from other threads.
        /// </summary>
        public static DependencyProperty ActiveChangesProperty =
            DependencyProperty.Register("ActiveChanges", typeof(_RateChangeItem[]), typeof(RateChanges));

        public static DependencyProperty ApplyItemsProperty =
            DependencyProperty.Register("ApplyItems", typeof(_RateChangeApplyItem[]), typeof(RateChanges));

        /// <summary>
        /// Facility read by the location loader, the contract query, notice generation, the
        /// contract picker and contact-source loading. A caller may set it before the window loads,
        /// and both facility combo boxes overwrite it.
        /// </summary>
        public Guid                           SelectedFacility;
        public              _RateChangeItem[] ActiveChanges
        {
            get => (_RateChangeItem[]) GetValue(ActiveChangesProperty);
            set => SetValue(ActiveChangesProperty, value);
        }
        public              _RateChangeApplyItem[]  ApplyItems
        {
            get => (_RateChangeApplyItem[]) GetValue(ApplyItemsProperty);
            set => SetValue(ApplyItemsProperty, value);
        }
        public static DependencyProperty LocationsProperty =
            DependencyProperty.Register("Locations", typeof(_DescriptionListItem[]), typeof(RateChanges));

        public              _DescriptionListItem[] Locations
        {
            get => (_DescriptionListItem[]) GetValue(LocationsProperty);
            set => SetValue(LocationsProperty, value);
        }
        public static DependencyProperty ProductsProperty =
            DependencyProperty.Register("Products", typeof(_Products[]), typeof(RateChanges));

        public              _Products[] Products
        {
            get => (_Products[]) GetValue(ProductsProperty);
            set => SetValue(ProductsProperty, value);
        }
        public static DependencyProperty RateChangeFilterProperty =
            DependencyProperty.Register("RateChangeFilter", typeof(_RateChangeFilter), typeof(RateChanges));

        public              _RateChangeFilter RateChangeFilter
        {
            get => (_RateChangeFilter) GetValue(RateChangeFilterProperty);
            set => SetValue(RateChangeFilterProperty, value);
        }
        public static DependencyProperty SizesProperty =
            DependencyProperty.Register("Sizes", typeof(_Size[]), typeof(RateChanges));

        public              _Size[] Sizes
        {
            get => (_Size[]) GetValue(SizesProperty);
            set => SetValue(SizesProperty, value);
        }
        public static DependencyProperty UnitFeaturesProperty =
            DependencyProperty.Register("UnitFeatures", typeof(_UnitFeature[]), typeof(RateChanges));

        public              _UnitFeature[] UnitFeatures
        {
            get => (_UnitFeature[]) GetValue(UnitFeaturesProperty);
            set => SetValue(UnitFeaturesProperty, value);
        }
        /// <summary>
        /// Private mirrors of the dependency properties. A worker fills one on its background
        /// thread, and the matching completed handler copies it into the property and sets it back
        /// to null.
        /// </summary>
        private _RateChangeItem[]              _activeChanges;
        private _RateChangeApplyItem[]         _applyItems;
        private _DescriptionListItem[]         _contactSources;
        /// <summary>
        /// Facility the pending list was last refreshed for, set just before the refresh worker
        /// starts.
        /// </summary>
        private Guid                           _locationId;
        private Guid[]                         _locationIds;
        private _NoticeDescriptionListItem[]   _notices;
        private _Products[]                    _products;
        /// <summary>
        /// Product and effective date captured on the UI thread before the apply worker starts, so
        /// the worker never reads controls.
        /// </summary>
        private DateTime                       _rateChangeDate;
        private _RateChangeFilter              _rateChangeFilter;
        /// <summary>
        /// Set when a facility is chosen while the location worker is busy; the completed handler
        /// then starts one more load.
        /// </summary>
        private bool                           _reloadLocation;
        private _Products                      _selectedProduct;
        private _Size[]                        _sizes;
        private _UnitFeature[]                 _unitFeatures;
        /// <summary>
        /// One worker per flow: product list, facility lookups, contract query, apply and
        /// pending-list refresh. All are created in Window_Loaded, and the Closing handler unhooks
        /// and disposes all but the refresh worker.
        /// </summary>
        private BackgroundWorker               _worker;
        private BackgroundWorker               _workerLocation;
        private BackgroundWorker               _workerQuery;
        private BackgroundWorker               _workerApply;
        private BackgroundWorker               _workerRefresh;
        ApplicationInsightWindow aiw;
        public RateChanges()
        {
            InitializeComponent();
        }

        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Thread.Sleep(1000);
                // A failure in either call is logged. Because _products is cleared after every
                // completion, a failed product call publishes null and empties the product list,
                // while _notices keeps its previous value.
                _products = App.estClient.GetProducts(Guid.Empty, EnumProductTypes.RateChange, true, false, App.RegistrationAuthorization);
                _notices = App.estClient.GetNoticesList( App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Publishes the product list, selects its first entry when there is one so the apply
        /// section has a rate change chosen, and reapplies the pending list's grouping.
        /// </summary>
        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Pairs with the App.WaitCursorChange() call made before each worker is started.
            App.WaitCursorChange(true);
            Products = _products;
            _products = null;

            if (Products != null && Products.Length > 0)
                comboRateChanges.SelectedIndex = 0;

            UpdateGroupAndSort();
        }

        void _workerApply_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Only rows whose ApplyRateChange box is ticked are sent. With no ticked rows
                // nothing is sent and Result is still set to true, so the completed handler shows
                // the success message and clears the list.
                List<_RateChangeApplyItem> items = new List<_RateChangeApplyItem>();

                if (_applyItems != null)
                {
                    foreach (_RateChangeApplyItem item in _applyItems)
                    {
                        if (item.ApplyRateChange)
                            items.Add(item);
                    }
                }

                // A server-side failure is reported in a message box and leaves Result unset, so
                // no success message is shown and the rows stay listed.
                if (items != null && items.Count > 0)
                {
                    Response response;

                    // The server receives the ticked rows with the product and date captured in
                    // buttonApply_Click; on failure only the first error description is shown.
                    response = App.estClient.ApplyRateChanges(items.ToArray(), _selectedProduct, _rateChangeDate, App.RegistrationAuthorization);

                    if (!response.Success)
                    {
                        App.MessageBoxShow(response.ErrorDescription[0]);
                        return;
                    }
                }

                e.Result = true;

                // Clearing the field here makes the completed handler empty the matching list
                // after a run. If a failure or an exception skips this line, the field still holds
                // the submitted rows, and the completed handler puts them back.
                _applyItems = null;

                App.DoEvents();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The success message shows only when DoWork reached the Result assignment. A server
        /// failure or an exception leaves Result null.
        /// </summary>
        void _workerApply_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            App.WaitCursorChange(true);

            if (e != null && e.Result != null && (bool) e.Result)
                App.MessageBoxShow("Rate Change Applied Successfully.");

            // Applies whatever DoWork left behind. That is null after a normal run, which clears
            // the list, or the original rows after a server failure or an exception.
            ApplyItems = _applyItems;
            _applyItems = null;
        }

        /// <summary>
        /// Loads the unit features in use and the sizes for SelectedFacility. The field is read
        /// when the worker runs, so a reload started from the completed handler picks up the latest
        /// choice.
        /// </summary>
        void _workerLocation_DoWork(object sender, DoWorkEventArgs e)
        {
            _unitFeatures = App.estClient.GetUnitFeaturesInUseAt(new Guid[]{SelectedFacility}, App.RegistrationAuthorization);
            _sizes = App.estClient.GetSizes(new Guid[]{SelectedFacility}, Guid.Empty, true, App.RegistrationAuthorization);
        }

        void _workerLocation_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            Sizes = _sizes;
            _sizes = null;

            UnitFeatures = _unitFeatures;
            _unitFeatures = null;

            // An array's default view is a ListCollectionView, so the cast holds. Setting
            // CustomSort inside DeferRefresh delays the re-sort by SizesSort until the block ends.
            ListCollectionView collection = (ListCollectionView) CollectionViewSource.GetDefaultView(Sizes);

            if (collection != null)
            {
                using (collection.DeferRefresh())
                {
                    collection.CustomSort = new SizesSort();
                }
                collection.Refresh();
            }

            // Catch-up for choices made during this load. SelectedFacility holds only the latest
            // choice, so one more run covers any number of changes. Example: picking A, then B,
            // then C while A loads sets the flag twice; after A completes, a single run loads C,
            // and B is never loaded.
            if (_reloadLocation)
            {
                _reloadLocation = false;
                _workerLocation.RunWorkerAsync();
            }
        }

        void _workerQuery_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // An exception is logged and leaves _applyItems as it was, normally null after the
                // last completion, which the completed handler reports as no matching contracts.
                _applyItems = App.estClient.GetRateChangeList(_rateChangeFilter, App.RegistrationAuthorization);

                if (SelectedFacility != Guid.Empty)
                    _sizes = App.estClient.GetSizes(new Guid[] { SelectedFacility }, Guid.Empty, true, App.RegistrationAuthorization);
                else
                    _sizes = null;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        void _workerQuery_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            App.WaitCursorChange(true);

            // Only a null result shows the message; an empty array is published as an empty list
            // with no message.
            if (_applyItems == null)
            {
                App.MessageBoxShow("No matching contracts found.");
                return;
            }

            ApplyItems = _applyItems;
            _applyItems = null;
        }

        void _workerRefresh_DoWork(object sender, DoWorkEventArgs e)
        {
            // Rate changes active from now at the facility of the last refresh, plus that
            // facility's units for the sort order below.
            _activeChanges = App.estClient.GetActiveRateChangeList(new Guid[] { _locationId }, DateTime.Now, App.RegistrationAuthorization);

            _Space[] units = App.estClient.GetUnits(new Guid[] {_locationId}, true, false, App.RegistrationAuthorization);

            // Truncates each start to midnight so rows on the same day compare equal and the
            // secondary sort decides. Example: unit B2 at 09:00 and unit A1 at 14:00 on one day
            // would otherwise sort by time; after truncation the lower UnitSort comes first.
            foreach (_RateChangeItem item in _activeChanges)
                item.RateChange.ActiveStart = new DateTime(item.RateChange.ActiveStart.Year, item.RateChange.ActiveStart.Month, item.RateChange.ActiveStart.Day, 0, 0, 0);

            // Copies each unit's SortOrder into its row, matching by unit name. The first unit
            // with that name wins, and a row with no match keeps the UnitSort it arrived with and
            // is logged.
            foreach (_RateChangeItem item in _activeChanges)
            {
                bool found = false;
                foreach (_Space unit in units)
                {
                    if (item.Contract.UnitName == unit.Name)
                    {
                        item.Contract.UnitSort = unit.SortOrder;
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    App.Log("Could not find the unit sort info for unit: " + item.Contract.UnitName);
                }
            }
        }

        /// <summary>
        /// Each new array has its own default view with no groups or sorts, so UpdateGroupAndSort
        /// runs after every publish.
        /// </summary>
        void _workerRefresh_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            App.WaitCursorChange(true);

            Mouse.OverrideCursor = Cursors.AppStarting;

            ActiveChanges = _activeChanges;

            _activeChanges = null;

            UpdateGroupAndSort();

            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// Merges the contracts picked in the selection dialog into the apply list. Existing rows
        /// keep their order and ticks; each picked contract whose ContractID is not already listed
        /// is appended ticked, so a contract picked twice appears once. Cancelling the dialog
        /// leaves the list unchanged.
        /// </summary>
        void buttonAddContracts_Click(object sender, RoutedEventArgs e)
        {
            SelectContractsWindow window = new SelectContractsWindow();

            // The dialog offers contracts of whichever facility last set SelectedFacility, from
            // either combo box or the caller.
            window.LocationId = SelectedFacility;

            window.Owner = this;
            
            if (window.ShowDialog().GetValueOrDefault())
            {
                List<_RateChangeApplyItem> items = new List<_RateChangeApplyItem>();

                if (ApplyItems != null)
                    items.AddRange(ApplyItems);
                bool found;
                foreach (_ContractListItem contractItem in window.SelectedContracts)
                {
                    found = false;
                    foreach (_RateChangeApplyItem item in items)
                    {
                        if (item.ContractID == contractItem.ContractId)
                        {
                            found = true;
                            break;
                        }
                    }

                    if (!found)
                    {
                        _RateChangeApplyItem rcitem = new _RateChangeApplyItem();
                        rcitem.ApplyRateChange = true;
                        rcitem.BusinessName    = contractItem.BusinessName;
                        rcitem.ContractID      = contractItem.ContractId;
                        rcitem.EntityID        = contractItem.EntityId;
                        rcitem.FirstName       = contractItem.FirstName;
                        rcitem.LastName        = contractItem.LastName;
                        rcitem.MiddleName      = contractItem.MiddleName;
                        rcitem.IsBusiness      = contractItem.Business;
                        rcitem.UnitID          = contractItem.UnitId;
                        rcitem.UnitName        = contractItem.UnitName;
                        rcitem.CurrentRate     = contractItem.CurrentRate;
                        items.Add(rcitem);
                    }
                }

                ApplyItems = items.ToArray();
            }
        }

        /// <summary>
        /// Captures the product and date, asks for confirmation with No as the default, and starts
        /// the apply worker. A click while an apply runs does nothing.
        /// </summary>
        void buttonApply_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_workerApply.IsBusy)
                {
                    Mouse.OverrideCursor = Cursors.AppStarting;

                    _selectedProduct = (_Products) comboRateChanges.SelectedItem;
                    // Only the picker's calendar date is used, marked as local. With no date or no
                    // rate change selected, this line or the prompt throws, and the catch logs it
                    // without starting the worker.
                    _rateChangeDate = DateTime.SpecifyKind(dateEffective.Value.Value.Date, DateTimeKind.Local);

                    if (App.MessageBoxShow(string.Format("Apply the \"{0}\" rate change on {1} to the selected units?", _selectedProduct.Description, _rateChangeDate.ToShortDateString()), FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                    {
                        App.WaitCursorChange();

                        // The worker gets the displayed array itself, so its rows are the ones the
                        // user ticked; the completed handler later restores or clears ApplyItems
                        // from this field.
                        _applyItems = ApplyItems;
                        _workerApply.RunWorkerAsync();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
            finally
            {
                // The override cursor is cleared as soon as the click returns, whether or not the
                // worker started.
                Mouse.OverrideCursor = null;
            }
        }
        /// <summary>
        /// Unticks every listed row in place, so the next apply sends none of them until they are
        /// ticked again.
        /// </summary>
        void buttonClearAllMatching_Click(object sender, RoutedEventArgs e)
        {
            foreach (_RateChangeApplyItem item in listMatchingContracts.Items)
                item.ApplyRateChange = false;
        }

        /// <summary>
        /// Changes the filter object held by the dependency property in place; the property keeps
        /// the same reference.
        /// </summary>
        void buttonClearSize_Click(object sender, RoutedEventArgs e)
        {
            RateChangeFilter.SizeId = Guid.Empty;
        }

        void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The button's Tag holds a contract id. The first contract returned is shown in a modeless
        /// detail window owned by the main window, with the first facility found for that
        /// contract's unit and the main window's billing plans.
        /// </summary>
        void buttonContractDetails_Click(object sender, RoutedEventArgs e)
        {
            var contracts = App.estClient.GetContracts((Guid) ((Button) sender).Tag, true, false, App.RegistrationAuthorization);

            if (contracts != null && contracts.Length > 0)
            {
                var locations = App.estClient.GetLocations(new Guid[] { contracts[0].Unit.LocationId }, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);

                ContractDetailWindow window = new ContractDetailWindow();
                if (locations != null) window.Location = locations[0];
                window.Owner = Application.Current.MainWindow;
                window.contractDetailControl.BillingPlans = ((MainWindow)Application.Current.MainWindow).billingPlansList;
                window.Contract = contracts[0];
                window.Show();
            }
        }

        /// <summary>
        /// Same lookup and window as buttonContractDetails_Click, with any exception logged.
        /// </summary>
        void buttonDetails_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                var contracts = App.estClient.GetContracts((Guid)((Button)sender).Tag, true, false, App.RegistrationAuthorization);

                if (contracts != null && contracts.Length > 0)
                {
                    var locations = App.estClient.GetLocations(new Guid[] { contracts[0].Unit.LocationId }, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);

                    ContractDetailWindow window = new ContractDetailWindow();
                    if (locations != null)
                        window.Location = locations[0];

                    window.Owner = Application.Current.MainWindow;

                    window.Contract = contracts[0];
                    window.contractDetailControl.BillingPlans = ((MainWindow)Application.Current.MainWindow).billingPlansList;
                    window.Show();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        void buttonEdit_Click(object sender, RoutedEventArgs e)
        {
            EditCurrentItem();
        }

        /// <summary>
        /// Generates notices for SelectedFacility as of now, on the UI thread. The button is
        /// disabled and the cursor changed before the blocking server call and restored after it.
        /// </summary>
        void buttonGenNotices_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Mouse.OverrideCursor = Cursors.AppStarting;
                buttonGenNotices.IsEnabled = false;
                App.DoEvents();

                Guid[] docIds =  App.estClient.GenerateRateChangeNotices(new Guid[] { SelectedFacility }, DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local), App.RegistrationAuthorization);

                buttonGenNotices.IsEnabled = true;
                App.DoEvents();
                Mouse.OverrideCursor = null;


                // Any generated document id opens the main window's pending-document window; none
                // shows a message.
                if (docIds != null && docIds.Length > 0)
                {
                    MainWindow mw = (MainWindow) Application.Current.MainWindow;
                    mw.ShowPendingDocWindow();
                }
                else
                    App.MessageBoxShow("No Notices Generated.");
            }
            catch (Exception ex)
            {
                Mouse.OverrideCursor = null;
                buttonGenNotices.IsEnabled = false;
                App.DoEvents();

                App.LogError(ex);
            }
        }

        /// <summary>
        /// Creates a blank rate-change product with an empty vendor and edits it in the details
        /// dialog with the notices and contact sources loaded earlier. A save failure shows the
        /// first error; a success reloads the product list. RunWorkerAsync throws if the product
        /// worker is still busy, and that is logged.
        /// </summary>
        void buttonNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                RateChangeDetails window = new RateChangeDetails();
                window.Owner = this;

                window.RateChangeProduct = new _Products();
                window.RateChangeProduct.Type = EnumProductTypes.RateChange;
                window.RateChangeProduct.Vendor = new _Entity();
                window.Notices = _notices;
                window.ContactSources = _contactSources;

                if (window.ShowDialog().GetValueOrDefault())
                {
                    Response_Product response;

                    response = App.estClient.UpdateProduct(window.RateChangeProduct, App.RegistrationAuthorization);

                    if (!response.Success)
                    {
                        App.MessageBoxShow(response.ErrorDescription[0]);
                        return;
                    }

                    App.WaitCursorChange();
                    _worker.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Builds the query filter from the window's filter object and control state, then starts
        /// the query worker; a click while a query runs does nothing.
        /// </summary>
        void buttonQueryContracts_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (!_workerQuery.IsBusy)
                {
                    App.WaitCursorChange();

                    // This is the same object the dependency property holds, so the feature and
                    // facility lists set below also change the bound filter.
                    _rateChangeFilter = RateChangeFilter;

                    List<_UnitFeature> featureIds = new List<_UnitFeature>();

                    // Reads each feature's check box from its generated container.
                    // ContainerFromIndex returns null for items without a container, and those
                    // features count as unticked.
                    for (Int32 x = 0; x < listFeatures.Items.Count; x++)
                    {
                        ListBoxItem oListBoxItem = (ListBoxItem) listFeatures.ItemContainerGenerator.ContainerFromIndex(x);

                        if (oListBoxItem != null)
                        {
                            ContentPresenter presenter = App.FindVisualChild<ContentPresenter>(oListBoxItem);

                            if (presenter != null)
                            {
                                CheckBox check = (CheckBox) presenter.ContentTemplate.FindName("checkFeature", presenter);

                                if (check.IsChecked.GetValueOrDefault())
                                    featureIds.Add(check.Tag as _UnitFeature);
                            }
                        }
                    }

                    // No ticked features sends null rather than an empty array.
                    if (featureIds.Count == 0)
                        _rateChangeFilter.UnitFeatures = null;
                    else
                        _rateChangeFilter.UnitFeatures = featureIds.ToArray();

                    // The query covers only the facility picked in comboFacilities; with none
                    // picked this line throws and the catch logs it.
                    _rateChangeFilter.Facilities = new Guid[]{((_DescriptionListItem)comboFacilities.SelectedItem).Identifier};

                    _workerQuery.RunWorkerAsync();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Refreshes the pending list for the facility in comboPendingFacilities, or prompts and
        /// opens the drop-down when none is selected. Nothing happens while a refresh runs or
        /// before the workers exist.
        /// </summary>
        void buttonRefresh_Click(object sender, RoutedEventArgs e)
        {
            if (_workerRefresh != null && !_workerRefresh.IsBusy)
            {
                if (comboPendingFacilities.SelectedItem != null)
                {
                    App.WaitCursorChange();
                    _locationId = ((_DescriptionListItem) comboPendingFacilities.SelectedItem).Identifier;
                    _workerRefresh.RunWorkerAsync();
                }
                else
                {
                    App.MessageBoxShow("Please select a facility.");
                    comboPendingFacilities.IsDropDownOpen = true;
                    comboPendingFacilities.Focus();
                }
            }
        }

        /// <summary>
        /// Asks before the try block, then deletes one pending rate change from its contract on the
        /// server. Only after the server reports success is the row held in the button's Tag
        /// removed from a copy of ActiveChanges and the grouping reapplied.
        /// </summary>
        void buttonRemove_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = App.MessageBoxShow("Remove the selected rate change from the contract?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
            try
            {
                if (result == MessageBoxResult.Yes)
                {
                    _RateChangeItem item = (_RateChangeItem) ((Button) sender).Tag;

                    _AssociatedIdentifiersItem id = new _AssociatedIdentifiersItem();
                    id.AssociatedId = item.RateChange.ProductId;
                    id.ContractId = item.Contract.ContractId;
                    // The location is the facility the pending list was last refreshed for.
                    id.LocationId = _locationId;

                    Response response = App.estClient.DeleteRateChange(id, App.RegistrationAuthorization);

                    if (!response.Success)
                    {
                        App.MessageBoxShow(response.ErrorDescription[0]);
                        return;
                    }

                    List<_RateChangeItem> items = new List<_RateChangeItem>();

                    items.AddRange(ActiveChanges);
                    items.Remove((_RateChangeItem) ((Button) sender).Tag);

                    ActiveChanges = items.ToArray();
                    UpdateGroupAndSort();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Empties the apply list by publishing null; nothing is sent to the server.
        /// </summary>
        void buttonRemoveAll_Click(object sender, RoutedEventArgs e)
        {
            ApplyItems = null;
        }

        /// <summary>
        /// Deletes a rate-change product on the server and, on success, removes that same object
        /// from a copy of Products.
        /// </summary>
        void buttonRemoveProduct_Click(object sender, RoutedEventArgs e)
        {
            MessageBoxResult result = App.MessageBoxShow("Remove the selected rate change?", "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
            try
            {
                if (result == MessageBoxResult.Yes)
                {
                    Response_Product response;

                    response = App.estClient.RemoveProduct((_Products) ((Button) sender).Tag, App.RegistrationAuthorization);

                    if (!response.Success)
                    {
                        App.MessageBoxShow(response.ErrorDescription[0]);
                        return;
                    }

                    List<_Products> products = new List<_Products>();

                    products.AddRange(Products);
                    products.Remove((_Products) ((Button) sender).Tag);

                    Products = products.ToArray();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Ticks every listed row in place so the next apply sends all of them.
        /// </summary>
        void buttonSelectAllMatching_Click(object sender, RoutedEventArgs e)
        {
            foreach (_RateChangeApplyItem item in listMatchingContracts.Items)
                item.ApplyRateChange = true;
        }

        /// <summary>
        /// Each facility choice reloads that facility's sizes and unit features. A choice made
        /// while a load runs is loaded when that load completes. Clearing the choice leaves the
        /// previously loaded lists in place.
        /// </summary>
        void comboFacilities_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboFacilities.SelectedItem != null)
            {
                SelectedFacility = ((_DescriptionListItem)comboFacilities.SelectedItem).Identifier;

                if (_workerLocation.IsBusy)
                    _reloadLocation = true;
                else
                    _workerLocation.RunWorkerAsync();
            }
            else
            {
                SelectedFacility = Guid.Empty;
            }
        }

        /// <summary>
        /// Sets the shared SelectedFacility from the pending combo and reloads products and notices
        /// when the product worker exists and is idle.
        /// </summary>
        void comboPendingFacilities_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            SelectedFacility = ((_DescriptionListItem)comboPendingFacilities.SelectedItem).Identifier;

            if (_worker != null && !_worker.IsBusy)
                _worker.RunWorkerAsync();

            buttonRefresh.Click += new RoutedEventHandler(buttonRefresh_Click);
        }

        /// <summary>
        /// Opens the details dialog on the selected product object itself, so edits change the
        /// listed object before the save. A confirmed dialog is saved and the product list
        /// reloaded; a save failure shows the first error.
        /// </summary>
        void EditCurrentItem()
        {
            if (listRateChanges.SelectedItem != null)
            {
                RateChangeDetails window = new RateChangeDetails();
                window.Owner = this;
                window.Notices = _notices;
                window.RateChangeProduct = (_Products) listRateChanges.SelectedItem;
                window.ContactSources = _contactSources;

                if (window.ShowDialog().GetValueOrDefault())
                {
                    Response_Product response;

                    response = App.estClient.UpdateProduct(window.RateChangeProduct, App.RegistrationAuthorization);

                    if (!response.Success)
                    {
                        App.MessageBoxShow(response.ErrorDescription[0]);
                        return;
                    }

                    App.WaitCursorChange();
                    _worker.RunWorkerAsync();
                }
            }
        }

        /// <summary>
        /// Opens the editor only when the element under the mouse lies inside the selected item's
        /// container, so double-clicks elsewhere in the list do nothing.
        /// </summary>
        void listRateChanges_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (listRateChanges.SelectedItem != null)
            {
                UIElement originalElement = (UIElement) e.MouseDevice.DirectlyOver;

                if (listRateChanges.ItemContainerGenerator.ContainerFromIndex(listRateChanges.SelectedIndex) != null && originalElement.IsDescendantOf((ListBoxItem) listRateChanges.ItemContainerGenerator.ContainerFromIndex(listRateChanges.SelectedIndex)))
                    EditCurrentItem();
            }
        }

        /// <summary>
        /// Each grouping radio button regroups the pending list as soon as it is checked.
        /// </summary>
        void radioContract_Checked(object sender, RoutedEventArgs e)
        {
            UpdateGroupAndSort();
        }

        void radioDate_Checked(object sender, RoutedEventArgs e)
        {
            UpdateGroupAndSort();
        }

        void radioRateChange_Checked(object sender, RoutedEventArgs e)
        {
            UpdateGroupAndSort();
        }

        /// <summary>
        /// Applies one of three group-and-sort layouts to the pending list's default view, chosen
        /// by the checked radio button; with none checked the view is left as it is. Each layout
        /// clears existing groups and sorts before adding its own, so switching modes never stacks
        /// them. Within a rate-change or date group rows follow UnitSort; unit mode orders by
        /// UnitSort, then start date.
        /// </summary>
        void UpdateGroupAndSort()
        {
            // Returns without work while listPending is null.
            if (listPending != null)
            {
                Mouse.OverrideCursor = Cursors.AppStarting;

                ListCollectionView collection = (ListCollectionView) CollectionViewSource.GetDefaultView(listPending.ItemsSource);

                if (collection != null)
                {
                    if (radioRateChange.IsChecked.GetValueOrDefault())
                    {
                        collection.GroupDescriptions.Clear();
                        collection.GroupDescriptions.Add(new PropertyGroupDescription("RateChange.Description"));
                        collection.SortDescriptions.Clear();
                        collection.SortDescriptions.Add(new SortDescription("RateChange.Description", ListSortDirection.Ascending));
                        collection.SortDescriptions.Add(new SortDescription("Contract.UnitSort", ListSortDirection.Ascending));
                    }
                    else if (radioDate.IsChecked.GetValueOrDefault())
                    {
                        collection.GroupDescriptions.Clear();
                        collection.GroupDescriptions.Add(new PropertyGroupDescription("RateChange.ActiveStart", new DateOnlyConverter()));
                        collection.SortDescriptions.Clear();
                        collection.SortDescriptions.Add(new SortDescription("RateChange.ActiveStart", ListSortDirection.Ascending));
                        collection.SortDescriptions.Add(new SortDescription("Contract.UnitSort", ListSortDirection.Ascending));
                    }
                    else if (radioContract.IsChecked.GetValueOrDefault())
                    {
                        collection.GroupDescriptions.Clear();
                        collection.GroupDescriptions.Add(new PropertyGroupDescription("Contract.UnitName"));
                        collection.SortDescriptions.Clear();
                        collection.SortDescriptions.Add(new SortDescription("Contract.UnitSort", ListSortDirection.Ascending));
                        collection.SortDescriptions.Add(new SortDescription("RateChange.ActiveStart", ListSortDirection.Ascending));
                    }
                }

                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// Requires Owner and Locations to be set beforehand: the icon is copied from the owner and
        /// every location id is collected. It then sets filter defaults, selects the first pending
        /// facility, loads contact sources synchronously, and outside design mode creates the
        /// workers, starts the product load and preselects the caller's facility.
        /// </summary>
        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            Icon = Owner.Icon;

            aiw = new ApplicationInsightWindow("Rate Changes");

            // The earliest allowed effective date is tomorrow.
            dateEffective.Minimum = DateTime.Today.AddDays(1);

            dateEffective.Value  = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
            dateMoveIn.Value     = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
            dateLastChange.Value = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);

            List<Guid> locationIds = new List<Guid>();
            
            foreach (_DescriptionListItem Location in Locations)
                locationIds.Add(Location.Identifier);

            _locationIds = locationIds.ToArray();

            RateChangeFilter = new _RateChangeFilter();
            RateChangeFilter.MoveInDate = DateTime.Today;
            RateChangeFilter.LastChangeDate = DateTime.Today;

            // If this raises SelectionChanged, its handler overwrites SelectedFacility with the
            // first pending facility before the lines below read it; _worker does not exist yet,
            // so that handler starts no load.
            comboPendingFacilities.SelectedIndex = 0;

            // Contact sources for the new and edit dialogs are loaded once here, for the facility
            // current at this point.
            _contactSources = App.estClient.GetContractSourceListFor(new Guid[] {SelectedFacility}, EnumMarketType.Source, App.RegistrationAuthorization);

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _worker = new BackgroundWorker();
                _worker.DoWork += _worker_DoWork;
                _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

                _workerRefresh = new BackgroundWorker();
                _workerRefresh.DoWork += _workerRefresh_DoWork;
                _workerRefresh.RunWorkerCompleted += _workerRefresh_RunWorkerCompleted;

                _workerLocation = new BackgroundWorker();
                _workerLocation.DoWork += _workerLocation_DoWork;
                _workerLocation.RunWorkerCompleted += _workerLocation_RunWorkerCompleted;

                _workerQuery = new BackgroundWorker();
                _workerQuery.DoWork += _workerQuery_DoWork;
                _workerQuery.RunWorkerCompleted += _workerQuery_RunWorkerCompleted;

                _workerApply = new BackgroundWorker();
                _workerApply.DoWork += _workerApply_DoWork;
                _workerApply.RunWorkerCompleted += _workerApply_RunWorkerCompleted;

                App.WaitCursorChange();
                _worker.RunWorkerAsync();

                // When the matching location is among comboFacilities' items, selecting it raises
                // that combo's SelectionChanged handler, which starts the location load.
                if (SelectedFacility != Guid.Empty)
                {
                    foreach (_DescriptionListItem Location in Locations)
                    {
                        if (SelectedFacility == Location.Identifier)
                        {
                            comboFacilities.SelectedItem = Location;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Cancels the close while the product, location or query worker is busy, checking them in
        /// that order; workers checked before the busy one are already unhooked, disposed and set
        /// to null. The apply worker never blocks the close: its handlers are detached first, so an
        /// apply still running ends with no message or list update, and it is disposed only if
        /// idle.
        /// </summary>
        void windowRateChange_Closing(object sender, CancelEventArgs e)
        {
            if (_worker != null)
            {
                if (_worker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                _worker.DoWork -= _worker_DoWork;
                _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                _worker.Dispose();
                _worker = null;
            }

            if (_workerLocation != null)
            {
                if (_workerLocation.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                _workerLocation.DoWork -= _workerLocation_DoWork;
                _workerLocation.RunWorkerCompleted -= _workerLocation_RunWorkerCompleted;
                _workerLocation.Dispose();
                _workerLocation = null;
            }

            if (_workerQuery != null)
            {
                if (_workerQuery.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                _workerQuery.DoWork -= _workerQuery_DoWork;
                _workerQuery.RunWorkerCompleted -= _workerQuery_RunWorkerCompleted;
                _workerQuery.Dispose();
                _workerQuery = null;
            }

            if (_workerApply != null)
            {
                _workerApply.DoWork -= _workerApply_DoWork;
                _workerApply.RunWorkerCompleted -= _workerApply_RunWorkerCompleted;

                if (!_workerApply.IsBusy)
                {
                    _workerApply.Dispose();
                    _workerApply = null;
                }
            }
            // Posts the page view through the insight window created in Window_Loaded and returns
            // focus to the main window.
            aiw.PostPageView();
            Application.Current.MainWindow.Focus();
        }
    }
}
