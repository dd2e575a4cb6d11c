/*
 * Edits one work order in a WPF window: its header fields, a customer entity with addresses and
 * phones, and a list of items whose amounts are summed into bound decimal totals. Window_Loaded
 * either seeds a new order for the given Location or loads the existing customer. It then starts a
 * background worker that fetches employees, vendors, warranty types and products; results land in
 * private fields and are copied onto dependency properties on the UI thread. Contracts for the
 * unit combo come from a second worker driven by the show-inactive checkbox, and a third fills
 * city and region from a ZIP lookup. Edit handlers set IsDirty, which the OK, Cancel and closing
 * paths use to decide whether SaveWorkOrder runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;


namespace Velsatro.StorageCommander.StorageCommanderV5
{
	public partial class WorkOrderDetailsWindow : Window
	{

		#region Dependency Properties

		/// <summary>
		/// Registered without metadata, so none has a change callback; the code-behind reads and
		/// writes them only through the CLR wrappers below.
		/// </summary>
		public static DependencyProperty ContractsProperty =
			DependencyProperty.Register("Contracts", typeof(_ContractListItem[]), typeof(WorkOrderDetailsWindow));
		public static DependencyProperty EmployeesProperty =
			DependencyProperty.Register("Employees", typeof(_Employee[]), typeof(WorkOrderDetailsWindow));
		public static DependencyProperty EntityProperty =
			DependencyProperty.Register("Entity", typeof(_Entity), typeof(WorkOrderDetailsWindow));
		public static DependencyProperty LocationProperty =
			DependencyProperty.Register("Location", typeof(_Location), typeof(WorkOrderDetailsWindow));
		/// <summary>
		/// The six decimal totals are rewritten together by CalculateOrderTotals from
		/// WorkOrder.Items, so setting one directly lasts only until the next recalculation.
		/// </summary>
		public static DependencyProperty TenantTotalProperty =
			DependencyProperty.Register("TenantTotal", typeof(decimal), typeof(WorkOrderDetailsWindow));
		public static DependencyProperty TotalFeesProperty =
			DependencyProperty.Register("TotalFees", typeof(decimal), typeof(WorkOrderDetailsWindow));
		public static DependencyProperty TotalOrderProperty =
			DependencyProperty.Register("TotalOrder", typeof(decimal), typeof(WorkOrderDetailsWindow));
		public static DependencyProperty TotalPartsProperty =
			DependencyProperty.Register("TotalParts", typeof(decimal), typeof(WorkOrderDetailsWindow));
		public static DependencyProperty TotalServicesProperty =
			DependencyProperty.Register("TotalServices", typeof(decimal), typeof(WorkOrderDetailsWindow));
		public static DependencyProperty VendorsProperty =
			DependencyProperty.Register("Vendors", typeof(_Entity[]), typeof(WorkOrderDetailsWindow));
		public static DependencyProperty VendorTotalProperty =
			DependencyProperty.Register("VendorTotal", typeof(decimal), typeof(WorkOrderDetailsWindow));
		public static DependencyProperty WarrantyTypesProperty =
			DependencyProperty.Register("WarrantyTypes", typeof(string[]), typeof(WorkOrderDetailsWindow));
		public static DependencyProperty WorkOrderProperty =
			DependencyProperty.Register("WorkOrder", typeof(_WorkOrder), typeof(WorkOrderDetailsWindow));
		#endregion

		#region Private Fields

		/// <summary>
		/// Product list for the location, filled by the background worker. Unlike the other fetched
		/// arrays it is kept after loading, because buttonChargeTenant_Click looks products up in
		/// it by ProductId.
		/// </summary>
		public _Products[] _products;
		/// <summary>
		/// Staging fields written on worker threads and moved onto the matching dependency
		/// properties in the completed handlers, which run on the UI thread. They are nulled after
		/// the copy.
		/// </summary>
		private _ContractListItem[] _contracts;
		private _Employee[] _employees;
		/// <summary>
		/// Plain Guid copy of Location.LocationId, read by the worker threads; dependency
		/// properties such as Location may only be read on the UI thread.
		/// </summary>
		private Guid _locationId;
		/// <summary>
		/// Hand-off for the ZIP lookup: textboxZip_TextChanged sets _sZip before starting the
		/// worker, and the worker fills _sCity and _sState for its completion handler.
		/// </summary>
		private string _sCity;
		private string _sState;
		private string _sZip;
		private _Entity[] _vendors;
		private string[] _warrantytypes;
		/// <summary>
		/// _worker and _zipWorker are created in Window_Loaded and _workerContracts lazily on the
		/// first show-inactive click; only _worker is unhooked and disposed in Window_Closing.
		/// </summary>
		private BackgroundWorker _worker;
		private BackgroundWorker _zipWorker;
		private BackgroundWorker _workerContracts;
		/// <summary>
		/// Created in Window_Loaded and asked to post its page view when the window closes.
		/// </summary>
		private ApplicationInsightWindow aiw;

		/// <summary>
		/// Stays false until the user types in a field wired to textFirst_PreviewTextInput, so ZIP
		/// text that arrives by binding on load does not start a lookup.
		/// </summary>
		private bool IsEditing;

		#endregion


		public _ContractListItem[] Contracts
		{
			get { return (_ContractListItem[])GetValue(ContractsProperty); }
			set { SetValue(ContractsProperty, value); }
		}
		public _Employee[] Employees
		{
			get { return (_Employee[])GetValue(EmployeesProperty); }
			set { SetValue(EmployeesProperty, value); }
		}
		public _Entity Entity
		{
			get { return (_Entity)GetValue(EntityProperty); }
			set { SetValue(EntityProperty, value); }
		}
		public _Location Location
		{
			get { return (_Location)GetValue(LocationProperty); }
			set { SetValue(LocationProperty, value); }
		}
		public decimal TenantTotal
		{
			get { return (decimal)GetValue(TenantTotalProperty); }
			set { SetValue(TenantTotalProperty, value); }
		}
		public decimal TotalFees
		{
			get { return (decimal)GetValue(TotalFeesProperty); }
			set { SetValue(TotalFeesProperty, value); }
		}
		public decimal TotalOrder
		{
			get { return (decimal)GetValue(TotalOrderProperty); }
			set { SetValue(TotalOrderProperty, value); }
		}
		public decimal TotalParts
		{
			get { return (decimal)GetValue(TotalPartsProperty); }
			set { SetValue(TotalPartsProperty, value); }
		}
		public decimal TotalServices
		{
			get { return (decimal)GetValue(TotalServicesProperty); }
			set { SetValue(TotalServicesProperty, value); }
		}
		public _Entity[] Vendors
		{
			get { return (_Entity[])GetValue(VendorsProperty); }
			set { SetValue(VendorsProperty, value); }
		}
		public decimal VendorTotal
		{
			get { return (decimal)GetValue(VendorTotalProperty); }
			set { SetValue(VendorTotalProperty, value); }
		}
		public string[] WarrantyTypes
		{
			get { return (string[])GetValue(WarrantyTypesProperty); }
			set { SetValue(WarrantyTypesProperty, value); }
		}
		public _WorkOrder WorkOrder
		{
			get { return (_WorkOrder)GetValue(WorkOrderProperty); }
			set { SetValue(WorkOrderProperty, value); }
		}


		public WorkOrderDetailsWindow()
		{
			// The flags are cleared after InitializeComponent, so any change handler that fired
			// while the XAML was being built does not leave the window dirty.
			InitializeComponent();
			IsDirty = false;
			IsEditing = false;
			TenantTotal = VendorTotal = TotalOrder = TotalServices = TotalParts = TotalFees = 0;
		}

		private void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on a worker thread. One try covers all four calls, so if one throws, the lists
			// fetched before it are kept, the later ones stay unfetched and the error is only
			// logged.
			try
			{
				_employees = App.estClient.GetEmployees(Guid.Empty, App.RegistrationAuthorization);
				_vendors = App.estClient.GetEntities(Guid.Empty, true, false, EnumEntityTypes.MerchandiseVendor, App.RegistrationAuthorization);
				_warrantytypes = App.estClient.GetWarrantyTypes(App.RegistrationAuthorization);
				_products = App.estClient.GetProductsFor(_locationId, Guid.Empty, true, false, App.RegistrationAuthorization);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread once DoWork returns, which is why the dependency properties
			// can be set here. _products stays in its field because it is not a dependency
			// property.
			Employees = _employees;
			_employees = null;
			Vendors = _vendors;
			_vendors = null;
			WarrantyTypes = _warrantytypes;
			_warrantytypes = null;
		}

		private void _workerContracts_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs on a worker thread; e.Argument carries the checkbox state passed in by
			// checkShowInactive_Click, and the single location id is wrapped in an array for the
			// call.
			_contracts = App.estClient.GetContractListItemsByLocation(new[] { _locationId }, true, (bool)e.Argument, App.RegistrationAuthorization);
		}

		private void _workerContracts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The WaitCursorChange(true) call pairs with the App.WaitCursorChange() call made just
			// before this worker was started.
			Contracts = _contracts;
			_contracts = null;
			App.WaitCursorChange(true);
		}

		private void _zipWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Downloads the lookup result for _sZip as a JSON string and parses it into QuickZip.
			// A network or parse error is logged and leaves _sCity and _sState at their previous
			// values.
			try
			{
				string url = string.Format("http://api.zip-codes.com/ZipCodesAPI.svc/1.0/QuickGetZipCodeDetails/{0}?key=<YOUR_ZIP_CODES_API_KEY>", _sZip);
				System.Net.WebClient _web = new System.Net.WebClient();
				string _response = _web.DownloadString(url);
				DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(QuickZip));
				// Encoding.Unicode yields UTF-16 little-endian bytes; DataContractJsonSerializer
				// detects UTF-16 as well as UTF-8, so the re-encoded string parses.
				using (System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(_response)))
				{
					QuickZip _data_city = (QuickZip)ser.ReadObject(stream);
					if (_data_city != null)
					{
						_sCity = _data_city.City;
						_sState = _data_city.State;
					}
				}
				_web.Dispose();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void _zipWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Fills only a blank City or Region, so values the user already typed survive. The
			// address used is whichever one is selected when the lookup finishes.
			if (string.IsNullOrEmpty(((_Address)listAddress.SelectedItem).City))
			{
				((_Address)listAddress.SelectedItem).City = _sCity;
			}
			if (string.IsNullOrEmpty(((_Address)listAddress.SelectedItem).Region))
			{
				((_Address)listAddress.SelectedItem).Region = _sState;
			}
		}

		private void buttonAddAddress_Click(object sender, RoutedEventArgs e)
		{
			// A new address keeps AddressId Guid.Empty, which marks it as not yet stored;
			// buttonRemoveAddresss_Click skips the service call for such entries.
			_Address _add = new _Address()
			{
				AddressId = Guid.Empty,
				Country = App.GetDefaultCounty(Location),
				Type = EnumAddressTypes.Primary
			};
			if (Entity == null)
			{
				Entity = new _Entity();
			}
			List<_Address> _list;
			// Arrays cannot grow, so the list is copied, extended and written back as a new array;
			// a new _Entity is made first if none exists.
			if (Entity.Addresses != null)
			{
				_list = new List<_Address>(Entity.Addresses);
			}
			else
			{
				_list = new List<_Address>();
			}
			_list.Add(_add);
			Entity.Addresses = _list.ToArray();
			// Selecting the new entry points the detail fields at it before focus moves to the
			// first address line.
			listAddress.SelectedItem = _add;
			textboxAddress1.Focus();
		}

		private void buttonAddItem_Click(object sender, RoutedEventArgs e)
		{
			SelectProductWindow spw = new SelectProductWindow()
			{
				Owner = this,
				Location = Location
			};
			spw.ShowDialog();
			if (spw.SelectedProducts != null && spw.SelectedProducts.Length > 0)
			{
				List<_WorkOrderItem> _list = new List<_WorkOrderItem>();
				foreach (_Products _prod in spw.SelectedProducts)
				{
					_WorkOrderItem _newitem = new _WorkOrderItem()
					{
						ProductId = _prod.ProductId,
						Description = _prod.Description,
						UPC = _prod.UPC,
						ProductType = _prod.Type,
						AccountId = _prod.AccountId,
						Quantity = 1,
						PerItemAmount = _prod.Amount
					};
					// Every new item starts at quantity 1, so its total equals the product price;
					// for example, a 12.50 product gives 1 × 12.50 = 12.50.
					_newitem.TotalAmount = (decimal)(_newitem.Quantity) * _newitem.PerItemAmount;
					_newitem.WorkOrderId = WorkOrder.WorkOrderId;
					_list.Add(_newitem);
				}
				if (_list.Count > 0)
				{
					// New items are placed first and the existing ones after them, so additions
					// appear at the top of the list.
					if (WorkOrder.Items != null && WorkOrder.Items.Length > 0)
					{
						foreach (_WorkOrderItem item in WorkOrder.Items)
						{
							_list.Add(item);
						}
					}
					WorkOrder.Items = _list.ToArray();
					IsDirty = true;
				}
				// Recomputes every total from the full item list, not only the new items.
				CalculateOrderTotals();
			}
		}

		private void buttonAddPhone_Click(object sender, RoutedEventArgs e)
		{
			// Same replace-the-array pattern as buttonAddAddress_Click; PhoneId Guid.Empty marks a
			// number that is not yet stored.
			_PhoneNumber _add = new _PhoneNumber()
			{
				PhoneId = Guid.Empty,
				Type = EnumPhoneTypes.Primary
			};
			if (Entity == null)
			{
				Entity = new _Entity();
			}
			List<_PhoneNumber> _list;
			if (Entity.Phones != null)
			{
				_list = new List<_PhoneNumber>(Entity.Phones);
			}
			else
			{
				_list = new List<_PhoneNumber>();
			}
			_list.Add(_add);
			Entity.Phones = _list.ToArray();
			listPhone.SelectedItem = _add;
			textboxNumber.Focus();
			// Puts the caret after the first character, with nothing selected.
			textboxNumber.Select(1, 0);
		}

		private void buttonAssignEntityFromUnit_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				if (comboUnits.SelectedItem != null)
				{
					// Copies the primary entity of the chosen unit's contract as the work order
					// customer.
					_Entity[] _units = App.estClient.GetEntities(((_ContractListItem)(comboUnits.SelectedItem)).EntityId, true, false, EnumEntityTypes.Primary, App.RegistrationAuthorization);
					if (_units != null && _units.Length > 0)
					{
						Entity = _units[0];
						// Clearing the entity id and every address and phone id makes the copy
						// look like a newly created entity, matching the Guid.Empty checks in the
						// remove handlers, instead of pointing at the tenant's stored records.
						Entity.EntityId = Guid.Empty;
						foreach (_Address _add in Entity.Addresses)
						{
							_add.AddressId = Guid.Empty;
						}
						foreach (_PhoneNumber _ph in Entity.Phones)
						{
							_ph.PhoneId = Guid.Empty;
						}
					}
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void buttonCancel_Click(object sender, RoutedEventArgs e)
		{
			if (IsDirty)
			{
				if (App.MessageBoxShow("Save Changes?", (string)this.FindResource("ApplicationTitle"), MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes) == MessageBoxResult.Yes)
				{
					// If the user answers Yes and the save fails, the window stays open.
					if (!SaveWorkOrder())
					{
						e.Handled = true;
						return;
					}
				}
			}
			// Close raises Window_Closing, which asks again if IsDirty is still true, as it is
			// after answering No.
			Close();
		}

		private void buttonChargeTenant_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// Builds a charge against the selected unit's contract from the items marked
				// ChargeTenant, each matched by ProductId to a product in _products.
				if (WorkOrder.Items != null && WorkOrder.Items.Length > 0)
				{
					Mouse.OverrideCursor = Cursors.AppStarting;
					List<_Products> _prodlist = new List<_Products>();
					foreach (_WorkOrderItem item in WorkOrder.Items)
					{
						if (item.ChargeTenant)
						{
							foreach (_Products _p in _products)
							{
								if (_p.ProductId == item.ProductId)
								{
									// A product already in the list only gains the extra quantity;
									// for example, two items of one product with quantities 2 and
									// 3 give a single line with Quantity 5. Its Amount keeps the
									// price set by the first matching item.
									if (_prodlist.Contains(_p))
									{
										_p.Quantity += item.Quantity;
										break;
									}
									// Quantity is overwritten on the first match, so counts left
									// on the shared product objects by an earlier charge are
									// discarded. A variable-priced product takes the item's
									// per-item price.
									_p.Quantity = item.Quantity;
									if (_p.IsVariable)
									{
										_p.Amount = item.PerItemAmount;
									}
									_prodlist.Add(_p);
									break;
								}
							}
						}
					}
					if (_prodlist.Count == 0)
					{
						App.MessageBoxShow("No items in the work order are set to charge the tenant.");
						Mouse.OverrideCursor = null;
						return;
					}
					// The full contract is fetched because the cart takes the contract object
					// rather than the list item shown in the combo; only the first contract
					// returned is used.
					_Contract[] _cons = App.estClient.GetContracts(((_ContractListItem)comboUnits.SelectedItem).ContractId, true, true, App.RegistrationAuthorization);
					// The payment bucket holds empty payment objects. The charge itself is
					// described by the transaction cart: Charges engine mode, no move-out balance
					// option, the contract and location, and the products attached as the
					// contract's AssociatedProducts.
					_CartContainer cartContainer = new _CartContainer
					{
						TransactionCart = new _TransactionCart(),
						Payment = new _PaymentBucket
						{
							CheckPayment = new Check
							{
								m_AccountType = AccountType.Checking
							},
							CreditCardPayment = new CreditCard(),
							DebitCardPayment = new DebitCard()
						},
						ShoppingCart = new _ShoppingCart()
					};
					cartContainer.TransactionCart.Location = Location;
					cartContainer.TransactionCart.LocationId = Location.LocationId;
					cartContainer.TransactionCart.Cart = new _ShoppingCart();
					cartContainer.TransactionCart.EngineMode = EnumTransactionEngineMode.Charges;
					cartContainer.TransactionCart.MoveOutOptions = new _MoveOutOptions()
					{
						BalanceOption = EnumMoveOutBalanceOptions.None
					};
					cartContainer.TransactionCart.ContractId = ((_ContractListItem)comboUnits.SelectedItem).ContractId;
					cartContainer.TransactionCart.Contract = _cons[0];
					cartContainer.TransactionCart.Location = Location;
					cartContainer.TransactionCart.LocationId = Location.LocationId;
					cartContainer.TransactionCart.Contract.AssociatedProducts = _prodlist.ToArray();
					// On failure only the first error description is shown. The override cursor is
					// reset on each exit that follows setting it, including the exception handler.
					Response_Payment _response = App.estClient.ProcessChargeMisc(cartContainer, EnumTransactionTypes.Charge, App.RegistrationAuthorization);
					if (!_response.Success)
					{
						Mouse.OverrideCursor = null;
						App.MessageBoxShow(_response.ErrorDescription[0]);
						return;
					}
					else
					{
						Mouse.OverrideCursor = null;
						App.MessageBoxShow("The contract was successfully charged.");
					}
				}
			}
			catch (Exception ex)
			{
				Mouse.OverrideCursor = null;
				App.LogError(ex);
			}
		}

		private void buttonClearWarranty_Click(object sender, RoutedEventArgs e)
		{
			comboWarrantyTypes.SelectedIndex = -1;
			// An empty string here differs from the "None" warranty value a new order starts with
			// in Window_Loaded.
			WorkOrder.WarrantyType = string.Empty;
			IsDirty = true;
		}

		private void buttonCreateNewEntity_Click(object sender, RoutedEventArgs e)
		{
			Entity = new _Entity();
			textboxFirstName.Focus();
		}

		private void buttonDate_Click(object sender, RoutedEventArgs e)
		{
			// Inserts the current date and time ("G" format in the current culture) at the caret
			// in the notes by going through the clipboard, which replaces whatever the clipboard
			// held.
			for (int i = 0; i < 10; i++)
			{
				// Clipboard calls throw when the clipboard cannot be opened, so the step is
				// retried up to 10 times, 10 ms apart. If every try fails, nothing is inserted and
				// no error is shown.
				try
				{
					Clipboard.Clear();
					Clipboard.SetData(DataFormats.Text, DateTime.Now.ToString("G") + " ");
					textboxNotes.Focus();
					textboxNotes.Paste();
					IsDirty = true;
					break;
				}
				catch { }
				System.Threading.Thread.Sleep(10);
			}
		}

		private void buttonDeleteWOItem_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				// The delete button's Tag carries the item of its row.
				_WorkOrderItem _item = ((Button)sender).Tag as _WorkOrderItem;
				if (_item != null)
				{
					List<_WorkOrderItem> _items = new List<_WorkOrderItem>();

					foreach (_WorkOrderItem item in WorkOrder.Items)
					{
						// Items are matched by reference, so only the clicked item is removed.
						if (!ReferenceEquals(_item, item))
						{
							_items.Add(item);
						}
					}
					WorkOrder.Items = _items.ToArray();
					IsDirty = true;
					// The default view over the list's ItemsSource is refreshed so the list
					// redraws after Items is replaced with the shorter array.
					System.Windows.Data.ListCollectionView view = (System.Windows.Data.ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(listviewParts.ItemsSource);

					if (view != null)
					{
						view.Refresh();
					}
				}
				CalculateOrderTotals();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void buttonOK_Click(object sender, RoutedEventArgs e)
		{
			if (!SaveWorkOrder())
			{
				return;
			}
			// After a successful save IsDirty is false, so Window_Closing closes without asking
			// again.
			Application.Current.MainWindow.Focus();
			Close();
		}

		private void buttonRemoveAddresss_Click(object sender, RoutedEventArgs e)
		{
			if (App.MessageBoxShow("Remove the selected address?", "Confirm Deletion", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
			{
				// An address with a non-empty id is stored on the server and is deleted there
				// first. If that fails, the local list is left unchanged; an unsaved address is
				// only dropped locally.
				if (((_Address)listAddress.SelectedItem).AddressId != Guid.Empty)
				{
					Response_Address _resp = App.estClient.RemoveAddress(((_Address)listAddress.SelectedItem), App.RegistrationAuthorization);
					if (!_resp.Success)
					{
						App.MessageBoxShow(string.Format("Error removing address from database: {0}", _resp.ErrorDescription[0]));
						return;
					}
				}
				List<_Address> _list = new List<_Address>(Entity.Addresses);
				_list.Remove(((_Address)listAddress.SelectedItem));
				Entity.Addresses = _list.ToArray();
			}
		}

		private void buttonRemovePhone_Click(object sender, RoutedEventArgs e)
		{
			if (App.MessageBoxShow("Remove the selected phone number?", "Confirm Deletion", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
			{
				// Same two-step removal as for addresses: server first for stored numbers, then
				// the local array.
				if (((_PhoneNumber)listPhone.SelectedItem).PhoneId != Guid.Empty)
				{
					Response_Phone _resp = App.estClient.RemovePhoneNumber(((_PhoneNumber)listPhone.SelectedItem), App.RegistrationAuthorization);
					if (!_resp.Success)
					{
						App.MessageBoxShow(string.Format("Error removing phone from database: {0}", _resp.ErrorDescription[0]));
						return;
					}
				}
				List<_PhoneNumber> _list = new List<_PhoneNumber>(Entity.Phones);
				_list.Remove(((_PhoneNumber)listPhone.SelectedItem));
				Entity.Phones = _list.ToArray();
			}
		}

		private void buttonZipSearch_Click(object sender, RoutedEventArgs e)
		{
			// Runs the same lookup as _zipWorker_DoWork, but synchronously on the UI thread and
			// with the text box value. It offers the single result in a picker placed at the mouse
			// position, offset by the main window's Top and Left.
			try
			{
				string url = string.Format("http://api.zip-codes.com/ZipCodesAPI.svc/1.0/QuickGetZipCodeDetails/{0}?key=<YOUR_ZIP_CODES_API_KEY>", textboxZip.Text);
				System.Net.WebClient _web = new System.Net.WebClient();
				string _response = _web.DownloadString(url);
				DataContractJsonSerializer ser = new DataContractJsonSerializer(typeof(QuickZip));
				using (System.IO.MemoryStream stream = new System.IO.MemoryStream(System.Text.Encoding.Unicode.GetBytes(_response)))
				{
					QuickZip _data_city = (QuickZip)ser.ReadObject(stream);
					if (_data_city != null)
					{
						CityStateListWindow _city = new CityStateListWindow();
						Point p = Mouse.GetPosition(Application.Current.MainWindow);
						_city.Top = p.Y + Application.Current.MainWindow.Top;
						_city.Left = p.X + Application.Current.MainWindow.Left;

						CityStateZip[] _csz = new[] { new CityStateZip() };
						_csz[0].City = _data_city.City;
						_csz[0].County = _data_city.County;
						_csz[0].State = _data_city.State;
						_csz[0].ZipCode = _data_city.ZipCode;
						_city.Owner = this;
						_city.CityStates = _csz;
						// Only when the picker returns true are City and Region set, and they
						// overwrite existing values, unlike the worker path, which fills only
						// blanks.
						if ((bool)_city.ShowDialog())
						{
							((_Address)listAddress.SelectedItem).City = _city.SelectedCity;
							((_Address)listAddress.SelectedItem).Region = _city.SelectedState;
						}
					}
				}
				_web.Dispose();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void CalculateOrderTotals()
		{
			// Needs WorkOrder to be non-null; Window_Loaded creates one before its first call.
			// Each item's TotalAmount is recomputed as Quantity × PerItemAmount before summing.
			TotalOrder = TotalServices = TotalParts = TotalFees = 0;
			VendorTotal = TenantTotal = 0;
			if (WorkOrder.Items != null)
			{
				foreach (_WorkOrderItem item in WorkOrder.Items)
				{
					item.TotalAmount = item.Quantity * item.PerItemAmount;
					// Items of any other product type still count toward the tenant or vendor
					// totals but add to no category, so they never reach TotalOrder.
					switch (item.ProductType)
					{
						case EnumProductTypes.Fee:
							TotalFees += item.TotalAmount;
							break;
						case EnumProductTypes.Merchandise:
							TotalParts += item.TotalAmount;
							break;
						case EnumProductTypes.Service:
							TotalServices += item.TotalAmount;
							break;
					}
					// The checkbox handlers clear the opposite flag when one is set. For example,
					// a fee of 2 × 5.00 and a tenant-charged service of 1 × 40.00 give TotalFees
					// 10, TotalServices 40, TotalOrder 50 and TenantTotal 40.
					if (item.ChargeTenant)
					{
						TenantTotal += item.TotalAmount;
					}
					if (item.ChargeVendor)
					{
						VendorTotal += item.TotalAmount;
					}
				}
			}
			TotalOrder = TotalFees + TotalParts + TotalServices;
		}

		private void checkShowInactive_Click(object sender, RoutedEventArgs e)
		{
			// The worker is created once and reused. A click while it is still running is ignored,
			// so a fast second toggle reloads nothing until the box is clicked again.
			if (_workerContracts == null)
			{
				_workerContracts = new BackgroundWorker();
				_workerContracts.DoWork += new DoWorkEventHandler(_workerContracts_DoWork);
				_workerContracts.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_workerContracts_RunWorkerCompleted);
			}
			if (!_workerContracts.IsBusy)
			{
				App.WaitCursorChange();
				_workerContracts.RunWorkerAsync(checkShowInactive.IsChecked);
			}
		}

		private void CheckTenant_Click(object sender, RoutedEventArgs e)
		{
			_WorkOrderItem _item = ((CheckBox)sender).Tag as _WorkOrderItem;
			// Setting ChargeTenant clears ChargeVendor on the same item; unchecking changes
			// nothing else before the totals are recomputed.
			if (_item != null && _item.ChargeTenant)
			{
				_item.ChargeVendor = false;
			}
			CalculateOrderTotals();
		}

		private void checkVendor_Click(object sender, RoutedEventArgs e)
		{
			_WorkOrderItem _item = ((CheckBox)sender).Tag as _WorkOrderItem;
			// Mirror of CheckTenant_Click: setting ChargeVendor clears ChargeTenant.
			if (_item != null && _item.ChargeVendor)
			{
				_item.ChargeTenant = false;
			}
			CalculateOrderTotals();
		}

		private void comboCompletedBy_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			IsDirty = true;
		}

		private void comboEmployee_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			IsDirty = true;
		}

		private void comboUnits_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{

		}

		private void date_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<DateTime?> e)
		{
			IsDirty = true;
		}

		private void Int32EditBox_ValueChanged(object sender, QuaneniaSoftware.Windows.PropertyChangedRoutedEventArgs<int?> e)
		{
			// Unlike the other change handlers, this one also recomputes the totals.
			IsDirty = true;
			CalculateOrderTotals();
		}

		private void listviewParts_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
		}

		private void radio_Click(object sender, RoutedEventArgs e)
		{
			IsDirty = true;
		}

		private bool SaveWorkOrder()
		{
			// Validates in order: number, unit (only when the unit radio is checked), description,
			// then assigned employee. It stops at the first failure and moves focus to that field.
			try
			{
				// A work order number of zero counts as missing.
				if (string.IsNullOrEmpty(WorkOrder.WorkOrderNumber.ToString()) || WorkOrder.WorkOrderNumber == 0)
				{
					App.MessageBoxShow("The Work Order Number is required", ((string)this.FindResource("ApplicationTitle")));
					textboxOrderNumber.Focus();
					return false;
				}
				if ((bool)radioUnit.IsChecked && comboUnits.SelectedItem == null)
				{
					App.MessageBoxShow("Please select a unit.", ((string)this.FindResource("ApplicationTitle")));
					comboUnits.Focus();
					comboUnits.IsDropDownOpen = true;
					return false;
				}
				if (string.IsNullOrEmpty(WorkOrder.Description))
				{
					App.MessageBoxShow("A short description is required.", ((string)this.FindResource("ApplicationTitle")));
					// The tab switch is processed with App.DoEvents before Focus is called on a
					// control inside that tab.
					tabMain.SelectedItem = tabitemAssignment;
					App.DoEvents();
					textboxShortDescription.Focus();
					textboxShortDescription.CaretIndex = 0;
					return false;
				}
				if (WorkOrder.AssignedToId == Guid.Empty)
				{
					App.MessageBoxShow("Please select an employee to assign the workorder to.", ((string)this.FindResource("ApplicationTitle")));
					tabMain.SelectedItem = tabitemAssignment;
					App.DoEvents();
					comboEmployee.Focus();
					comboEmployee.IsDropDownOpen = true;
					return false;
				}
				// The customer is saved first; if that fails, the work order is not sent at all.
				Response_Entity _update = App.estClient.UpdateEntity(Entity, App.RegistrationAuthorization);
				if (!_update.Success)
				{
					App.MessageBoxShow("Error saving customer info. " + _update.ErrorDescription[0]);
					return false;
				}
				// CustomerId is taken from the response, which links the order to the entity id
				// returned by the save, including for a new entity.
				WorkOrder.CustomerId = _update.EntityId;
				Response_WorkOrder _response = App.estClient.UpdateWorkOrder(WorkOrder, App.RegistrationAuthorization);
				if (!_response.Success)
				{
					App.MessageBoxShow(_response.ErrorDescription[0]);
					return false;
				}
				((MainWindow)(Application.Current.MainWindow)).UpdateWorkOrdersData();
				IsDirty = false;
				return true;
			}
			catch (Exception ex)
			{
				App.LogError(ex);
				return false;
			}
		}

		private void TextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			IsDirty = true;
		}

		private void textboxZip_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Starts a lookup once the text has at least five characters and the user has typed.
			// Keystrokes while a lookup runs are dropped, so it uses the text from when it
			// started.
			if (textboxZip.Text.Length >= 5 && IsEditing)
			{
				if (!_zipWorker.IsBusy)
				{
					_sZip = textboxZip.Text;
					_zipWorker.RunWorkerAsync();
				}
			}
		}

		private void textFirst_PreviewTextInput(object sender, System.Windows.Input.TextCompositionEventArgs e)
		{
			// PreviewTextInput fires for typed characters, not for text set by a binding, so
			// IsEditing only becomes true after real typing.
			IsEditing = true;
			IsDirty = true;
		}

		private void Window_Closing(object sender, CancelEventArgs e)
		{
			// Cancel keeps the window open, Yes saves and keeps it open if the save fails, and No
			// closes without saving.
			if (IsDirty)
			{
				MessageBoxResult _result = App.MessageBoxShow("Save Changes?", (string)this.FindResource("ApplicationTitle"), MessageBoxButton.YesNoCancel, MessageBoxImage.Question, MessageBoxResult.Yes);
				if (_result == MessageBoxResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
				if (_result == MessageBoxResult.Yes)
				{
					if (!SaveWorkOrder())
					{
						e.Cancel = true;
						return;
					}
				}
			}
			// The close is also refused while _worker is still fetching the lookup lists; the user
			// has to close again once it has finished.
			if (_worker.IsBusy)
			{
				e.Cancel = true;
				return;
			}
			else
			{
				// Unhooks both handlers before disposing the worker, so no completion can reach
				// the closed window.
				_worker.DoWork -= new DoWorkEventHandler(_worker_DoWork);
				_worker.RunWorkerCompleted -= new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
				_worker.Dispose();
				_worker = null;
				aiw.PostPageView();
				Application.Current.MainWindow.Focus();
			}
		}

		private void Window_Loaded(object sender, RoutedEventArgs e)
		{
			aiw = new ApplicationInsightWindow("Work Order Details");
			// A WorkOrderId of Guid.Empty marks a new order. Location must already be set by the
			// caller, since it is read here and below.
			if (WorkOrder == null)
			{
				WorkOrder = new _WorkOrder();
			}
			if (WorkOrder.WorkOrderId == Guid.Empty)
			{
				WorkOrder.LocationId = Location.LocationId;
				WorkOrder.OrderStatus = EnumOrderStatus.Open;
				WorkOrder.WarrantyType = "None";
				// Target and completed dates both start at now plus 7 days; ActiveStart is now.
				WorkOrder.TargetDate = WorkOrder.DateCompleted = DateTime.SpecifyKind(DateTime.Now.AddDays(7), DateTimeKind.Local);
				WorkOrder.ActiveStart = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
				Entity = new _Entity();
			}
			else
			{
				// An existing order loads its customer on the UI thread. If CustomerId is empty or
				// nothing comes back, Entity keeps whatever the caller set.
				if (WorkOrder.CustomerId != Guid.Empty)
				{
					_Entity[] _entities = App.estClient.GetEntities(WorkOrder.CustomerId, true, false, EnumEntityTypes.Primary, App.RegistrationAuthorization);
					if (_entities != null && _entities.Length > 0)
					{
						Entity = _entities[0];
					}
				}
			}
			_worker = new BackgroundWorker();
			_worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
			_worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
			// The lookup lists load in the background while the window is already usable;
			// Window_Closing refuses to close until this worker finishes.
			_worker.RunWorkerAsync();

			_zipWorker = new BackgroundWorker();
			_zipWorker.DoWork += new DoWorkEventHandler(_zipWorker_DoWork);
			_zipWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_zipWorker_RunWorkerCompleted);

			_locationId = Location.LocationId;
			// Computed once the order exists, so an existing order opens with its totals filled
			// in.
			CalculateOrderTotals();
		}



		/// <summary>
		/// Set by most edit handlers and cleared only by the constructor or a successful save; the
		/// close paths ask to save while it is true.
		/// </summary>
		public bool IsDirty { get; set; }
	}
}
