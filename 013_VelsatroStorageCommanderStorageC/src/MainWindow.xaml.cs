/*
 * Code-behind for the main WPF window: it exposes facility data as dependency properties and keeps
 * cached lookup arrays in fields. The constructor wires a five-minute dispatcher timer and a set
 * of BackgroundWorkers, each bound to its own DoWork and RunWorkerCompleted handlers. The load
 * methods start those workers only when they are idle, and some depend on which tab is selected.
 * The action methods open owned child windows (payment, adjustment, fee, move-in, document
 * insert), seeding them from the cached arrays such as contracts, products, spaces, sizes and
 * billingPlans. Nearly every method catches its own exceptions and logs them through App.LogError
 * instead of letting them propagate.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using System.Windows.Threading;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Misc.Alerts;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;
using Velsatro.StorageCommander.UserControls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	///     Interaction logic for MainWindow.xaml
	/// </summary>
	public partial class MainWindow : Window
	{
		private bool _showSCPayMessage = true;
        /// <summary>
        /// Created at construction so code can add location ids without a null check; a List does
        /// not reject duplicate ids on its own.
        /// </summary>
        private System.Collections.Generic.List<Guid> guidsLocationsPromptedForPendingAutopays = new System.Collections.Generic.List<Guid>();
        private System.Collections.Generic.List<Guid> guidsLocationsPromptedForPendingDocuments = new System.Collections.Generic.List<Guid>();



        /// <summary>
        ///     public constructor to set up the window and variables
        /// </summary>
        public MainWindow()
		{
			// All setup sits in one try block. If a step throws, the error is logged and the
			// remaining workers are never assigned, so those fields stay null.
			try
			{
				InitializeComponent();
				// Brackets construction with the call passing true at the end. If setup throws,
				// that closing call is skipped and only the error is logged.
				App.WaitCursorChange();
				// These fields already default to false; the assignments make the starting state
				// explicit. The field _showInactive is reset, not the ShowInactive dependency
				// property.
				_showInactive = false;
                bCheckPendingCharges = false;
				_GetGaugeData = false;
				_GetQuickViewData = false;
				_GetWorkOrders = false;
                // Sets the process-wide protocol for ServicePointManager connections opened
                // afterwards, replacing rather than adding to the allowed protocols, so every
                // later HTTP/service call uses TLS 1.2 only.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
				unitSelectionCtrl.UnitDoubleClick += (unitSelectionCtrl_UnitDoubleClick);
				// Routed handler: when items in the customer list request a template,
				// TemplateRequestedOnCustomerList decides which one is used.
				listCustomers.AddHandler(RoutedDataTemplateSelector.TemplateRequestedEvent, new TemplateRequestedEventHandler(TemplateRequestedOnCustomerList));
				// 300 seconds is five minutes. A DispatcherTimer does not run until Start is
				// called, and its Tick handler runs on the UI thread.
				_timer = new DispatcherTimer { Interval = TimeSpan.FromSeconds(300) };
				_timer.Tick += (_timer_Tick);
				// No worker is started here. The load methods start them later and check IsBusy
				// first, because RunWorkerAsync throws InvalidOperationException on a worker that
				// is already running.
				_worker = new BackgroundWorker();
				_worker.DoWork += _worker_DoWork;
				_worker.RunWorkerCompleted += _worker_RunWorkerCompleted;
				_workerContractList = new BackgroundWorker();
				_workerContractList.DoWork += _workerContractList_DoWork;
				_workerContractList.RunWorkerCompleted += _workerContractList_RunWorkerCompleted;
				_workerBasic = new BackgroundWorker();
				_workerBasic.DoWork += _workerBasic_DoWork;
				_workerBasic.RunWorkerCompleted += _workerBasic_RunWorkerCompleted;

				_workerQuick = new BackgroundWorker();
				_workerQuick.DoWork += _workerQuick_DoWork;
				_workerQuick.RunWorkerCompleted += _workerQuick_RunWorkerCompleted;

				_workerGauges = new BackgroundWorker();
				_workerGauges.DoWork += _workerGauges_DoWork;
				_workerGauges.RunWorkerCompleted += _workerGauges_RunWorkerCompleted;

				_workerWorkOrders = new BackgroundWorker();
				_workerWorkOrders.DoWork += _workerWorkOrders_DoWork;
				_workerWorkOrders.RunWorkerCompleted += _workerWorkOrders_RunWorkerCompleted;

                _workerFAPS = new BackgroundWorker();
                _workerFAPS.DoWork += _workerFAPS_DoWork;
                _workerFAPS.RunWorkerCompleted += _workerFAPS_RunWorkerCompleted;

				_workerDocusign = new BackgroundWorker();
				_workerDocusign.DoWork += _workerDocusign_DoWork;
				_workerDocusign.RunWorkerCompleted += _workerDocusign_RunWorkerCompleted;

                _workerGeneralAlerts = new BackgroundWorker();
                _workerGeneralAlerts.DoWork += _workerGeneralAlerts_DoWork;
                _workerGeneralAlerts.RunWorkerCompleted += _workerGeneralAlerts_RunWorkerCompleted;

                App.WaitCursorChange(true);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}


		#region Properties
		/// <summary>
		/// Each wrapper reads and writes through the dependency property system, so XAML bindings
		/// see every set. Each getter's cast assumes the value stored is of the registered type.
		/// </summary>
		public _Location Company
		{
			get { return (_Location)GetValue(CompanyProperty); }
			set { SetValue(CompanyProperty, value); }
		}

		public _Contact[] ContactsList
		{
			get { return (_Contact[])GetValue(ContactsListProperty); }
			set { SetValue(ContactsListProperty, value); }
		}

		public _ContractListItem[] Contracts
		{
			get { return (_ContractListItem[])GetValue(ContractsProperty); }
			set { SetValue(ContractsProperty, value); }
		}

		public _Location CurrentFacility
		{
			get { return (_Location)GetValue(CurrentFacilityProperty); }
			set { SetValue(CurrentFacilityProperty, value); }
		}

		public _GaugeData GaugeData
		{
			get { return (_GaugeData)GetValue(GaugeDataProperty); }
			set { SetValue(GaugeDataProperty, value); }
		}

		public short LateCount
		{
			// Unboxing needs the stored value to be exactly a short; a boxed int here would throw
			// InvalidCastException.
			get { return (short)GetValue(LateCountProperty); }
			set { SetValue(LateCountProperty, value); }
		}

		public _QuickListData QuickListData
		{
			get { return (_QuickListData)GetValue(QuickListDataProperty); }
			set { SetValue(QuickListDataProperty, value); }
		}

		public _AccountSummaryListItem[] ReceiptsByAccount
		{
			get { return (_AccountSummaryListItem[])GetValue(ReceiptsByAccountProperty); }
			set { SetValue(ReceiptsByAccountProperty, value); }
		}

		public _AccountSummaryListItem[] ReceiptsByCategory
		{
			get { return (_AccountSummaryListItem[])GetValue(ReceiptsByCategoryProperty); }
			set { SetValue(ReceiptsByCategoryProperty, value); }
		}

		public bool ShowInactive
		{
			get { return (bool)GetValue(ShowInactiveProperty); }
			set { SetValue(ShowInactiveProperty, value); }
		}

		public _CalendarEvent[] ToDoList
		{
			get { return (_CalendarEvent[])GetValue(ToDoListProperty); }
			set { SetValue(ToDoListProperty, value); }
		}

		public short UnitCount
		{
			get { return (short)GetValue(UnitCountProperty); }
			set { SetValue(UnitCountProperty, value); }
		}

		public _DescriptionListItem[] UnitTypes
		{
			get { return (_DescriptionListItem[])GetValue(UnitTypesProperty); }
			set { SetValue(UnitTypesProperty, value); }
		}
		#endregion

		#region Defined Variables
		/// <summary>
		/// Cached unit features, handed to the unit selector of each move-in window.
		/// </summary>
		public _UnitFeature[] _unitFeatures;

		public bool bIsProcessingAutoPays;

		private bool bCheckPendingCharges;

        private Misc.Alerts.Alert[] _alerts;

		private ApplicationInsightWindow aiw;

		/// <summary>
		/// Passed as BillPlans to every move-in window opened from here.
		/// </summary>
		private _BillingPlan[] billingPlans;
		public _DescriptionListItem[] billingPlansList;

		private _Contact[] contacts;

		/// <summary>
		/// Cached contract list handed as ContractListItems to the payment, adjustment and fee
		/// windows. It is separate from the Contracts dependency property.
		/// </summary>
		private _ContractListItem[] contracts;

		private _GaugeData _gaugeData;

		private bool _GetGaugeData;
		private bool _GetQuickViewData;
		private bool _GetWorkOrders;

		private bool _hasCharges;
		public bool _hasDocuments { get; set; }

		private _Location[] facilities;

		private Guid _locationId;

		private _NoticeDescriptionListItem[] _noticeList;

		/// <summary>
		/// Products handed to the payment, adjustment and move-in windows and loaded into their
		/// merchandise carts.
		/// </summary>
		private _Products[] products;

		private _QuickListData _quickListData;

		/// <summary>
		/// Field behind the constructor's reset; it is not the same storage as the ShowInactive
		/// dependency property.
		/// </summary>
		private bool _showInactive;
		private bool _showSCPayButton;

		/// <summary>
		/// Sizes and spaces (below) supply the move-in windows' Sizes and Units.
		/// </summary>
		private _Size[] sizes;

		private DispatcherTimer _timer;

		private _DescriptionListItem[] _unitTypes;

		private BackgroundWorker _worker;
		private BackgroundWorker _workerBasic;

		private BackgroundWorker _workerContractList;

		private BackgroundWorker _workerDocusign;

		private BackgroundWorker _workerFAPS;

		private BackgroundWorker _workerGauges;
		private BackgroundWorker _workerGeneralAlerts;

		/// <summary>
		/// The constructor does not create this worker, so the field stays null there; the busy
		/// check below skips it while null.
		/// </summary>
		private BackgroundWorker _workerPending;

		private BackgroundWorker _workerQuick;

		private BackgroundWorker _workerWorkOrders;

		private _WorkOrder[] _workorders;

		private _Space[] spaces;
		#endregion

		#region Functions

		/// <summary>
		/// Shows the login dialog modally. It returns true only when the dialog is confirmed and
		/// the employee is recorded, and false on cancel or on an error.
		/// </summary>
		public bool AdditionalEmployeeLogin()
		{
			try
			{
				LogInWindow window = new LogInWindow {Owner = this};

                // GetValueOrDefault turns a null DialogResult (window closed without a result)
                // into false.
                if (window.ShowDialog().GetValueOrDefault())
                {
                    App.CurrentEmployee = window.Employee;
                    // Keeps the authorization object in step, because service calls such as
                    // GetEntities in MoveInFromContact pass App.RegistrationAuthorization.
                    App.RegistrationAuthorization.EmployeeId = App.CurrentEmployee.EmployeeId;                    
                    return true;
                }
			}
			catch (Exception ex)
			{
				App.LogError(ex);
				App.MessageBoxShow("Error: Unknown error encountered while trying to log in. Please contact Technical Support if this problem persists.");
			}

			return false;
		}

		/// <summary>
		/// Opens a non-modal adjustment window. With a null contract it opens with no contract
		/// preselected.
		/// </summary>
		public void AdjustContract(_Contract contract)
		{
			try
			{
				AdjustmentsWindow adjustWindow = new AdjustmentsWindow
					{
						ContractListItems = contracts,
						Location = CurrentFacility
					};
				// Products go on the inner adjustment control rather than on the window itself.
				adjustWindow.adjustmentControl.Products = products;
				if (contract != null)
				{
					adjustWindow.contractList.SelectedContractId = contract.ContractId;
					adjustWindow.adjustmentControl.Contract = contract;
				}
				adjustWindow.Owner = this;
				adjustWindow.Show();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Command handler that only switches the main tab to the calendar.
		/// </summary>
		public void Calendar(object sender, ExecutedRoutedEventArgs e)
		{
			try
			{
				tabMain.SelectedItem = tabitemCalendar;
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Same pattern as AdjustContract: a non-modal fee window, with the contract preselected
		/// only when one is given.
		/// </summary>
		public void ChargeAFee(_Contract contract)
		{
			try
			{
				ChargeAFeeWindow feeWindow = new ChargeAFeeWindow
					{
						Owner = this,
						ContractListItems = contracts,
						Location = CurrentFacility
					};
				if (contract != null)
				{
					feeWindow.contractList.SelectedContractId = contract.ContractId;
					feeWindow.chargeFeeControl.Contract = contract;
				}
				feeWindow.Show();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Filter predicate: true for any contract whose DelinquencyStatus is anything other than
		/// Current. If the item is null or not a _Contract, the `as` cast yields null, and the
		/// exception that follows is caught, so the method returns false.
		/// </summary>
		public bool FilterLateContracts(object item)
		{
			try
			{
				if ((item as _Contract).DelinquencyStatus != EnumDelinquencyTypes.Current)
				{
					return true;
				}
				return false;
			}
			catch (Exception ex)
			{
				App.LogError(ex);
				return false;
			}
		}

        /// <summary>
        /// Retrieves a boolean which indicates if any the BackgroundWorkers is currently processing.
        /// </summary>
        /// <returns></returns>
        public bool GetAllWorkersIsBusyStatus()
        {
            // Checks nine worker fields in a fixed order and returns true at the first busy one.
            // Null fields are skipped, which covers a constructor that failed partway. The result
            // is false when none is busy or when an exception occurs.
            try
            {
                bool retValue = false;

                if (this._workerBasic != null)
                {
                    retValue = this._workerBasic.IsBusy;
                    if (retValue)
                        return retValue;
                }

                if (this._workerContractList != null)
                {
                    retValue = this._workerContractList.IsBusy;

                    if (retValue)
                        return retValue;
                }

                if (this._workerDocusign != null)
                {
                    retValue = this._workerDocusign.IsBusy;

                    if (retValue)
                        return retValue;
                }

                if (this._workerFAPS != null)
                {
                    retValue = this._workerFAPS.IsBusy;

                    if (retValue)
                        return retValue;
                }

                if (this._workerGauges != null)
                {
                    retValue = this._workerGauges.IsBusy;

                    if (retValue)
                        return retValue;
                }

                if (this._workerGeneralAlerts != null)
                {
                    retValue = this._workerGeneralAlerts.IsBusy;

                    if (retValue)
                        return retValue;
                }

                if (this._workerPending != null)
                {
                    retValue = this._workerPending.IsBusy;

                    if (retValue)
                        return retValue;
                }

                if (this._workerQuick != null)
                {
                    retValue = this._workerQuick.IsBusy;

                    if (retValue)
                        return retValue;
                }

                // Last check; returning here gives the same result as falling through.
                if (this._workerWorkOrders != null)
                {
                    retValue = this._workerWorkOrders.IsBusy;

                    return retValue;
                }

                return retValue;
            }
            catch (Exception ex)
            {
                App.LogError(ex);

                return false;
            }
        }

		public void InsertDocumentToHistory(_Contract contract)
		{
			try
			{
				var window = new InsertDocumentWindow { Owner = this, Contract = contract };
				window.ShowDialog();
			}
			catch (Exception ex)
			{
				App.LogError(ex); 
			}
		}

		/// <summary>
		/// Starts the basic worker if it is idle. The gauges worker starts only when the gauges tab
		/// is selected, so it is skipped on other tabs. The e-signature worker starts only when the
		/// facility has non-empty client and user ids and a private key.
		/// </summary>
		public void LoadFacilityBasic(bool bQuiet)
		{
			try
			{
                var timer = System.Diagnostics.Stopwatch.StartNew();
				App.WaitCursorChange(false, bQuiet);
                if (_workerBasic.IsBusy == false)
                {
                    _workerBasic.RunWorkerAsync();
                } 
                // If nothing is selected, the cast of null still succeeds and the comparison is
                // false, so gauges are not loaded.
                if (_workerGauges.IsBusy == false && ((TabItem)tabMain.SelectedItem) == tabitemGauges)
                {
                    _workerGauges.RunWorkerAsync(); 
                }

				if (!_workerDocusign.IsBusy && CurrentFacility != null && CurrentFacility.ESignatureClientId != Guid.Empty
                    && CurrentFacility.ESignatureUserId != Guid.Empty && !String.IsNullOrEmpty(CurrentFacility.ESignaturePrivateKey))
				{
					// The location id string reaches the DoWork handler as e.Argument.
					_workerDocusign.RunWorkerAsync(CurrentFacility.LocationId.ToString());
				}

                if (App.IsDebug)
                {
                    // Logged only in debug mode. With invariant culture and F2 format, an elapsed
                    // time of 1.234 s is written as "1.23".
                    App.Log(App.GetMessageWithLineNumber("Checkpoint LoadFacilityBasic() - end, duration: " + timer.Elapsed.TotalSeconds.ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + " seconds"));
                } 
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// The unit worker, the contract list worker and the quick list update all depend on the
		/// unit worker being idle. If it is busy, none of them starts, but the timing log and the
		/// Norlara call below still run.
		/// </summary>
		public void LoadFacilityUnits(bool bQuiet)
		{
			try
			{
                var timer = System.Diagnostics.Stopwatch.StartNew();
				App.WaitCursorChange(false, bQuiet);
				if (_worker.IsBusy == false)
				{
					_worker.RunWorkerAsync();
					if (_workerContractList.IsBusy == false)
					{
						_workerContractList.RunWorkerAsync();
					}
					// Pumps pending UI messages between starting the workers and the quick list
					// update.
					App.DoEvents();
					if (_workerQuick.IsBusy == false)
					{
						UpdateQuickListData();
					}
				}

                if (App.IsDebug)
                {
                    App.Log(App.GetMessageWithLineNumber("Checkpoint LoadFacilityUnits() - end, duration: " + timer.Elapsed.TotalSeconds.ToString("F2", System.Globalization.CultureInfo.InvariantCulture) + " seconds"));
                }

                // App.NorlaraOpenClose runs only when HasNorlaraSTX is set and MagtekNorlaraSTX
                // holds non-blank text.
                if (Settings.Default.HasNorlaraSTX && !String.IsNullOrWhiteSpace(Settings.Default.MagtekNorlaraSTX))
                {
                    App.NorlaraOpenClose();
                }
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Overload that lets the caller supply contracts. It has no timing log and no Norlara
		/// call, and it updates the quick list only while the quick view tab is selected.
		/// </summary>
		public void LoadFacilityUnits(bool bQuiet, _ContractListItem[] cliList)
		{
			try
			{
				if (_worker.IsBusy == false)
				{
					App.WaitCursorChange(false, bQuiet);
					_worker.RunWorkerAsync();
					if (_workerContractList.IsBusy == false)
					{
						// With a null or empty list the worker starts without an argument.
						// RunWorkerAsync sets IsBusy at once, so the check below then skips. With,
						// say, three items this branch is skipped and the worker starts below with
						// the list as e.Argument.
						if (cliList == null || cliList.Length == 0)
						{
							_workerContractList.RunWorkerAsync();
						}
					}
					if (_workerContractList.IsBusy == false)
					{
						_workerContractList.RunWorkerAsync(cliList);
					}
					App.DoEvents();
					if (_workerQuick.IsBusy == false && ((TabItem)tabMain.SelectedItem) == tabitemQuickView)
					{
						UpdateQuickListData();
					}
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}


		/// <summary>
		/// Modal login at startup; a confirmed dialog passes the chosen employee to LoginEmployee.
		/// </summary>
		public void LogInEmpoloyee()
		{
			try
			{
				LogInWindow window = new LogInWindow {Owner = this};

				if (window.ShowDialog().GetValueOrDefault())
					LoginEmployee(window.Employee);

				this.Focus(); // transition to 'this' Window, otherwise below this. Erase text 'Employee:' follwed by 'USER_IS_TESTER', after Window is created with timer

			}
			catch (Exception ex)
			{
				App.LogError(ex);
				App.MessageBoxShow("Error: Unknown error encountered while trying to log in. Please contact Technical Support if this problem persists.");
				// Any error while logging in ends the whole process with exit code 0 after the
				// message is shown.
				Environment.Exit(0);
			}
		}


		public void LogoutCurrentEmployee()
		{
			try
			{
				// Invoke runs StopRefreshTimer synchronously on the timer's dispatcher thread, so
				// logout can be called from a non-UI thread.
				_timer.Dispatcher.Invoke(() => { StopRefreshTimer(); });
				// An empty employee with a non-null Entity replaces the current one, so code that
				// reads CurrentEmployee.Entity after logout gets no null.
				App.CurrentEmployee = new _Employee {Entity = new _Entity()};
				tabitemWorkOrders.IsEnabled = false;
				ClearFacilityData();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Opens a payment window with the contract selected by id from the cached list; the user
		/// can still pick another contract.
		/// </summary>
		public void MakeAPayment(Guid contractId)
		{
			try
			{
				PaymentWindow paymentWindow = new PaymentWindow();
				paymentWindow.Location = CurrentFacility;
				paymentWindow.Products = products;
				paymentWindow.ContractListItems = contracts;
				paymentWindow.contractList.SelectedContractId = contractId;
				paymentWindow.merchandiseControl.LoadShoppingCartItems(products);
				paymentWindow.Owner = this;
				paymentWindow.Show();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Locks the window to one contract: the contract list stops receiving mouse input. A null
		/// contract throws at cont.ContractId, which is logged, and no window opens.
		/// </summary>
		public void MakeAPayment(_Contract cont)
		{
			try
			{
				PaymentWindow paymentWindow = new PaymentWindow();
				paymentWindow.contractList.IsHitTestVisible = false;
				paymentWindow.Location = CurrentFacility;
				paymentWindow.Products = products;
				paymentWindow.RequestedContract = cont;
				paymentWindow.contractList.Contract = cont;
                paymentWindow.contractList.SelectedContractId = cont.ContractId;
				paymentWindow.ContractListItems = contracts;
				paymentWindow.merchandiseControl.LoadShoppingCartItems(products);
				paymentWindow.Owner = this;
				paymentWindow.Show();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Same as the id overload, but it also prefills the cart with check details and shows the
		/// front image of the check.
		/// </summary>
		public void MakeAPayment(Guid contractId, Check checkInfo, BitmapImage Image)
		{
			try
			{
				PaymentWindow paymentWindow = new PaymentWindow();
				paymentWindow.Location = CurrentFacility;
				paymentWindow.Products = products;
				paymentWindow.contractList.SelectedContractId = contractId;
				paymentWindow.ContractListItems = contracts;
				paymentWindow.merchandiseControl.LoadShoppingCartItems(products);
				paymentWindow.Cart.Payment.CheckPayment = checkInfo;
				paymentWindow.moneyControl.checkControl.imageCheckFront.Source = Image;
				paymentWindow.Owner = this;
				paymentWindow.Show();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Looks up the primary entities for the contact. The window opens only if at least one
		/// comes back, and the first is used; with none, nothing happens and no message is shown.
		/// </summary>
		public void MoveInFromContact(_Contact contact)
		{
			try
			{
				_Entity[] entities = App.estClient.GetEntities(contact.EntityId, true, false, EnumEntityTypes.Primary, App.RegistrationAuthorization);
				if (entities != null && entities.Length > 0)
				{
					var moveInWindow = new MoveInWindow(contact, entities[0])
						{
							BillPlans = billingPlans,
							Products = products
						};
					// Vehicle details come from the contact, not from the looked-up entity.
					moveInWindow.MoveIn.TransactionCart.Contract.Vehicle = contact.VehicleInfo;
					moveInWindow.MoveIn.TransactionCart.Contract.VehicleID = contact.VehicleId;
					moveInWindow.merchCtrl.LoadShoppingCartItems(products);
					moveInWindow.unitSelector.UnitFeatures = _unitFeatures;
					moveInWindow.Location = CurrentFacility;
					moveInWindow.Units = spaces;
					moveInWindow.Sizes = sizes;
					moveInWindow.Owner = this;
					moveInWindow.Show();
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Prefills a move-in from an existing contract's customer, alternates and authorized
		/// access, then asks modally what else to copy.
		/// </summary>
		public void MoveInFromExistingContract(_Contract contract)
		{
			try
			{
				var moveInWindow = new MoveInWindow
				{
					BillPlans = billingPlans,
					Products = products
				};
				moveInWindow.merchCtrl.LoadShoppingCartItems(products);
				moveInWindow.unitSelector.UnitFeatures = _unitFeatures;
				moveInWindow.unitSelector.UnitTypes = UnitTypes;
				moveInWindow.Location = CurrentFacility;
				moveInWindow.Units = spaces;
				moveInWindow.Sizes = sizes;
				moveInWindow.MoveIn.TransactionCart.Contract.Entity = contract.Entity;
				moveInWindow.MoveIn.TransactionCart.Contract.EntityId = contract.EntityId;
				moveInWindow.MoveIn.TransactionCart.Contract.Alternates = contract.Alternates;
				moveInWindow.MoveIn.TransactionCart.Contract.AuthorizedAccess = contract.AuthorizedAccess;
				moveInWindow.notesCtrl.Entity = moveInWindow.MoveIn.TransactionCart.Contract.Entity;
				// HasAutoPay is true for any AutoPayType other than None, and it decides whether
				// the autopay choice is honoured below.
				var copyWindow = new CopyContractWindow {Owner = this, Contract = contract, HasAutoPay = contract.AutoPayType != EnumAutoPayTypes.None};
				// If the copy dialog is cancelled, the move-in window still opens with the
				// customer data but with no copy flags and no gExistingContractId.
				if (copyWindow.ShowDialog().GetValueOrDefault())
				{
					moveInWindow.CopyComments = copyWindow.checkComments.IsChecked.GetValueOrDefault();
					moveInWindow.CopyFingerprints = copyWindow.checkFingerprints.IsChecked.GetValueOrDefault();
					moveInWindow.CopyPhotos = copyWindow.checkPhotos.IsChecked.GetValueOrDefault();
					moveInWindow.gExistingContractId = contract.ContractId;
					if (copyWindow.HasAutoPay)
					{
						// Autopay type and id are copied only when the contract has autopay and
						// the box is ticked.
						if (copyWindow.checkAutopay.IsChecked.GetValueOrDefault())
						{
							moveInWindow.CopyAutoPay = true;
							moveInWindow.MoveIn.TransactionCart.Contract.AutoPayType = contract.AutoPayType;
							moveInWindow.MoveIn.TransactionCart.Contract.AutoPayId = contract.AutoPayId;
						}
					}
				}
				moveInWindow.customerEdit.Entity = contract.Entity;
				// Only the first employer is shown; an empty array leaves the employer control as
				// it was.
				if (contract.Entity.Employer.Length > 0)
				{
					moveInWindow.employeeEdit.Entity = contract.Entity.Employer[0];
				}
				if (contract.Alternates.Length > 0)
				{
					moveInWindow.alternateList.EntityList = contract.Alternates;
				}
				if (contract.AuthorizedAccess.Length > 0)
				{
					moveInWindow.authorizedList.EntityList = contract.AuthorizedAccess;
				}
				moveInWindow.Owner = this;
				moveInWindow.Show();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

        #endregion
    }
}
