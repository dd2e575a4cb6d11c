/*
 * Loads the products for a location on a background thread and lets the user tick the ones to
 * return. Window_Loaded copies the location id, hooks the list's template selector, calls
 * App.WaitCursorChange() and starts a BackgroundWorker. DoWork fills _products from App.estClient,
 * and RunWorkerCompleted wraps each one as an unticked SelectableProduct in Products. A
 * CollectionViewSource filter shows fee, merchandise and service items that have an account and
 * match the filter text. OK copies the ticked items into SelectedProducts and closes the window,
 * and closing is refused while the worker runs.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	public partial class SelectProductWindow : Window
	{
		public SelectProductWindow() => this.InitializeComponent();

		public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Contract RequestedContract;

		public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(SelectProductWindow));
		public _Location Location
		{
			get => (_Location)GetValue(LocationProperty);
			set => SetValue(LocationProperty, value);
		}

		/// <summary>
		/// Copied from Location on load so the worker thread reads a plain Guid, because a
		/// dependency property can be read only on the UI thread.
		/// </summary>
		private Guid _locationId;

		public static DependencyProperty ProductsProperty = DependencyProperty.Register("Products", typeof(SelectableProduct[]), typeof(SelectProductWindow));
		public SelectableProduct[] Products
		{
			get => (SelectableProduct[])GetValue(ProductsProperty);
			set => SetValue(ProductsProperty, value);
		}

		public static DependencyProperty SelectedProductsProperty = DependencyProperty.Register("SelectedProducts", typeof(_Products[]), typeof(SelectProductWindow));
		public _Products[] SelectedProducts
		{
			get => (_Products[])GetValue(SelectedProductsProperty);
			set => SetValue(SelectedProductsProperty, value);
		}

		/// <summary>
		/// Filled on the worker thread, then read and cleared on the UI thread in
		/// RunWorkerCompleted, so each load starts from null.
		/// </summary>
		_Products[] _products;

		System.ComponentModel.BackgroundWorker _worker;

		private void _worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			try
			{
				// The exception is logged here and not left in e.Error, so a failed fetch leaves
				// _products null and gives an empty list.
				_products = App.estClient.GetProductsFor(_locationId, Guid.Empty, true, false, App.RegistrationAuthorization);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void _worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			List<SelectableProduct> results = new List<SelectableProduct>();

			if (_products != null)
			{
				foreach (_Products p in _products)
					results.Add(new SelectableProduct(false, p));
			}

			// An array is assigned even when nothing came back, so Products is not null once the
			// worker finishes.
			Products = results.ToArray();
			_products = null;

			App.WaitCursorChange(true);
		}

		//
		// Select a product, or deselect a product
		//
		private void checkSelected_Checked(object sender, RoutedEventArgs e)
		{
			CheckBox ck = sender as CheckBox;

			if (ck != null)
			{
				SelectableProduct product = ck.Tag as SelectableProduct;

				if (product != null)
				{
					// Ticking a service with quantity 0 sets it to 1; a service with quantity 3
					// keeps 3.
					if (product.Product.Type == EnumProductTypes.Service && product.Product.Quantity == 0)
						product.Product.Quantity = 1;
				}
			}
		}

		private void checkSelected_Unchecked(object sender, RoutedEventArgs e)
		{
			CheckBox ck = sender as CheckBox;

			if (ck != null)
			{
				SelectableProduct product = ck.Tag as SelectableProduct;

				if (product != null)
				{
					// Unticking a service sets its quantity back to 0 whatever it was; other types
					// keep theirs.
					if (product.Product.Type == EnumProductTypes.Service)
						product.Product.Quantity = 0;
				}
			}
		}

		//
		// Filter contained products
		//
		private void CollectionViewSource_Filter(object sender, FilterEventArgs e)
		{
			SelectableProduct product = e.Item as SelectableProduct;

			// Items with no product or with AccountId 0 are hidden before the type is checked.
			if (product.Product == null)
			{
				e.Accepted = false;
				return;
			}

			if (product.Product.AccountId == 0)
			{
				e.Accepted = false;
				return;
			}

			switch (product.Product.Type)
			{
				case EnumProductTypes.Fee:
				case EnumProductTypes.Merchandise:
				case EnumProductTypes.Service:
					e.Accepted = true;
					break;

				default:
					e.Accepted = false;
					return;
			}

			// Text that is only whitespace applies no text filter. Otherwise the match ignores
			// case and tries the description, then the type name, then the category; for example
			// "serv" shows every Service item through its type name.
			if (textboxFilter.Text.Trim().Length > 0)
			{
				e.Accepted = product.Product.Description.ToUpper().Contains(textboxFilter.Text.ToUpper());

				if (e.Accepted == false)
				{
					if (product.Product.Type.ToString().ToUpper().Contains(textboxFilter.Text.ToUpper()))
						e.Accepted = true;
				}

				if (e.Accepted == false)
				{
					if (product.Product.Category.ToUpper().Contains(textboxFilter.Text.ToUpper()))
						e.Accepted = true;
				}
			}
		}
		private void TemplateRequestedOnProductList(object sender, TemplateRequestedEventArgs e)
		{
			// Services get ServiceTemplate and all other types get FeeTemplate.
			if ((e.DataObject as SelectableProduct).Product.Type == EnumProductTypes.Service)
				e.TemplateToUse = FindResource("ServiceTemplate") as DataTemplate;
			else
				e.TemplateToUse = FindResource("FeeTemplate") as DataTemplate;
		}

		private void textboxFilter_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
		{
			// Refresh runs the view's filter again over every item.
			ListCollectionView view = (ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(listboxProducts.ItemsSource);
			if (view != null)
				view.Refresh();
		}

		private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (_worker != null)
			{
				// The close is cancelled while the fetch runs, so RunWorkerCompleted never updates
				// a closed window.
				if (_worker.IsBusy == true)
				{
					e.Cancel = true;
					return;
				}

				_worker.DoWork -= _worker_DoWork;
				_worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;

				_worker.Dispose();
				_worker = null;
			}

			// Removes the handler that Window_Loaded added.
			listboxProducts.RemoveHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnProductList));
		}

		//
		// Adding Products
		//
		private void buttonOK_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				System.Collections.Generic.List<_Products> results = new System.Collections.Generic.List<_Products>();

				// Set to an empty array first, so after a logged exception the caller sees no
				// products rather than an earlier selection.
				SelectedProducts = results.ToArray();

				foreach (SelectableProduct sp in Products)
				{
					if (sp.IsSelected == true)
					{
						// For services, set the quantity to 1
						if (sp.Product.Type == EnumProductTypes.Service && sp.Product.Quantity == 0)
							sp.Product.Quantity = 1;

						results.Add(sp.Product);
					}
				}

				// With nothing ticked, the window stays open after the message.
				if (results.Count == 0)
				{
					Mouse.OverrideCursor = null;

					App.MessageBoxShow("Please select an item(s) to add to the workorder.");
					listboxProducts.Focus();
					return;
				}
				else
					SelectedProducts = results.ToArray();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}

			// This also runs after a logged exception.
			Close();
		}

		private void buttonClear_Click(object sender, RoutedEventArgs e) => textboxFilter.Text = string.Empty;

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			if (Location != null)
				_locationId = Location.LocationId;

			listboxProducts.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnProductList));

			App.WaitCursorChange();

			_worker = new System.ComponentModel.BackgroundWorker();
			_worker.DoWork += _worker_DoWork;
			_worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

			// With no Location the worker is created but never started, so Products is not set.
			if (Location != null)
				_worker.RunWorkerAsync();
		}
	}
}
