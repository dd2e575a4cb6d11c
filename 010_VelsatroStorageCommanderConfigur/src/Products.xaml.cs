/*
 * Lets the user maintain the products of one type and choose which of them are assigned to a
 * facility, then sends that assignment through the service client. Window_Loaded wires the pick
 * list buttons and starts a background worker that fetches products of pType, facilities,
 * merchandise vendors and accounts. The worker's completion handler moves these onto the window
 * and selects the first facility. The facility's current assignment lives in facilityProducts,
 * which the Select, Clear and Select All handlers rebuild and SaveCrossProducts sends back. pType
 * and Owner must be set before the window loads, and closing is refused while the worker is still
 * running.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.ConfigurationManager
{
    /// <summary>
    /// Interaction logic for Products.xaml
    /// </summary>
    public partial class Products : Window
    {
        /// <summary>
        /// List of products for for selected facility.
        /// </summary>
        public _Products[] facilityProducts;

        /// <summary>
        /// Product type.
        /// </summary>
        public EnumProductTypes pType;

        #region Dependency Properties

        /// <summary>
        /// Registered with the window type so Facilities can serve as a binding source; it is
        /// filled only on the UI thread, in the worker's completion handler, from the staging field
        /// _facilities.
        /// </summary>
        public static DependencyProperty FacilitiesProperty = DependencyProperty.Register("Facilities", typeof(_Location[]), typeof(Products));

        /// <summary>
        /// Facilities.
        /// </summary>
        public _Location[] Facilities
        {
            get { return (_Location[])GetValue(FacilitiesProperty); }
            set { SetValue(FacilitiesProperty, value); }
        }

        /// <summary>
        /// Holds the products of the current pType shown in the pick list's source list. Delete and
        /// New replace the whole array rather than changing it in place, so each replacement is
        /// followed by resetting the source list's ItemsSource.
        /// </summary>
        public static DependencyProperty ProductListProperty = DependencyProperty.Register("ProductList", typeof(_Products[]), typeof(Products));

        /// <summary>
        /// Product list.
        /// </summary>
        public _Products[] ProductList
        {
            get { return (_Products[])GetValue(ProductListProperty); }
            set { SetValue(ProductListProperty, value); }
        }

        #endregion

        #region Private members

        /// <summary>
        /// List of all accounts.
        /// </summary>
        private _Account[] _accounts;

        /// <summary>
        /// List of facilities.
        /// </summary>
        private _Location[] _facilities;

        /// <summary>
        /// Background worker.
        /// </summary>
        private BackgroundWorker _worker;

        /// <summary>
        /// List of all products (includes all types).
        /// </summary>
        private _Products[] products;

        /// <summary>
        /// List of vendors.
        /// </summary>
        private _Entity[] Vendors;

        #endregion

        #region Public members

        /// <summary>
        /// Constructor.
        /// </summary>
        public Products()
        {
            InitializeComponent();

            // Fee is only the default; a caller sets pType after construction and before the
            // window loads, since Window_Loaded uses it for the title and the worker uses it for
            // the product query.
            pType = EnumProductTypes.Fee;
        }

        /// <summary>
        /// Filter products to view.
        /// </summary>
        /// <param name="item"> product item. </param>
        /// <returns> Returns true if item is in product list. </returns>
        public bool FilterProducts(object item)
        {
            _Products product = item as _Products;
            // Items that are not _Products, including null, are rejected; a product passes only
            // when its Type equals the dialog's pType, so a Merchandise dialog shows no Service
            // items.
            return product != null && product.Type == this.pType;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Worker Thread handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // Runs on a pool thread, so results go into plain fields and are moved into
                // dependency properties and controls only in _worker_RunWorkerCompleted, which
                // runs on the UI thread.
                products = App.estClient.GetProducts(Guid.Empty, pType, true, false, App.RegistrationAuthorization);
                _facilities = App.estClient.GetLocations(null, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);
                this.Vendors = App.estClient.GetEntities(Guid.Empty, true, false, EnumEntityTypes.MerchandiseVendor, App.RegistrationAuthorization);
                _accounts = App.estClient.GetAccounts(0, true, false, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                // An exception stops the remaining fetches; fields fetched before it keep their
                // values and later ones stay null, which the completion handler absorbs through
                // its null and length checks.
                App.LogError(ex);                
            }
        }

        /// <summary>
        /// Worker thread completed.
        /// </summary>
        /// <param name="sender"> this </param>
        /// <param name="e"> event data. </param>
        void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The staging field is cleared after the hand-over so the array is reached only
                // through ProductList.
                this.ProductList = products;
                this.products = null;
                this.picklist.listSource.ItemsSource = ProductList;
                if (ProductList != null && ProductList.Length > 0)
                {
                    // Guarded so a missing or empty product list leaves nothing selected.
                    this.picklist.listSource.SelectedIndex = 0;
                }
                // The source list's ItemsSource was just replaced, so grouping and sorting must be
                // applied to its new default view.
                this.SetPicklistSort();

                // Same hand-over as for products: the staging field is emptied once Facilities
                // holds the array.
                this.Facilities = this._facilities;
                this._facilities = null;
                if (Facilities != null && Facilities.Length > 0)
                {
                    // Choosing the first facility raises SelectionChanged, the event
                    // comboFacilities_SelectionChanged handles to load that facility's assignment.
                    this.comboFacilities.SelectedIndex = 0;
                }

                // Ends the wait cursor started in Window_Loaded; the catch below does the same, so
                // the cursor is restored on both paths.
                App.WaitCursorChange(true);
            }
            catch (Exception ex)
            {
                App.WaitCursorChange(true);
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Check to see if background worker is busy. If so, cancel closing event.
        /// </summary>
        /// <param name="sender"> This </param>
        /// <param name="e"> window closing event. </param>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            if (this._worker != null)
            {
                // While the worker is busy the close is cancelled and nothing is torn down,
                // because the completion handler would otherwise write to controls of a closed
                // window; the user has to close again once loading ends.
                if (this._worker.IsBusy == true)
                {
                    e.Cancel = true;
                    return;
                }
                // Detaching the handlers before disposing leaves the worker with no reference back
                // to this window.
                this._worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
                this._worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);

                this._worker.Dispose();
                this._worker = null;
            }

            // Clearing sources and contexts drops the pick list's references to this window's
            // arrays.
            this.picklist.listSelection.ItemsSource = null;
            this.picklist.listSelection.DataContext = null;
            this.picklist.listSource.ItemsSource = null;
            this.picklist.listSource.DataContext = null;

            // Undoes the four subscriptions made in Window_Loaded, so the pick list's buttons keep
            // no handlers pointing at this window.
            this.picklist.buttonClear.Click -= new RoutedEventHandler(this.buttonClear_Click);
            this.picklist.buttonSelect.Click -= new RoutedEventHandler(this.buttonSelect_Click);
            this.picklist.buttonSelectAll.Click -= new RoutedEventHandler(this.buttonSelectAll_Click);
            this.picklist.buttonClearAll.Click -= new RoutedEventHandler(this.buttonClearAll_Click);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window is shown, because its icon is read here.
            Icon = this.Owner.Icon;
            // Title and tab header both show the product type name, for example Merchandise.
            Title = this.pType.ToString();
            tabitemProduct.Header = this.pType.ToString();
            this.picklist.buttonSelect.Click += new RoutedEventHandler(this.buttonSelect_Click);
            this.picklist.buttonClear.Click += new RoutedEventHandler(this.buttonClear_Click);
            this.picklist.buttonClearAll.Click += new RoutedEventHandler(this.buttonClearAll_Click);
            this.picklist.buttonSelectAll.Click += new RoutedEventHandler(this.buttonSelectAll_Click);

            // The wait cursor stays until _worker_RunWorkerCompleted calls
            // App.WaitCursorChange(true).
            App.WaitCursorChange();
            this._worker = new BackgroundWorker();
            this._worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            // A worker is created on each load and released in Window_Closing.
            this._worker.RunWorkerAsync();
        }

        /// <summary>
        /// Cancel Button click event handler.
        /// </summary>
        /// <param name="sender"> this </param>
        /// <param name="e"> click Cancel button. </param>
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is saved on Cancel; pending pick list changes are discarded.
            this.DialogResult = false;
            Close();
        }

        /// <summary>
        /// Clear button click event handler.
        /// </summary>
        /// <param name="sender"> this </param>
        /// <param name="e"> click Clear button. </param>
        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            // Works on a copy of the assignment, starting empty when none is loaded, and removes
            // each highlighted item of the selection list with List.Remove. The items shown there
            // come from facilityProducts itself, so, for example, [A, B, C] with B highlighted
            // becomes [A, C].
            List<_Products> products = new List<_Products>(this.facilityProducts ?? new _Products[0]);
            foreach (_Products product in this.picklist.listSelection.SelectedItems)
            {
                products.Remove(product);
            }

            this.facilityProducts = products.ToArray();
            // A new array becomes the selection list's source, and that source has a fresh default
            // view, hence the call to SetPicklistSort.
            this.picklist.listSelection.ItemsSource = this.facilityProducts;
            this.SetPicklistSort();
        }

        /// <summary>
        /// Clear All button click event handler.
        /// </summary>
        /// <param name="sender"> this </param>
        /// <param name="e"> click Clear All button. </param>
        private void buttonClearAll_Click(object sender, RoutedEventArgs e)
        {
            this.picklist.listSelection.ItemsSource = null;
            // Null rather than an empty array; Select and Clear both accept null, and
            // SaveCrossProducts sends it as it is.
            this.facilityProducts = null;
            // With a null source the default view is null, so only the source list gets its
            // sorting reapplied.
            this.SetPicklistSort();
        }

        /// <summary>
        /// Delete button click event handler.
        /// </summary>
        /// <param name="sender"> this </param>
        /// <param name="e"> click Delete button. </param>
        private void buttonDelete_Click(object sender, RoutedEventArgs e)
        {
            // Confirmation defaults to No; the delete proceeds only on an explicit Yes.
            if (MessageBox.Show(string.Format("Delete the item \"{0}\"?", ((_Products)listProducts.SelectedItem).Description).Trim(), "Delete Item", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                App.WaitCursorChange();
                try
                {
                    Response_Product response = App.estClient.RemoveProduct((_Products)listProducts.SelectedItem, App.RegistrationAuthorization);
                    // The cursor is restored before the result is examined, so both the success
                    // and error branches leave it normal.
                    App.WaitCursorChange(true);
                    // The local list changes only after the server reports success; on failure the
                    // first error description is shown and ProductList stays as it was.
                    if (response.Success == true)
                    {
                        // Rebuilds ProductList without the deleted item, which List.Remove finds
                        // as the same selected instance, and rebinds the source list to the new
                        // array.
                        List<_Products> products = new List<_Products>(this.ProductList);
                        products.Remove((_Products)listProducts.SelectedItem);
                        ProductList = products.ToArray();
                        picklist.listSource.ItemsSource = ProductList;
                        this.SetPicklistSort();
                    }
                    else
                    {
                        App.MessageBoxShow("Error removing item. " + response.ErrorDescription[0]);
                    }
                }
                catch (Exception ex)
                {
                    App.WaitCursorChange(true);
                    App.LogError(ex);
                }
            }
        }

        /// <summary>
        /// New product button click event handler.
        /// </summary>
        /// <param name="sender"> this </param>
        /// <param name="e"> click button event. </param>
        private void buttonNew_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Each type gets its own detail dialog, seeded with a blank product of that type
                // plus the vendors and accounts fetched at load; Fee and any other value open
                // nothing.
                switch (this.pType)
                {
                    case EnumProductTypes.Merchandise:
                        MerchandiseDetails detailsMerchandise = new MerchandiseDetails
                        {
                            pType = EnumProductTypes.Merchandise,
                            Owner = this,
                            Product = new _Products { Type = EnumProductTypes.Merchandise },
                            Vendors = Vendors,
                            Accounts = this._accounts
                        };

                        if (detailsMerchandise.ShowDialog() == true)
                        {
                            // On OK the returned product is appended to a copy of ProductList; if
                            // loading failed and ProductList is null, the list starts empty.
                            List<_Products> products = new List<_Products>();
                            if (this.ProductList != null)
                            {
                                products.AddRange(this.ProductList);
                            }
                            products.Add(detailsMerchandise.Product);
                            this.ProductList = products.ToArray();
                            this.picklist.listSource.ItemsSource = this.ProductList;
                            this.SetPicklistSort();
                            // Selects the new product in listProducts, the list that Delete, edit
                            // and double-click act on.
                            this.listProducts.SelectedItem = detailsMerchandise.Product;
                        }
                        break;
                    case EnumProductTypes.Service:
                        ServiceDetails detailsServices = new ServiceDetails
                        {
                            pType = EnumProductTypes.Service,
                            Owner = this,
                            Product = new _Products { Type = EnumProductTypes.Service },
                            Vendors = Vendors,
                            Accounts = this._accounts
                        };

                        detailsServices.Owner = this;
                        if (detailsServices.ShowDialog() == true)
                        {
                            List<_Products> products = new List<_Products>();
                            if (this.ProductList != null)
                            {
                                products.AddRange(this.ProductList);
                            }
                            products.Add(detailsServices.Product);
                            this.ProductList = products.ToArray();
                            this.picklist.listSource.ItemsSource = this.ProductList;
                            this.SetPicklistSort();
                            this.listProducts.SelectedItem = detailsServices.Product;
                        }
                        break;
                    case EnumProductTypes.Fee:
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// OK button click event handler.
        /// </summary>
        /// <param name="sender"> this </param>
        /// <param name="e"> Click OK button. </param>
        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            // Only a dirty pick list is saved; DialogResult true is set even when
            // SaveCrossProducts has logged an error, since that method catches its own exceptions.
            if (this.picklist.IsDirty)
            {
                this.SaveCrossProducts();
            }

            this.DialogResult = true;
            Close();
        }

        /// <summary>
        /// Save button click event handler.
        /// </summary>
        /// <param name="sender"> this </param>
        /// <param name="e"> Click save button. </param>
        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            // Unlike OK, this saves without checking IsDirty and leaves the window open.
            this.SaveCrossProducts();
        }

        /// <summary>
        /// Select button click event handler.
        /// </summary>
        /// <param name="sender"> this </param>
        /// <param name="e"> Click select button. </param>
        private void buttonSelect_Click(object sender, RoutedEventArgs e)
        {
            // Merges the highlighted source items into the current assignment, skipping any whose
            // ProductId is already present. IDs are compared instead of references because
            // assigned items come from a different query than ProductList. Example: assignment [A
            // (id 1)] plus highlighted A and B (id 2) gives [A, B].
            List<_Products> products = new List<_Products>();
            if (this.facilityProducts != null && this.facilityProducts.Length > 0)
            {
                products.AddRange(this.facilityProducts);
            }
            foreach (_Products product in this.picklist.listSource.SelectedItems)
            {
                if (products.Exists(x => x.ProductId == product.ProductId) == false)
                {
                    products.Add(product);
                }
            }

            this.facilityProducts = products.ToArray();
            this.picklist.listSelection.ItemsSource = this.facilityProducts;
            this.SetPicklistSort();
        }

        /// <summary>
        /// Select All button click event handler.
        /// </summary>
        /// <param name="sender"> this </param>
        /// <param name="e"> click select all button. </param>
        private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Copies every item of this dialog's type, replacing the current assignment. A null
            // ProductList (failed load) leaves the assignment as it is.
            if (this.ProductList == null)
            {
                return;
            }
            // The assignment gets its own array holding the same product instances as ProductList,
            // so later Select or Clear changes rebuild it without touching ProductList.
            List<_Products> products = new List<_Products>(this.ProductList);

            this.facilityProducts = products.ToArray();
            this.picklist.listSelection.ItemsSource = this.facilityProducts;
            this.SetPicklistSort();
        }

        /// <summary>
        /// Edit product button click event handler.
        /// </summary>
        /// <param name="sender"> this </param>
        /// <param name="e"> click settings button. </param>
        private void buttonSettings_Click(object sender, RoutedEventArgs e)
        {
            this.EditCurrentItem();
        }

        /// <summary>
        /// Tax button click event handler.
        /// </summary>
        /// <param name="sender"> this </param>
        /// <param name="e"> click tax button. </param>
        private void buttonTaxes_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // An unsaved pick list must be saved before taxes are assigned; declining shows a
                // message and stops here.
                if(this.picklist.IsDirty == true)
                {
                    if (MessageBox.Show("Save Changes?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
                    {
                        this.SaveCrossProducts();  
                    }                 
                    else
                    {
                        MessageBox.Show("Changes must be saved before applying taxes.");
                        return;
                    }
                }

                // The clicked button carries its product in Tag, so this handler serves a per-row
                // button rather than the list selection.
                _Products product = (_Products)((Button)sender).Tag;

                // Available taxes are those of the selected facility; the current assignment for
                // this product and facility comes with a heading built from the product
                // description, for example "Taxes Assigned To Widget".
                TaxAssignmentWindow taxAssign = new TaxAssignmentWindow 
                { 
                    Owner = this,
                    AvailableTaxes = App.estClient.GetTaxes(Guid.Empty, ((_Location)this.comboFacilities.SelectedItem).LocationId, true, false, App.RegistrationAuthorization),
                    DescriptionListItemEx = App.estClient.GetCrossReferencesTax(((_Location)this.comboFacilities.SelectedItem).LocationId,product.ProductId, string.Format("Taxes Assigned To {0}", product.Description), App.RegistrationAuthorization)
                };
                
                // Changes from the tax window are sent only on OK; a failed update shows the first
                // error description.
                if (taxAssign.ShowDialog() == true)
                {
                    Response_CrossRef response = App.estClient.UpdateCrossReferencesTax(taxAssign.DescriptionListItemEx, App.RegistrationAuthorization );
                    if (response.Success == false) 
                    {
                        App.MessageBoxShow(response.ErrorDescription[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Edit Vendors button click event properties.
        /// </summary>
        /// <param name="sender"> this </param>
        /// <param name="e"> click vendors </param>
        private void buttonVendors_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Vendors dialog = new Vendors
                {
                    Owner = this,
                    entityType = EnumEntityTypes.MerchandiseVendor
                };

                // After the vendor window returns OK the vendor list is fetched again, so detail
                // dialogs opened later receive the current vendors.
                if (dialog.ShowDialog() == true)
                {
                    this.Vendors = App.estClient.GetEntities(Guid.Empty, true, false, EnumEntityTypes.MerchandiseVendor, App.RegistrationAuthorization);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Facility combobox selection changed event handler.
        /// </summary>
        /// <param name="sender"> this </param>
        /// <param name="e"> Change selection event data. </param>
        private void comboFacilities_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each facility change reloads that facility's assignment from the server, replacing
            // facilityProducts and discarding unsaved pick list changes for the previous facility.
            this.LoadCrossProducts();
        }

        /// <summary>
        /// Edit current highlighted item.
        /// </summary>
        private void EditCurrentItem()
        {
            try
            {
                // The details dialog edits the selected item in place. UpdateProduct is sent
                // afterwards only when the dialog returned OK.
                bool? dialogResult = null;
                // The selected item's own Type, not pType, chooses the dialog; Fee and other types
                // leave dialogResult null, so the method returns without an update.
                switch (((_Products)listProducts.SelectedItem).Type)
                {
                    case EnumProductTypes.Merchandise:
                        MerchandiseDetails detailsMerchandise = new MerchandiseDetails 
                        {
                            pType = EnumProductTypes.Merchandise,
                            Owner = this,
                            Accounts = this._accounts,
                            Vendors = Vendors,
                            Product = (_Products)this.listProducts.SelectedItem 
                        };
                        dialogResult = detailsMerchandise.ShowDialog();
                        break;
                    case EnumProductTypes.Service:
                        ServiceDetails detailsServices = new ServiceDetails
                        {
                            pType = EnumProductTypes.Service,
                            Owner = this,
                            Accounts = this._accounts,
                            Vendors = Vendors,
                            Product = (_Products)this.listProducts.SelectedItem
                        };
                        dialogResult = detailsServices.ShowDialog();
                        break;
                    case EnumProductTypes.Fee:
                        break;
                    default:
                        break;
                }

                if (dialogResult != true)
                {
                    return;
                }
                Response_Product response = App.estClient.UpdateProduct((_Products)listProducts.SelectedItem, App.RegistrationAuthorization);
                if (response.Success == false)
                {
                    App.MessageBoxShow(response.ErrorDescription[0]);
                    return;
                }
                // The edited object is the same instance the list shows, so refreshing its view
                // redraws and re-sorts the changed values without replacing the source.
                ListCollectionView collection = (ListCollectionView)CollectionViewSource.GetDefaultView(this.listProducts.ItemsSource);
                if (collection != null)
                {
                    collection.Refresh();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// product double-click event handler.
        /// </summary>
        /// <param name="sender"> CrossRef product. </param>
        /// <param name="e"> double-click event data. </param>
        private void listProducts_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Editing starts only when the double-click landed inside the container of the
            // selected row; clicks on a scroll bar or empty space below the rows are ignored even
            // while an item is selected. ContainerFromIndex returns null when the row has no
            // generated container, which is checked first.
            if (this.listProducts.SelectedItem != null)
            {
                UIElement OriginalHitTestSource = (UIElement)e.MouseDevice.DirectlyOver;
                if (this.listProducts.ItemContainerGenerator.ContainerFromIndex(this.listProducts.SelectedIndex) != null)
                {
                    if (OriginalHitTestSource.IsDescendantOf((ListBoxItem)this.listProducts.ItemContainerGenerator.ContainerFromIndex(this.listProducts.SelectedIndex)) == true)
                    {
                        this.EditCurrentItem();
                    }
                }
            }
        }

        /// <summary>
        /// Load product cross references.
        /// </summary>
        private void LoadCrossProducts()
        {
            try
            {
                // Fetches the products of pType assigned to the selected facility, and the pick
                // list is then marked clean because it matches the server. On an exception the
                // previous assignment and IsDirty stay as they were.
                this.facilityProducts = App.estClient.GetProductsForByType(((_Location)this.comboFacilities.SelectedItem).LocationId, Guid.Empty, this.pType, true, false, App.RegistrationAuthorization);
                this.picklist.listSelection.ItemsSource = this.facilityProducts;
                this.picklist.IsDirty = false;
                this.SetPicklistSort();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Tab item preview lost keyboard focus event handler.
        /// </summary>
        /// <param name="sender"> This </param>
        /// <param name="e"> focus event. </param>
        private void TabItem_PreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
        }

        /// <summary>
        /// Save product cross references.
        /// </summary>
        private void SaveCrossProducts()
        {
            try
            {
                // Sends the whole assignment array, which may be null after Clear All, for the
                // selected facility and pType; IsDirty is cleared only when the call returns
                // without throwing.
                App.estClient.UpdateProductForByType(((_Location)this.comboFacilities.SelectedItem).LocationId, ((_Location)this.comboFacilities.SelectedItem).LocationId, this.facilityProducts, this.pType, App.RegistrationAuthorization);
                this.picklist.IsDirty = false;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Set facility and unassigned pick list sorting options.
        /// </summary>
        private void SetPicklistSort()
        {
            // Both lists get the same grouping by Category and sort by Category then Description.
            // The default view belongs to the source collection, so every handler that assigns a
            // new array must call this again. A null ItemsSource gives a null view, and that list
            // is skipped. The cast holds because an array implements IList, whose default view is
            // a ListCollectionView.
            ListCollectionView collection = (ListCollectionView)CollectionViewSource.GetDefaultView(this.picklist.listSource.ItemsSource);
            if (collection != null)
            {
                collection.GroupDescriptions.Clear();
                collection.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
                collection.SortDescriptions.Clear();
                collection.SortDescriptions.Add(new SortDescription("Category", ListSortDirection.Ascending));
                collection.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
            }

            collection = (ListCollectionView)CollectionViewSource.GetDefaultView(this.picklist.listSelection.ItemsSource);
            if (collection != null)
            {
                collection.GroupDescriptions.Clear();
                collection.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
                collection.SortDescriptions.Clear();
                collection.SortDescriptions.Add(new SortDescription("Category", ListSortDirection.Ascending));
                collection.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
            }
        }

        #endregion
    }
}
