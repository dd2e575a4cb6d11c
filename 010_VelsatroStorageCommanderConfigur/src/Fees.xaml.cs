/*
 * A WPF window that lists the products of one type (fees unless pType is changed before the window
 * loads) and chooses which of them are assigned to a selected facility. Window_Loaded sets the
 * titles from pType, hooks the picklist buttons and starts a BackgroundWorker; DoWork fetches
 * facilities and products, and RunWorkerCompleted copies them into the Facilities and Products
 * dependency properties on the UI thread. The select and clear buttons rebuild the shared
 * facilityProducts array and rebind the picklist's selection list. SaveCrossProducts sends that
 * array to the service, and LoadCrossProducts reloads it when the facility changes. Window_Closing
 * detaches the handlers that Window_Loaded attached.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Data;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System.Windows.Controls.Primitives;

namespace Velsatro.StorageCommander.ConfigurationManager
{
	/// <summary>
	/// Interaction logic for Fees.xaml
	/// </summary>
	public partial class Fees : Window
	{
		/// <summary>
		/// Static field holding the shared converter instance, so every Fees window uses the same
		/// object.
		/// </summary>
		public static readonly IValueConverter NullToFalseConverter = StorageCommanderV5.NullToFalseConverter.Instance;

		/// <summary>
		/// Registered without metadata, so Facilities is null until the worker's completed handler
		/// assigns it.
		/// </summary>
		public static DependencyProperty FacilitiesProperty = DependencyProperty.Register("Facilities", typeof(_Location[]), typeof(Fees));
		public _Location[] Facilities
		{
			get { return (_Location[])GetValue(FacilitiesProperty); }
			set { SetValue(FacilitiesProperty, value); }
		}

		/// <summary>
		/// Holds every product of type pType. Adding or deleting replaces the array with a new one
		/// instead of changing it in place, and the list and picklist are then rebound to it.
		/// </summary>
		public static DependencyProperty ProductsProperty = DependencyProperty.Register("Products", typeof(_Products[]), typeof(Fees));
		public _Products[] Products
		{
			get { return (_Products[])GetValue(ProductsProperty); }
			set { SetValue(ProductsProperty, value); }
		}
		/// <summary>
		/// Products assigned to the selected facility, where null means none. Load, select and
		/// clear replace the array and rebind picklist.listSelection, and SaveCrossProducts sends
		/// it to the service.
		/// </summary>
		public _Products[] facilityProducts = null;
		/// <summary>
		/// Filled on the worker thread and handed over in RunWorkerCompleted, because dependency
		/// properties may only be set on the UI thread. They are nulled once copied.
		/// </summary>
		_Location[] _facilities = null;
		_Products[] _products = null;
		BackgroundWorker _worker;
		/// <summary>
		/// Product type this window edits. The constructor sets Fee, and Window_Loaded, the worker
		/// and every service call read it, so any change must come before the window loads.
		/// </summary>
		public EnumProductTypes pType;

		public Fees()
		{
			InitializeComponent();
			pType = EnumProductTypes.Fee;
		}

		/// <summary>
		/// Matches only _Products whose Type equals pType. Any other object, including null,
		/// returns false.
		/// </summary>
		public bool FilterProducts(object item)
		{
			_Products p = item as _Products;
			if (p != null)
				return (p.Type == pType);
			return false;
		}


		/// <summary>
		/// Runs on a thread-pool thread. Any exception is logged and swallowed, so either field may
		/// stay null, and the completed handler checks for that before selecting first items.
		/// </summary>
		void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				_facilities = App.estClient.GetLocations(null, true, false, EnumLocationTypes.Facility, App.RegistrationAuthorization);
				_products = App.estClient.GetProducts(Guid.Empty, pType, true, false, App.RegistrationAuthorization);
			}
			catch (Exception ex) { App.LogError(ex); }
		}

		/// <summary>
		/// Runs back on the UI thread after DoWork finishes. Choosing index 0 makes the first
		/// facility current before any facility-based button is used.
		/// </summary>
		void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			Facilities = _facilities;
			_facilities = null;
			if (Facilities != null && Facilities.Length > 0)
				this.comboFacilities.SelectedIndex = 0;
			
			Products = _products;
			_products = null;

			ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(listFees.ItemsSource);
			if (view != null)
				view.Refresh();


			// The source side of the picklist shows every product of this type. SetPicklistSort
			// then groups and sorts it.
			this.picklist.listSource.ItemsSource = Products;
			if (Products != null && Products.Length > 0)
			{
				this.picklist.listSource.SelectedIndex = 0;
			}
			SetPicklistSort();
			App.WaitCursorChange(true);
		}

		/// <summary>
		/// Rebuilds facilityProducts without the items highlighted in the selection list.
		/// List.Remove uses Equals, so items match by reference unless _Products overrides it.
		/// </summary>
		private void buttonClear_Click(object sender, RoutedEventArgs e)
		{
			if (facilityProducts == null)
				return;
			List<_Products> products = new List<_Products>(facilityProducts);
			foreach (_Products p in this.picklist.listSelection.SelectedItems)
				products.Remove(p);
			this.facilityProducts = products.ToArray();
			this.picklist.listSelection.ItemsSource = facilityProducts;
			SetPicklistSort();
		}

		/// <summary>
		/// Unassigns everything locally. Nothing reaches the service until SaveCrossProducts runs.
		/// </summary>
		private void buttonClearAll_Click(object sender, RoutedEventArgs e)
		{
			this.picklist.listSelection.ItemsSource = null;
			this.facilityProducts = null;
			SetPicklistSort();
		}

		private void buttonDelete_Click(object sender, RoutedEventArgs e)
		{
			// Delete is always enabled, so nothing may be chosen.
			if (listFees.SelectedItem == null)
				return;
			if (MessageBox.Show(string.Format("Delete the fee item \"{0}\"?", ((_Products)listFees.SelectedItem).Description).Trim(), "Delete Fee", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
			{
				try
				{
					// The service is called first. The local arrays change only when it reports
					// Success, and a failure shows its first error description.
					Response_Product response = App.estClient.RemoveProduct((_Products)listFees.SelectedItem, App.RegistrationAuthorization);
					if (response.Success)
					{
						List<_Products> f = new List<_Products>(Products);
						f.Remove((_Products)listFees.SelectedItem);

						Products = f.ToArray();
						this.listFees.ItemsSource = Products;
						this.picklist.listSource.ItemsSource = Products;
						SetPicklistSort();
					}
					else
						App.MessageBoxShow("Error removing fee. " + response.ErrorDescription[0]);
				}
				catch(Exception ex) { App.LogError(ex); }
			}
		}

		private void buttonNew_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The new product starts with an empty ProductId, a blank vendor, one duration
				// period and the window's pType. It is appended locally only when the dialog
				// returns true.
				FeeDiscountDetails win = new FeeDiscountDetails { Owner = this, product = new _Products { Vendor = new _Entity(), Type = pType, ProductId = Guid.Empty}, pType = pType };
				win.product.DurationPeriods = 1;
				if (win.ShowDialog() == true)
				{
					List<_Products> f = new List<_Products>();
					if (Products != null)
						f.AddRange(Products);
					f.Add(win.product);
					Products = f.ToArray();
					this.listFees.ItemsSource = Products;
					this.listFees.SelectedItem = win.product;
					this.picklist.listSource.ItemsSource = Products;
					SetPicklistSort();
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Saves only when the picklist reports changes, then closes with DialogResult true. A
		/// failed save shows an error but does not stop the close.
		/// </summary>
		private void buttonOK_Click(object sender, RoutedEventArgs e)
		{
			if (picklist.IsDirty)
			{
				SaveCrossProducts();
			}
			DialogResult = true;
			Close();
		}

		private void buttonSave_Click(object sender, RoutedEventArgs e)
		{
			SaveCrossProducts();
		}

		/// <summary>
		/// Merges the highlighted source items into facilityProducts, skipping any whose ProductId
		/// is already present. Example: assigned {A, B} with highlighted {B, C} gives {A, B, C},
		/// with existing items kept first.
		/// </summary>
		private void buttonSelect_Click(object sender, RoutedEventArgs e)
		{
			List<_Products> prods = new List<_Products>();
			if (this.facilityProducts != null && this.facilityProducts.Length > 0)
				prods.AddRange(this.facilityProducts);

			foreach (_Products p in this.picklist.listSource.SelectedItems)
				if (!prods.Exists(x => x.ProductId == p.ProductId))
					prods.Add(p);

			this.facilityProducts = prods.ToArray();
			this.picklist.listSelection.ItemsSource = facilityProducts;
			SetPicklistSort();
		}

		private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
		{
			if (Products == null)
				return;
			// Copying through a List gives facilityProducts its own array, separate from Products.
			List<_Products> prods = new List<_Products>(Products);


			this.facilityProducts = prods.ToArray();
			this.picklist.listSelection.ItemsSource = facilityProducts;
			SetPicklistSort();
		}

		private void buttonSettings_Click(object sender, RoutedEventArgs e)
		{
			EditCurrentItem();
		}

		private void buttonSizes_Click(object sender, RoutedEventArgs e)
		{
			// Unsaved picklist changes must be saved first, or the action is abandoned.
			if(picklist.IsDirty)
			{
				if (MessageBox.Show("Save Changes?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
					SaveCrossProducts();
				else
				{
					MessageBox.Show("Changes must be saved before applying taxes.");
					return;
				}
			}

			// The clicked button's Tag carries the product whose sizes are edited.
			_Products program = (_Products)((Button)sender).Tag;
			// Writes the chosen facility's id into the shared App.RegistrationAuthorization before
			// the sizes for that facility are fetched.
			App.RegistrationAuthorization.FacilityId = ((_Location)this.comboFacilities.SelectedItem).LocationId;
			DiscountSizeAssignmentWindow win = new DiscountSizeAssignmentWindow(){ Owner = this, AvailableSizes = App.estClient.GetSizes(new Guid[] { ((_Location)this.comboFacilities.SelectedItem).LocationId }, Guid.Empty, true, App.RegistrationAuthorization), SelectedSizes = program.Sizes };
			win.ShowDialog();
			if (win.DialogResult == true)
			{
				program.Sizes = win.SelectedSizes;
				// The sizes are sent to the service only when the size window reports a change.
				if (win.bIsDirty)
				{
					// must save sizes, manually
					Response_Product response = App.estClient.UpdateProduct(program, App.RegistrationAuthorization);
					if (!response.Success)
					{
						MessageBox.Show("Error associating sizes to discount");
						App.Log(string.Concat(response.ErrorDescription));
					}
				}
			}
		}

		private void buttonTaxes_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (picklist.IsDirty)
				{
					if (MessageBox.Show("Save Changes?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
						SaveCrossProducts();
					else
					{
						MessageBox.Show("Changes must be saved before applying taxes.");
						return;
					}
				}

				// Works like sizes: the product comes from the Tag, and the available taxes and
				// current cross references are fetched for the selected facility. The edited
				// references are sent back only when the dialog returns true.
				_Products program = (_Products)((Button)sender).Tag;
				TaxAssignmentWindow win = new TaxAssignmentWindow ()
				{
					Owner = this,
					AvailableTaxes = App.estClient.GetTaxes(Guid.Empty, ((_Location)this.comboFacilities.SelectedItem).LocationId, true, false, App.RegistrationAuthorization),
					DescriptionListItemEx = App.estClient.GetCrossReferencesTax(((_Location)this.comboFacilities.SelectedItem).LocationId, program.ProductId, string.Format("Taxes Assigned To {0}", program.Description), App.RegistrationAuthorization)
				};
				if (win.ShowDialog() == true)
				{
					Response_CrossRef response = App.estClient.UpdateCrossReferencesTax(win.DescriptionListItemEx, App.RegistrationAuthorization);
					if (!response.Success)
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


		private void comboFacilities_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			LoadCrossProducts();
		}

		private void EditCurrentItem()
		{
			// The dialog gets the same object that sits in Products, so its edits show without
			// rebuilding the array.
			FeeDiscountDetails win = new FeeDiscountDetails { Owner = this, product = (_Products)this.listFees.SelectedItem };
			// An expiring item with zero duration periods is raised to 1 before it is shown.
			if (win.product.DurationPeriods == 0 && win.product.Expires)
				win.product.DurationPeriods = 1;
			win.pType = pType;
			if (win.ShowDialog() == true)
				SetPicklistSort();
		}

		private void listFees_MouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			// Opens the editor only when the double click landed inside the selected row's
			// container, so clicks elsewhere in the list do nothing. ContainerFromIndex returns
			// null while the row has not been generated.
			if (this.listFees.SelectedIndex < 0)
				return;

			var originalSource = (UIElement)e.MouseDevice.DirectlyOver;
			if (this.listFees.ItemContainerGenerator.ContainerFromIndex(this.listFees.SelectedIndex) != null)
			{
				if (originalSource.IsDescendantOf((ListBoxItem)this.listFees.ItemContainerGenerator.ContainerFromIndex(this.listFees.SelectedIndex)))
					EditCurrentItem();
			}
		}

		private void LoadCrossProducts()
		{
			try
			{
				// Passes the facility's LocationId for both location arguments. The dirty flag is
				// then cleared because the selection now matches the server.
				facilityProducts = App.estClient.GetProductsForByType(((_Location)this.comboFacilities.SelectedItem).LocationId, ((_Location)this.comboFacilities.SelectedItem).LocationId, pType, true, false, App.RegistrationAuthorization);
				this.picklist.listSelection.ItemsSource = facilityProducts;
				picklist.IsDirty = false;
SetPicklistSort();
ShowSizeButtons();
}
			catch (Exception ex) { App.LogError(ex); }
		}

		/// <summary>
		/// Save Facility's Program-Unit cross references
		/// </summary>
		private void SaveCrossProducts()
		{
			try
			{
				// Replaces the facility's assignments of type pType with facilityProducts, using
				// the same id twice as LoadCrossProducts does. The dirty flag clears only on
				// success.
				Response_Product response = App.estClient.UpdateProductForByType(((_Location)this.comboFacilities.SelectedItem).LocationId, ((_Location)this.comboFacilities.SelectedItem).LocationId, facilityProducts, pType, App.RegistrationAuthorization);
				if (response.Success)
					picklist.IsDirty = false;
				else
					App.MessageBoxShow(response.ErrorDescription[0]);
			}
			catch (Exception ex) { App.LogError(ex); }
		}
		/// <summary>
		/// Groups both picklist lists by Category and sorts them by Category, then Description. It
		/// is called after each ItemsSource assignment because a new source gets its own default
		/// view without these settings. A null source gives a null view, which is skipped.
		/// </summary>
		private void SetPicklistSort()
		{
			ListCollectionView view = (ListCollectionView)CollectionViewSource.GetDefaultView(picklist.listSource.ItemsSource);
			if (view != null)
			{
				view.GroupDescriptions.Clear();
				view.GroupDescriptions.Add(new PropertyGroupDescription("Category"));

				view.SortDescriptions.Clear();
				view.SortDescriptions.Add(new SortDescription("Category", ListSortDirection.Ascending));
				view.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
			}

			view = (ListCollectionView)CollectionViewSource.GetDefaultView(picklist.listSelection.ItemsSource);
			if (view != null)
			{
				view.GroupDescriptions.Clear();
				view.GroupDescriptions.Add(new PropertyGroupDescription("Category"));

				view.SortDescriptions.Clear();
				view.SortDescriptions.Add(new SortDescription("Category", ListSortDirection.Ascending));
				view.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
			}
		}

		private void ShowSizeButtons()
		{
			if (facilityProducts != null && facilityProducts.Length > 0)
				foreach (var item in facilityProducts)
					if (item.BasedOnSize)
						Console.WriteLine("true");
		}

		/// <summary>
		/// Clears item sources and detaches the worker and picklist handlers so the lists stop
		/// referencing the product arrays after the window closes.
		/// </summary>
		private void Window_Closing(object sender, CancelEventArgs e)
		{
			listFees.ItemsSource = null;

			if (_worker != null)
			{
				_worker.DoWork -= _worker_DoWork;
				_worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
				_worker.Dispose();
				_worker = null;
			}

			this.picklist.listSelection.ItemsSource = null;
			this.picklist.listSelection.DataContext = null;
			this.picklist.listSource.ItemsSource = null;
			this.picklist.listSource.DataContext = null;
			this.picklist.buttonClear.Click -= buttonClear_Click;
			this.picklist.buttonSelect.Click -= buttonSelect_Click;
			this.picklist.buttonSelectAll.Click -= buttonSelectAll_Click;
			this.picklist.buttonClearAll.Click -= buttonClearAll_Click;
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Owner must be set before the window is shown, since its Icon is copied here.
			this.Icon = this.Owner.Icon;
			// Header and title follow pType, and Discount also swaps in its own selection
			// template. An unlisted type shows Error as the header and leaves Title unchanged.
			switch (this.pType)
			{
				case EnumProductTypes.Fee:
					this.tabCompanies.Header = "Fees";
					this.Title = "Fees";
					break;
				case EnumProductTypes.Discount:
					this.tabCompanies.Header = "Discounts";
					this.picklist.SelectionItemTemplate = (DataTemplate)this.FindResource("SelectionTemplateDiscount");
					this.Title = "Discounts";
					break;
				case EnumProductTypes.Insurance:
					this.tabCompanies.Header = "Insurance Items";
					this.Title = "Insurance";
					break;
				case EnumProductTypes.Deposit:
					this.tabCompanies.Header = "Deposits";
					this.Title = "Deposits";
					break;
				case EnumProductTypes.Service:
					this.tabCompanies.Header = "Services";
					this.Title = "Services";
					break;
				default:
					this.tabCompanies.Header = "Error";
					break;
				
			}

			this.picklist.buttonSelect.Click += new RoutedEventHandler(buttonSelect_Click);
			this.picklist.buttonClear.Click += new RoutedEventHandler(buttonClear_Click);
			this.picklist.buttonClearAll.Click += new RoutedEventHandler(buttonClearAll_Click);
			this.picklist.buttonSelectAll.Click += new RoutedEventHandler(buttonSelectAll_Click);
			// Paired with the WaitCursorChange(true) call at the end of the completed handler,
			// which runs after the data arrives.
			App.WaitCursorChange();
			_worker = new BackgroundWorker();
			_worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
			_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
			_worker.RunWorkerAsync();
		}


	}
}
