/*
 * Manages the insurance product catalogue and which of those products each facility offers. On
 * load, a background worker fetches insurance products, facility locations, insurance vendors and
 * accounts from the service client. When it completes, those results are bound to the main product
 * list, the picklist's source list and the facility combo. Selecting a facility loads its assigned
 * products into the picklist's selection list. The picklist buttons only rebuild the in-memory
 * facilityProducts array, which is written back to the service through SaveCrossInsurance. Every
 * add, delete or picklist change replaces an array instead of mutating it, so the affected lists
 * are rebound and SetPicklistSort re-applies grouping and sorting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;

namespace Velsatro.StorageCommander.ConfigurationManager {
    /// <summary>
    /// Interaction logic for Insurance.xaml
    /// </summary>
    public partial class Insurance : Window {
        #region Fields: (7)

        /// <summary>
        /// Backs Facilities as a dependency property so bindings on this window can observe the
        /// loaded location array.
        /// </summary>
        public static DependencyProperty FacilitiesProperty = DependencyProperty.Register("Facilities", typeof(ESTServices._Location[]), typeof(Insurance));
        /// <summary>
        /// The current facility's assigned insurance products, shown in picklist.listSelection.
        /// Each picklist button replaces this array, and Clear All sets it to null.
        /// </summary>
        public ESTServices._Products[] facilityProducts;

        /// <summary>
        /// Accounts fetched by the worker and handed to every InsuranceDetails dialog.
        /// </summary>
        private ESTServices._Account[] _accounts;
        /// <summary>
        /// Holds the fetched locations only between DoWork and RunWorkerCompleted, which moves them
        /// into Facilities and then clears this field.
        /// </summary>
        private ESTServices._Location[] _facilities;
        /// <summary>
        /// Created in Window_Loaded and torn down in Window_Closing; while it is busy the window
        /// refuses to close.
        /// </summary>
        private BackgroundWorker _worker;

        /// <summary>
        /// Every insurance product, shared as ItemsSource by listItems and picklist.listSource. It
        /// stays null if loading failed.
        /// </summary>
        private ESTServices._Products[] products;
        /// <summary>
        /// Insurance vendors offered in InsuranceDetails; refetched after the vendor editor returns
        /// true.
        /// </summary>
        private ESTServices._Entity[] Vendors;

        #endregion Fields

        #region Constructors: (1)

        public Insurance()
        {
            this.InitializeComponent();
        }

        #endregion Constructors

        #region Properties: (1)

        public ESTServices._Location[] Facilities {
            get {
                return (ESTServices._Location[])this.GetValue(FacilitiesProperty);
            }
            set {
                this.SetValue(FacilitiesProperty, value);
            }
        }

        #endregion Properties

        #region Methods: (21)

        // Private Methods: (21)

        private void _worker_DoWork(object sender, DoWorkEventArgs e) {
            // Runs off the UI thread, so it only assigns fields and leaves all binding to
            // RunWorkerCompleted. Calls run in sequence, and a failure is logged and skips the
            // rest: if GetLocations throws, products is set but _facilities, Vendors and _accounts
            // stay null.
            try {
                products = App.estClient.GetProducts(Guid.Empty, ESTServices.EnumProductTypes.Insurance, true, false, App.RegistrationAuthorization);
                 _facilities = App.estClient.GetLocations(null, true, false, ESTServices.EnumLocationTypes.Facility, App.RegistrationAuthorization);
                Vendors = App.estClient.GetEntities(Guid.Empty, true, false, ESTServices.EnumEntityTypes.InsuranceVendor, App.RegistrationAuthorization);
                _accounts = App.estClient.GetAccounts(0, true, false, App.RegistrationAuthorization);
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Runs on the UI thread after DoWork returns, including when DoWork caught and logged an
        /// exception.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            listItems.ItemsSource = products;
            if (listItems.Items.Count > 0) {
                listItems.SelectedIndex = 0;
            }

            // GetDefaultView yields null for a null ItemsSource, so the grouping is skipped when
            // products failed to load.
            ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(listItems.ItemsSource);
            if (view != null) {
                view.SortDescriptions.Clear();
                view.SortDescriptions.Add(new SortDescription("Vendor.BusinessName", ListSortDirection.Ascending));
                view.SortDescriptions.Add(new SortDescription("Coverage", ListSortDirection.Ascending));
                view.SortDescriptions.Add(new SortDescription("Amount", ListSortDirection.Ascending));
                view.GroupDescriptions.Clear();
                view.GroupDescriptions.Add(new PropertyGroupDescription("Vendor.BusinessName"));
                view.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
            }

            picklist.listSource.ItemsSource = products;
            if (products != null && products.Length > 0) {
                picklist.listSource.SelectedIndex = 0;
            }

            // Once Facilities holds the array, setting SelectedIndex to 0 raises
            // comboFacilities_SelectionChanged, which loads the first facility's assigned
            // products.
            this.Facilities = _facilities;
            _facilities = null;
            if (this.Facilities != null && this.Facilities.Length > 0) {
                comboFacilities.SelectedIndex = 0;
            }

            // Restores the cursor that Window_Loaded switched to waiting before starting the
            // worker.
            App.WaitCursorChange(true);
        }

        /// <summary>
        /// Removes the highlighted selection items from facilityProducts, treating a null array as
        /// empty, so the result is an empty array rather than null. Rebinding to the new array
        /// creates a new default view, hence the SetPicklistSort call.
        /// </summary>
        private void buttonClear_Click(object sender, RoutedEventArgs e) {
            List<ESTServices._Products> list = new List<ESTServices._Products>(this.facilityProducts ?? new ESTServices._Products[0]);
            foreach (ESTServices._Products it in this.picklist.listSelection.SelectedItems) {
                list.Remove(it);
            }
            this.facilityProducts = list.ToArray();
            this.picklist.listSelection.ItemsSource = this.facilityProducts;
            SetPicklistSort();
        }

        /// <summary>
        /// Leaves facilityProducts null rather than empty, and a later save sends that null to the
        /// service.
        /// </summary>
        private void buttonClearAll_Click(object sender, RoutedEventArgs e) {
            this.picklist.listSelection.ItemsSource = null;
            this.facilityProducts = null;
            SetPicklistSort();
        }

        private void buttonDelete_Click(object sender, RoutedEventArgs e) {
            // Needs a selected item, because its Description is read for the prompt. Nothing
            // changes locally unless the service reports that the removal succeeded.
            if (MessageBox.Show(string.Format("Delete the insurance item: \"{0}\"?", ((ESTServices._Products)listItems.SelectedItem).Description.Trim()), this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes) {
                try {
                    ESTServices.Response_Product response = App.estClient.RemoveProduct((ESTServices._Products)listItems.SelectedItem, App.RegistrationAuthorization);
                    if (response.Success) {
                        // Builds a new products array without the deleted item and rebinds both
                        // lists that share it, then re-applies sorting for the new views.
                        List<ESTServices._Products> list = new List<ESTServices._Products>(this.products);
                        list.Remove((ESTServices._Products)listItems.SelectedItem);
                        this.products = list.ToArray();
                        listItems.ItemsSource = this.products;
                        this.picklist.listSource.ItemsSource = this.products;
                        SetPicklistSort();
                    }
                    else {
                        // Shows only the first error message from the response.
                        App.MessageBoxShow("Error removing item. " + response.ErrorDescription[0]);
                    }
                }
                catch (Exception ex) {
                    App.LogError(ex);
                }
            }
        }

        private void buttonNew_Click(object sender, RoutedEventArgs e) {
            // A new product starts with an empty ProductId, Insurance type and IsRecurring set.
            // InsuranceDetails saves it to the service and stores the returned id, so this window
            // only has to add it locally.
            InsuranceDetails insuranceDetails = new InsuranceDetails {
                Owner = this,
                product = new ESTServices._Products { ProductId = Guid.Empty, Type = ESTServices.EnumProductTypes.Insurance, IsRecurring=true },
                Vendors = this.Vendors,
                Accounts = this._accounts
            };

            if (insuranceDetails.ShowDialog().GetValueOrDefault()) {
                // products may be null after a failed load, so the list is built up from empty
                // instead of copied.
                List<ESTServices._Products> list = new List<ESTServices._Products>();
                if (products != null) {
                    list.AddRange(products);
                }
                list.Add(insuranceDetails.product);
                products = list.ToArray();
                listItems.ItemsSource = products;
                this.picklist.listSource.ItemsSource = products;
                // Selects the new product so it is visible and ready for editing.
                listItems.SelectedItem = insuranceDetails.product;
                SetPicklistSort();
            }
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e) {
            SaveCrossInsurance();
        }

        private void buttonSelect_Click(object sender, RoutedEventArgs e) {
            // Merges the highlighted source items into facilityProducts, skipping any whose
            // ProductId is already present. For example, with A and B assigned and A and C
            // highlighted, the result is A, B, C.
            List<ESTServices._Products> list = new List<ESTServices._Products>();
            if (this.facilityProducts != null && this.facilityProducts.Length > 0) {
                list.AddRange(this.facilityProducts);
            }
            foreach (ESTServices._Products t in picklist.listSource.SelectedItems) {
                if (!list.Exists(x => x.ProductId == t.ProductId)) {
                    list.Add(t);
                }
            }
            this.facilityProducts = list.ToArray();
            this.picklist.listSelection.ItemsSource = this.facilityProducts;
            SetPicklistSort();
        }

        private void buttonSelectAll_Click(object sender, RoutedEventArgs e) {
            // Copies every known product into the facility's selection. Does nothing if products
            // is null because loading failed.
            if (this.products == null) {
                return;
            }
            // Replaces any current selection with a copy of the full product list instead of
            // merging into it.
            List<ESTServices._Products> list = new List<ESTServices._Products>(this.products);
            this.facilityProducts = list.ToArray();
            this.picklist.listSelection.ItemsSource = this.facilityProducts;
            SetPicklistSort();
        }

        private void buttonSettings_Click(object sender, RoutedEventArgs e) {
            // Edits the currently selected product in the main list.
            EditInsuranceItem();
        }

        private void buttonTaxes_Click(object sender, RoutedEventArgs e) {
            try {
                // Taxes are tied to saved facility assignments, so unsaved picklist changes must
                // either be saved now or the tax dialog is abandoned.
                if (picklist.IsDirty) {
                    if (MessageBox.Show("Save Changes?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes) {
                        SaveCrossInsurance();
                    }
                    else {
                        MessageBox.Show("Changes must be saved before applying taxes.");
                        return;
                    }
                }
                // The clicked button's Tag must hold the product it belongs to, so one handler can
                // serve the tax button on every row.
                ESTServices._Products product = (ESTServices._Products)((Button)sender).Tag;
                // Available taxes and current assignments are both fetched for the facility
                // selected in the combo, which must not be empty.
                TaxAssignmentWindow taxAssignmentWindow = new TaxAssignmentWindow {
                    Owner = this,
                    AvailableTaxes = App.estClient.GetTaxes(Guid.Empty, ((ESTServices._Location)comboFacilities.SelectedItem).LocationId, true, false, App.RegistrationAuthorization),
                    DescriptionListItemEx = App.estClient.GetCrossReferencesTax(((ESTServices._Location)comboFacilities.SelectedItem).LocationId, product.ProductId, string.Format("Taxes Assigned To {0}", product.Description), App.RegistrationAuthorization)
                };
                // The edited cross-reference list is sent back only when the dialog returns true.
                if (taxAssignmentWindow.ShowDialog().GetValueOrDefault()) {
                    ESTServices.Response_CrossRef response = App.estClient.UpdateCrossReferencesTax(taxAssignmentWindow.DescriptionListItemEx, App.RegistrationAuthorization);
                    if (!response.Success) {
                        App.MessageBoxShow(response.ErrorDescription[0]);
                    }
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void buttonVendors_Click(object sender, RoutedEventArgs e) {
            try {
                // Opens the vendor editor for insurance vendors. When it returns true, Vendors is
                // refetched so later InsuranceDetails dialogs list the current vendors.
                if (new Vendors {
                    Owner = this,
                    entityType = ESTServices.EnumEntityTypes.InsuranceVendor
                }.ShowDialog().GetValueOrDefault()) {
                    Vendors = App.estClient.GetEntities(Guid.Empty, true, false, ESTServices.EnumEntityTypes.InsuranceVendor, App.RegistrationAuthorization);
                }
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }

        private void buttoOK_Click(object sender, RoutedEventArgs e) {
            // Saves only when the picklist reports unsaved changes, then closes whatever the save
            // outcome; SaveCrossInsurance reports or logs any failure itself.
            if (this.picklist.IsDirty) {
                this.SaveCrossInsurance();
            }
            Close();
        }

        private void comboFacilities_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // Reloading for the newly selected facility resets IsDirty, so any unsaved picklist
            // changes for the previous facility are dropped.
            LoadCrossInsurance();
        }

        private void EditInsuranceItem() {
            // Passes the selected product object itself, so the dialog's edits land in the listed
            // item. After a true result, grouping is rebuilt so an item whose vendor or category
            // changed moves into its new group.
            InsuranceDetails insuranceDetails = new InsuranceDetails {
                Owner = this,
                Vendors = Vendors,
                product = ((ESTServices._Products)listItems.SelectedItem),
                Accounts = this._accounts
            };
            
            if (insuranceDetails.ShowDialog().GetValueOrDefault()) {
                ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(listItems.ItemsSource);
                if (view != null) {
                    view.GroupDescriptions.Clear();
                    view.GroupDescriptions.Add(new PropertyGroupDescription("Vendor.BusinessName"));
                    view.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
                }
            }
        }


        private void listItems_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            // Opens the editor only when the double-click landed inside the selected item's
            // container, so double-clicks on group headers or empty space do nothing.
            // ContainerFromIndex returns null when no container has been generated for that index.
            if (listItems.SelectedItem != null) {
                UIElement element = (UIElement)e.MouseDevice.DirectlyOver;

                if ((UIElement)listItems.ItemContainerGenerator.ContainerFromIndex(listItems.SelectedIndex) != null) {
                    if ((UIElement)listItems.ItemContainerGenerator.ContainerFromIndex(listItems.SelectedIndex) != null) {
                        if (element.IsDescendantOf((ListBoxItem)((UIElement)listItems.ItemContainerGenerator.ContainerFromIndex(listItems.SelectedIndex)))) {
                            EditInsuranceItem();
                        }
                    }
                }
            }
        }

        private void LoadCrossInsurance() {
            // Needs a selected facility. Its assigned insurance products become the new selection
            // source, and the picklist is marked clean to match the service.
            facilityProducts = App.estClient.GetProductsForByType(((ESTServices._Location)comboFacilities.SelectedItem).LocationId, Guid.Empty, ESTServices.EnumProductTypes.Insurance, true, false, App.RegistrationAuthorization);
            this.picklist.listSelection.ItemsSource = facilityProducts;
            this.picklist.IsDirty = false;
            SetPicklistSort();
        }
        private void SaveCrossInsurance() {
            try {
                // Sends the whole facilityProducts array as the selected facility's insurance
                // assignments. IsDirty is cleared only on success, so after a failure OK and Taxes
                // still see unsaved changes.
                ESTServices.Response_Product response = App.estClient.UpdateProductForByType(((ESTServices._Location)comboFacilities.SelectedItem).LocationId, ((ESTServices._Location)comboFacilities.SelectedItem).LocationId, facilityProducts, ESTServices.EnumProductTypes.Insurance, App.RegistrationAuthorization);
                if (!response.Success) {
                    App.MessageBoxShow(response.ErrorDescription[0]);
                    return;
                }
                this.picklist.IsDirty = false;
            }
            catch (Exception ex) {
                App.LogError(ex);
            }
        }
        private void SetPicklistSort() {
            // Each new ItemsSource array gets its own default view without grouping or sorting, so
            // this is called after every rebinding. The main list groups by vendor name, then
            // category. Both picklist lists group by category and sort by description. A null
            // ItemsSource gives a null view, and that list is skipped.
            ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(listItems.ItemsSource);
            if (view != null) {
                view.GroupDescriptions.Clear();
                view.GroupDescriptions.Add(new PropertyGroupDescription("Vendor.BusinessName"));
                view.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
                view.SortDescriptions.Clear();
                view.SortDescriptions.Add(new SortDescription("Vendor.BusinessName", ListSortDirection.Ascending));
                view.SortDescriptions.Add(new SortDescription("Category", ListSortDirection.Ascending));
                view.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
            }
            view = (ListCollectionView)CollectionViewSource.GetDefaultView(picklist.listSource.ItemsSource);
            if (view != null) {
                view.GroupDescriptions.Clear();
                view.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
                view.SortDescriptions.Clear();
                view.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
            }
            view = (ListCollectionView)CollectionViewSource.GetDefaultView(picklist.listSelection.ItemsSource);
            if (view != null) {
                view.GroupDescriptions.Clear();
                view.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
                view.SortDescriptions.Clear();
                view.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e) {
            // Cancels the close while the worker is still loading, so RunWorkerCompleted never
            // binds into a closed window. Otherwise it unhooks the worker and picklist handlers
            // that Window_Loaded attached and clears the list bindings.
            if (this._worker != null) {
                if (this._worker.IsBusy) {
                    e.Cancel = true;
                    return;
                }
                this._worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);
                this._worker.DoWork -= new DoWorkEventHandler(this._worker_DoWork);
                this._worker.Dispose();
                this._worker = null;
            }
            listItems.DataContext = null;
            listItems.ItemsSource = null;
            this.picklist.listSelection.ItemsSource = null;
            this.picklist.listSelection.DataContext = null;
            this.picklist.listSource.ItemsSource = null;
            this.picklist.listSource.DataContext = null;
            this.picklist.buttonClear.Click -= new RoutedEventHandler(this.buttonClear_Click);
            this.picklist.buttonSelect.Click -= new RoutedEventHandler(this.buttonSelect_Click);
            this.picklist.buttonSelectAll.Click -= new RoutedEventHandler(this.buttonSelectAll_Click);
            this.picklist.buttonClearAll.Click -= new RoutedEventHandler(this.buttonClearAll_Click);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // Owner must be set before the window is shown, because its icon is copied here.
            this.Icon = Owner.Icon;
            picklist.buttonSelect.Click += new RoutedEventHandler(this.buttonSelect_Click);
            picklist.buttonClear.Click += new RoutedEventHandler(this.buttonClear_Click);
            picklist.buttonClearAll.Click += new RoutedEventHandler(this.buttonClearAll_Click);
            picklist.buttonSelectAll.Click += new RoutedEventHandler(this.buttonSelectAll_Click);
            // Runs before any data arrives; every ItemsSource is still null, so each view is
            // skipped.
            SetPicklistSort();

            this._worker = new BackgroundWorker();
            this._worker.DoWork += new DoWorkEventHandler(this._worker_DoWork);
            this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this._worker_RunWorkerCompleted);

            // Switches to the wait cursor, which RunWorkerCompleted restores once loading
            // finishes.
            App.WaitCursorChange();
            this._worker.RunWorkerAsync();
        }

        #endregion Methods
    }
}
