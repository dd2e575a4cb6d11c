/*
 * Opens the main window's child windows for move-out, reservation, transfer, pending documents,
 * pending charges and announcements, and runs the timer and background workers that refresh the
 * facility data those windows receive. The DoWork handlers call App.estClient on worker threads
 * and store the results in shared fields such as products, billingPlans, spaces, sizes, contracts
 * and _unitFeatures. The matching RunWorkerCompleted handlers then push those fields into controls
 * on the UI thread. The refresh timer reloads facility data and pulls pending gate commands, which
 * are queued on App._backgroundGateObjects for App._workerGate. _worker_RunWorkerCompleted needs
 * contracts from _workerContractList and briefly waits for that worker when it is still running.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.UserControls;
using Microsoft.ApplicationInsights;
using StorageCollectionsLib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.Threading;
using System.Timers;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using System.Xml.Serialization;


namespace Velsatro.StorageCommander.StorageCommanderV5
{
	/// <summary>
	/// Main Application Window
	/// </summary>
	public partial class MainWindow
	{
		#region Private Methods


		#region Display Windows

		
		/// <summary>
		/// Display Move Out Window with Contract if passed in
		/// </summary>
		/// <param name="contract"></param>
		public void MoveOutAContract(_Contract contract)
		{
			// Any exception while building the window is logged and swallowed, so the caller gets
			// neither a window nor an error.
			try
			{
				MoveOutWindow moveou = new MoveOutWindow();

                // products and contracts are whatever the background workers last stored; if those
                // workers have not finished, the values are passed on as they are, including null.
                moveou.moveoutBilling.Products = products;

                // load merchandise
                moveou.merchandiseControl.LoadShoppingCartItems(products);

				moveou.Location = CurrentFacility;
				moveou.ContractListItems = contracts;

				// With a null contract the window opens with nothing preselected; otherwise the
				// contract is preselected in the list and its MovedOut is stamped with the current
				// local time through the cart.
				if (contract != null)
				{
					moveou.contractList.SelectedContractId = contract.ContractId;
					moveou.Cart.TransactionCart.Contract = contract;
					moveou.Cart.TransactionCart.ContractId = contract.ContractId;
					moveou.Cart.TransactionCart.Contract.MovedOut = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local);
				}

				// Setting Owner before Show keeps the move-out window above the main window and
				// ties its minimise and close to it.
				moveou.Owner = this;
				moveou.Show();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Annoucements
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ViewAnnouncementsWindow(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
		{
			try
			{
				// When App reports the announcements page is not ready, the command returns
				// without any message.
				if (!App.IsAnnouncementPageReady())
					return;
				ShowAnnouncementsWindow();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void ShowAnnouncementsWindow()
		{
			try
			{
				AnnouncementsWindow aw = new AnnouncementsWindow(true);

				// ShowDialog blocks until the window closes; failures here are written with
				// App.Log and the full exception text rather than App.LogError.
				aw.ShowDialog();

			}
			catch (Exception ex)
			{
				App.Log(ex.ToString());
			}
		}

        /// <summary>
        /// Display Pending Documents Manager Window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PendingDocuments(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
		{
			try
			{
				// Uses the parameterless overload, which opens the pending documents window with
				// printing and emailing turned off.
				ShowPendingDocWindow();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Gets Gate Commands from web and Process them
		/// </summary>
		/// <param name="IsEOD">whether the process is run by End of Day job</param>
		public void ProcessAnyPendingGateCommands(Boolean IsEOD)
		{
			try
			{
				Stopwatch t0 = Stopwatch.StartNew();
				// The method does nothing, not even the debug timing log, unless a facility is
				// registered and a gate system other than None is configured.
				if ((App.RegistrationAuthorization.FacilityId != Guid.Empty) && (App.Gate != null) && (App.Gate.Gate != ESTServices.GateSystem.None))
				{
					#region Get all Pending gate commands from the web

					ESTServices._Command[] _commands = null;

					// attempt is incremented before each call, so the service is tried
					// RetryNumberOfAttempts + 1 times; with a setting of 3 it makes calls 1 to 4,
					// with a sleep before calls 2, 3 and 4.
					int attempt = 0;
					while (attempt <= App.RetryNumberOfAttempts)
					{
						attempt++;

						try
						{
							if (attempt > 1)
							{
								System.Threading.Thread.Sleep(App.RetryWaitBetweenAttempts);
							}

							// A successful call breaks out of the loop, even if it returns null.
							_commands = App.estClient.GetCommands(App.RegistrationAuthorization.FacilityId, App.RegistrationAuthorization);
							break;
						}
						catch (WebException)
						{
						}
						catch (CommunicationException)
						{
						}
						catch (Exception ex)
						{
							// Only WebException and CommunicationException lead to a retry; any
							// other error is logged and ends the method before any command is
							// processed.
							App.LogError(ex);
							return;
						}
					}
					//Catches out of the while() loop if too many attempts.

					#endregion Get all Pending gate commands from the web

					if (_commands != null)
					{

						#region Process Gate Commands from the web

						// If every attempt failed, _commands is still null and this whole block is
						// skipped.
						foreach (ESTServices._Command _command in _commands)
						{
							if (_command.CommandType == ESTServices.EnumCommandTypes.Gate)
							{
								// A command is read as comma-separated key=value chunks; for
								// "Action=Open,ContractId=G" the second chunk splits on '=' into
								// "ContractId" and "G", and G must parse as a Guid. A malformed
								// value throws to the outer catch, which abandons the remaining
								// commands and does not start the gate worker.
								string[] _chunks = _command.Command.Split(',');

								if ((_chunks != null) && (_chunks.Length > 0))
								{
									foreach (string _chunk in _chunks)
									{
										if (_chunk.Contains("ContractId"))
										{
											BackGroundGate bgg = new BackGroundGate()
											{
												BackgroundGateCommand = _command.Command,
												BackgroundGateCommandId = _command.CommandId,
												BackgroundGateLocationId = _command.LocationID,
												BackgroupGateContractId = new Guid(_chunk.Split(new char[] { '=' })[1])
											};
											// Only the first chunk containing "ContractId" is
											// used, so each Gate command adds at most one entry;
											// other command types and Gate commands without such a
											// chunk are skipped.
											App._backgroundGateObjects.Add(bgg);
											break;
										}
									}
								}

							}
						}

						// The worker is started only when idle; if it is busy, the new entries
						// stay in the shared list and no second run is started here.
						if (App._workerGate != null && !App._workerGate.IsBusy)
						{
							App._workerGate.RunWorkerAsync();
						}

						#endregion Process Gate Commands from the web
					}

					// Elapsed time covers the fetch retries and the queuing, and is logged only in
					// debug mode.
					if (App.IsDebug)
						App.Log(App.GetMessageWithLineNumber(@"Checkpoint ProcessAnyPendingGateCommands() - end, duration: " + t0.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + @" seconds"));
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);

			}
		}

		/// <summary>
		/// Reserve a Unit - no contract passed in
		/// </summary>
		/// <param name="space"></param>
		public void ReserveAUnit(_Space space)
		{
			try
			{
				// The reservation window is filled from the shared fields that the background
				// workers keep current.
				ReservationWindow reserv = new ReservationWindow();

                reserv.reservationBillingCtrl.Products = products;
                reserv.reservationBillingCtrl.BillPlans = billingPlans;

                // load merchandise
                reserv.merchCtrl.LoadShoppingCartItems(products);

				// Now load the unit features
				reserv.unitSelector.UnitFeatures = _unitFeatures;
				reserv.unitSelector.UnitTypes = UnitTypes;
				reserv.Units = spaces;
				reserv.Sizes = sizes;
				reserv.Location = CurrentFacility;

				// A preselected space must already have its Size attached, as
				// _worker_RunWorkerCompleted does through the sizes join; a null Size throws, the
				// error is logged and no window opens.
				if (space != null)
				{
					reserv.unitSelector.SelectedUnit = space;
					reserv.MoveIn.TransactionCart.Contract.Unit = space;
					reserv.MoveIn.TransactionCart.Contract.UnitId = space.UnitId;
					// The contract rates start from the unit size's standard monthly, daily,
					// hourly and weekly rates.
					reserv.MoveIn.TransactionCart.Contract.MonthlyRate = space.Size.StandardMonthlyRate;
					reserv.MoveIn.TransactionCart.Contract.DailyRate = space.Size.StandardDailyRate;
					reserv.MoveIn.TransactionCart.Contract.HourlyRate = space.Size.StandardHourlyRate;
					reserv.MoveIn.TransactionCart.Contract.WeeklyRate = space.Size.StandardWeeklyRate;
				}

				reserv.Owner = this;
				reserv.Location = CurrentFacility;
				// SelectedUnit and Location are assigned again here; with a null space this sets
				// the selection to null.
				reserv.unitSelector.SelectedUnit = space;
				reserv.Show();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Reserve a Unit, Contract info passed in
		/// </summary>
		/// <param name="contract"></param>
		public void ReserveAUnit(_Contract contract)
		{
			try
			{
				ReservationWindow reserv = new ReservationWindow();

                reserv.reservationBillingCtrl.Products = products;
                reserv.reservationBillingCtrl.BillPlans = billingPlans;

                // load merchandise
                reserv.merchCtrl.LoadShoppingCartItems(products);


				// Now load the unit features
				reserv.unitSelector.UnitFeatures = _unitFeatures;
				reserv.unitSelector.UnitTypes = UnitTypes;
				reserv.Units = spaces;
				reserv.Sizes = sizes;
				reserv.Location = CurrentFacility;

				// contract.Entity must not be null, because its Employer array is read next; a
				// null Entity throws, the error is logged and no window opens.
				if (contract != null)
				{
					// customer
					reserv.customerEdit.Entity = contract.Entity;

					// employer
					if ((contract.Entity.Employer != null) && (contract.Entity.Employer.Length > 0))
					{
						// Only the first employer and the first alternate are shown for editing,
						// even when the arrays hold more.
						reserv.employeeEdit.Entity = contract.Entity.Employer[0];
					}

					// alternate
					if ((contract.Alternates != null) && (contract.Alternates.Length > 0))
					{
						reserv.alternateEdit.Entity = contract.Alternates[0];
					}

					// notes
					reserv.notesCtrl.Entity = contract.Entity;
					reserv.notesCtrl.ContractId = contract.ContractId;

					// set entity id
					reserv.MoveIn.TransactionCart.Contract.Entity = contract.Entity;
					reserv.MoveIn.TransactionCart.Contract.EntityId = contract.EntityId;


					// All of the contract's alternates are put on the cart's contract, not just
					// the one being edited.
					reserv.MoveIn.TransactionCart.Contract.Alternates = contract.Alternates;

				}

				reserv.Owner = this;
				reserv.Show();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Reserve a Unit from Prospects Management, use the current Contact
		/// </summary>
		/// <param name="contact"></param>
		public void ReserveFromContact(_Contact contact)
		{
			try
			{

				// The three branches differ only in the constructor call: no contact, a contact
				// without an inner Contact, or both passed to the window.
				if (contact == null)
				{
					ReservationWindow reserve = new ReservationWindow
					{
						reservationBillingCtrl = { Products = products, BillPlans = billingPlans }
					};

                    // load merchandise
                    reserve.merchCtrl.LoadShoppingCartItems(products);

					// Now load the unit features
					reserve.unitSelector.UnitFeatures = _unitFeatures;
					reserve.unitSelector.UnitTypes = UnitTypes;
					reserve.Location = CurrentFacility;

					reserve.Sizes = sizes;
					reserve.Units = spaces;

					reserve.Owner = this;

					reserve.Show();

				}
				else
				{
					// contact.Contact goes in as the second constructor argument when present, and
					// null otherwise.
					if (contact.Contact == null)
					{
						ReservationWindow reserve = new ReservationWindow(contact, null)
						{
							reservationBillingCtrl = { Products = products, BillPlans = billingPlans }
						};

                        // load merchandise
                        reserve.merchCtrl.LoadShoppingCartItems(products);

						// Now load the unit features
						reserve.unitSelector.UnitFeatures = _unitFeatures;
						reserve.Location = CurrentFacility;

						reserve.Sizes = sizes;
						reserve.Units = spaces;

						reserve.Owner = this;

						reserve.Show();
					}
					else
					{
						ReservationWindow reserve = new ReservationWindow(contact, contact.Contact)
						{
							reservationBillingCtrl = { Products = products, BillPlans = billingPlans }
						};

                        // load merchandise
                        reserve.merchCtrl.LoadShoppingCartItems(products);

						// Now load the unit features
						reserve.unitSelector.UnitFeatures = _unitFeatures;
						reserve.Location = CurrentFacility;

						reserve.Sizes = sizes;
						reserve.Units = spaces;

						reserve.Owner = this;

						reserve.Show();
					}
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		public void SetFapsCreditCard()
		{
			try
			{
				#region Activate Current Processor
				// Picks the first processor whose Description contains "Credit" (case-sensitive)
				// and whose LocationId matches the current facility; if none matches, App.fa keeps
				// its previous authentication.
				if ((CurrentFacility.Processors != null) && (CurrentFacility.Processors.Length > 0))
				{
					foreach (_Processor p in CurrentFacility.Processors)
					{
						if ((p.Description.Contains("Credit")) && (p.LocationId == CurrentFacility.LocationId))
						{
							// Authentication is reset to empty values and then set from the
							// processor. If GatewayId is not a valid Guid, the second call throws
							// and App.fa is left in the reset state.
							App.fa.SetAuthenticationData(Guid.Empty, null, null, null, null, null);
							App.fa.SetAuthenticationData(new Guid(p.GatewayId), p.MerchantId, p.DeviceId, p.TransCenterId, p.RetailId, p.BankId);
							break;
						}
					}
				}
				#endregion
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Display the Pending Charges Window
		/// </summary>
		/// <param name="bAutoRun"></param>
		public void ShowPendingChargesWindows(bool bAutoRun)
		{
			try
			{
				// The window is found by its Name, so an open one is restored and focused instead
				// of a second copy being created.
				bool winFound = false;
				foreach (Window win in Application.Current.Windows)
				{
					if (win.Name == "windowPendingChargesDocuments")
					{
						winFound = true;
						win.WindowState = WindowState.Normal;
						win.Focus();
					}
				}

				// bAutoRun reaches AutoProcess only when a new window is created; an already open
				// window keeps its earlier setting.
				if (winFound == false)
				{
					PendingChargesWindow pendingWindow = new PendingChargesWindow
					{
						Owner = this,
						Location = CurrentFacility,
						ContractListItems = contracts,
						AutoProcess = bAutoRun
					};
					pendingWindow.Show();
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
				// Unlike the other openers, this failure is also shown to the user in a message
				// box.
				App.MessageBoxShow("Error: Failed to load the pending automatic charges window.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
			}
		}

		public void ShowPendingDocWindow()
		{
			try
			{
				// All printing and emailing options are off, with an empty printer name.
				ShowPendingDocWindow(false, false, false, string.Empty);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		public void ShowPendingDocWindow(bool bAutoPrint, bool bEmailNotices, bool bEmailNoticesRPost, string sPrinterName)
		{
			try
			{
				// Same single-instance rule as the pending charges window: the print, email and
				// printer options apply only to a newly created window.
				bool winFound = false;
				foreach (Window win in Application.Current.Windows)
				{
					if (win.Name == "windowPendingDocuments")
					{
						winFound = true;
						win.WindowState = WindowState.Normal;
						win.Focus();
					}
				}
				if (winFound == false)
				{
					PendingDocsWindow pendingDocs = new PendingDocsWindow
					{
						Location = CurrentFacility,
						bAutoPrint = bAutoPrint,
						bEmailNotices = bEmailNotices,
						bEmailNoticesRPost = bEmailNoticesRPost,
						sPrinterName = sPrinterName,
						Owner = this
					};

					pendingDocs.Show();
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		#endregion


		#region Background Workers & Timers

		public void StartRefreshTimer()
		{
			try
			{
				// Exceptions from starting the timer are logged and not rethrown, so the caller
				// cannot tell whether the timer is running.
				_timer.Start();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		public void StopRefreshTimer()
		{
			try
			{
				// _timer exposes a Dispatcher, so Stop is marshalled synchronously to that
				// dispatcher's thread and this method can be called from a worker thread.
				_timer.Dispatcher.Invoke(
				  new Action(() => _timer.Stop()));
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Display Transfer Window with Contract if passed in
		/// </summary>
		/// <param name="contract"></param>
		public void TransferOut(_Contract contract)
		{
			try
			{
				// The transfer window receives the shared units, sizes, contracts, products and
				// billing plans as they stand when it opens.
				TransferWindow transfer = new TransferWindow
				{
					Units = spaces,
					Sizes = sizes,
					Location = CurrentFacility,
					ContractListItems = contracts
				};
				transfer.transferControl.Products = products;

                // Load unit features into the child window unit selector
                transfer.unitSelector.UnitFeatures = _unitFeatures;
                transfer.unitSelector.UnitTypes = UnitTypes;
                transfer.transferControl.billingPlans = billingPlans;

                // With a contract, it becomes the outgoing cart contract and its
                // AssociatedProducts become the default product selection.
                if (contract != null)
				{
					transfer.CartOut.TransactionCart.Contract = contract;
					transfer.CartOut.TransactionCart.ContractId = contract.ContractId;

					// set default products
					transfer.transferControl.SelectedProducts = contract.AssociatedProducts;
					transfer.contractList.SelectedContractId = contract.ContractId;
					transfer.contractList.Contract = contract;
				}

				transfer.Owner = this;
				transfer.Show();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// whether to update Quick List data
		/// </summary>
		public void UpdateQuickListData()
		{
			try
			{
				App.DoEvents();

				// If the quick-list worker is still busy, the request is dropped: the flag is not
				// set and the loading text stays as it was.
				if (!_workerQuick.IsBusy)
				{
					textLoadingData.Visibility = Visibility.Visible;
					// The flag and loading text are set before RunWorkerAsync, so they are already
					// in place when the worker thread starts.
					_GetQuickViewData = true;
					_workerQuick.RunWorkerAsync();
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// whether to update Work Orders data
		/// </summary>
		public void UpdateWorkOrdersData()
		{
			try
			{
				App.DoEvents();

				// Same busy check as the quick list: a request made while the work-orders worker
				// runs is ignored rather than queued.
				if (!_workerWorkOrders.IsBusy)
				{
					_GetWorkOrders = true;
					_workerWorkOrders.RunWorkerAsync();
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		/// <summary>
		/// Pending locks management window
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void ViewPendingLockChanges(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
		{
			try
			{
				// Any exception from the lock change process is logged here rather than reaching
				// the command.
				ChangeMultipleLocks();
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private static Guid DownloadMap(Guid LocationId)
		{
			try
			{
				// Only the first Documents object returned for the location is saved; an empty or
				// null result writes nothing.
				_BinaryObject[] _maps = App.estClient.GetBinaryObjectsFor(LocationId, ESTServices.EnumBinaryObjectTypes.Documents, true, false, App.RegistrationAuthorization);

				if ((_maps != null) && (_maps.Length > 0))
				{
					// The folder path is joined to the location id without a separator, so
					// sFolderPathMaps must already end with one; FileMode.Create overwrites any
					// older map.
					using (FileStream fs = new FileStream(App.sFolderPathMaps + LocationId.ToString() + ".map5", FileMode.Create))
					{
						fs.Write(_maps[0].Content, 0, _maps[0].Content.Length);
						fs.Close();
					}
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}

			// LocationId is returned whether or not the download and write succeeded.
			return LocationId;
		}

		private void _timer_Tick(object sender, EventArgs e)
		{
			try
			{
				// The wait cursor is shown for the whole tick and restored after the try block, so
				// it is restored even when the tick fails.
				App.WaitCursorChange(false, true);

				int _iWindows = 0;
				foreach (Window _win in Application.Current.Windows)
				{
					// A window counts as open when it has a title or a name and its title is not
					// the main window's title; each such window is logged and brought into view.
					if (!string.IsNullOrWhiteSpace(_win.Title) || !string.IsNullOrWhiteSpace(_win.Name))
					{
						if (_win.Title != "Storage Commander")
						{
							_iWindows = _iWindows + 1;
							if (!string.IsNullOrWhiteSpace(_win.Title))
								App.Log("Window title: " + _win.Title);
							if (!string.IsNullOrWhiteSpace(_win.Name))
								App.Log("Window name: " + _win.Name);
							_win.BringIntoView();
						}
					}
				}
				// The update check runs only when no other window is open, so it never interrupts
				// work in a child window.
				if (_iWindows == 0)
				{
					App.CheckForAllUpdates();
				}

				// Facility data and gate commands are refreshed on every tick, whether or not
				// child windows are open.
				LoadFacilityBasic(true);
				LoadFacilityUnits(true);
				ProcessAnyPendingGateCommands(false);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}

			App.WaitCursorChange(true);
		}

		private void _worker_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// The four service calls run one after another on the worker thread and write
				// shared fields directly. Because a failure is caught here, later fields keep
				// their previous values and the worker still completes without an error.
				Stopwatch t0 = Stopwatch.StartNew();

				_unitFeatures = App.estClient.GetUnitFeaturesInUseAt(new Guid[] { Properties.Settings.Default.CurrentFacility }, App.RegistrationAuthorization);

				if (App.IsDebug)
				{
					t0.Stop();
					App.Log(@"GetUnitFeaturesInUseAt took: " + t0.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + @" seconds");
					t0.Restart();
				}

				// spaces arrive without Size objects; sizes are attached to them by the join in
				// _worker_RunWorkerCompleted.
				spaces = App.estClient.GetUnits(new Guid[] { Properties.Settings.Default.CurrentFacility }, true, false, App.RegistrationAuthorization);

				if (App.IsDebug)
				{
					t0.Stop();
					App.Log(@"GetUnits took: " + t0.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + @" seconds");
					t0.Restart();
				}

				sizes = App.estClient.GetSizes(new Guid[] { Properties.Settings.Default.CurrentFacility }, Guid.Empty, true, App.RegistrationAuthorization);

				if (App.IsDebug)
				{
					t0.Stop();
					App.Log(@"GetSizes took: " + t0.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + @" seconds");
					t0.Restart();
				}

				// Unit types are held in _unitTypes until the completed handler moves them into
				// UnitTypes on the UI thread.
				_unitTypes = App.estClient.GetUnitTypesFor(new Guid[] { Properties.Settings.Default.CurrentFacility }, App.RegistrationAuthorization);

				if (App.IsDebug)
				{
					t0.Stop();
					App.Log(@"GetUnitTypesFor took: " + t0.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + @" seconds");
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				App.WaitCursorChange();

				// On an error, only the cursor is restored and the fetched data is not applied.
				if (e.Error != null)
				{
					App.WaitCursorChange(true);
					return;
				}

				#region Main Processing

				try
				{
					ShowInactive = _showInactive;
					// _unitTypes is cleared after being handed to UnitTypes, so it only carries
					// data from the worker to this handler.
					UnitTypes = _unitTypes;
					_unitTypes = null;
					ShowInactive = _showInactive;

					// With no current facility, all cached facility data and bound lists are
					// cleared.
					if (CurrentFacility == null)
					{
						_unitFeatures = null;
						contracts = null;
						spaces = null;
						contacts = null;
						sizes = null;
						ContactsList = null;
						Contracts = null;
					}
					else
					{
						// calendar
						calendarMain.Contracts = Contracts;
						calendarMain.GetCalendarEvents();

						#region Set spaces with sizes

						// The inner join drops spaces whose SizeId has no match in sizes. With 3
						// spaces and sizes covering only 2 of their SizeIds, spaces becomes 2
						// entries, kept in the original order.
						if ((spaces != null) && (sizes != null))
						{
							var join_q =
								from ss in spaces
								join sz in sizes on ss.SizeId equals sz.SizeId
								select new { ss, sz };

							List<_Space> spaceSizes = new List<_Space>();

							foreach (var element in join_q)
							{
								if (element != null && element.ss != null)
								{
									element.ss.Size = element.sz;
									spaceSizes.Add(element.ss);
								}
							}

							// spaceSizes is never null, so spaces is always replaced here, even by
							// an empty array.
							if (spaceSizes != null)
								spaces = spaceSizes.ToArray();
						}
						#endregion
						if (unitSelectionCtrl != null)
						{
							#region Wait for Contracts - possible race condition
							try
							{
								// When contracts are still loading, the UI thread sleeps up to
								// four times for one second, stopping early once the contract
								// worker has stored contracts. The screen does not respond during
								// this wait.
								if ((contracts == null) && (_workerContractList != null) && (_workerContractList.IsBusy))
								{
									for (int i = 0; ((i < 4) && (contracts == null)); i++)
									{
										Thread.Sleep(1000);
									}
								}
							}
							catch (Exception ex)
							{
								App.LogError(ex);
							}
							#endregion
							try
							{
								// Spaces are linked to contracts only when both are loaded;
								// otherwise the unit selector is left unchanged and the null state
								// of each is logged.
								if ((spaces != null) && (contracts != null))
								{

									// Each space is paired with the first contract that has the
									// same UnitId. A vacant unit gets an empty _ContractListItem,
									// so every non-null space still appears. The search is spaces
									// × contracts in size.
									List<SpaceEx> infos = new List<SpaceEx>();

									try
									{
										foreach (var ss in spaces)
										{
											if (ss != null)
											{
												SpaceEx se = new SpaceEx(ss, null);

												_ContractListItem ci = null;
												// collect this unit's contracth info

												foreach (var c in contracts)
												{
													if (c != null)
													{
														if (c.UnitId == ss.UnitId)
														{
															ci = c;
															break;
														}
													}
													else
														Console.WriteLine("CLI was null");
												}

												if (ci != null)
												{
													se.contractListItem = ci;
													infos.Add(se);
												}
												else // null contract
												{
													se.contractListItem = new _ContractListItem();
													infos.Add(se);
												}
											}
										}
									}
									catch (Exception ex)
									{
										App.LogError(ex);
									}

									#region sort by sort order

									try
									{
										// Preserving sort
										App.WaitCursorChange();
										// OrderBy is a stable sort, so spaces with equal SortOrder
										// keep their join order.
										infos = infos.OrderBy(x => x.space.SortOrder).ToList();

										unitSelectionCtrl.Spaces = infos.ToArray();
										
										// Now load the unit features
										unitSelectionCtrl.UnitFeatures = _unitFeatures;
										unitSelectionCtrl.Sizes = sizes;

										// Filtering is set up only after Spaces, UnitFeatures and
										// Sizes are all assigned.
										unitSelectionCtrl.SetupFiltering();
									}
									catch (Exception ex)
									{
										App.LogError(ex);
									}


									#endregion
								}
								else
									App.Log(string.Format(@"Error joining spaces to contracts in runworkercomplete. spaces null(t/f):{0}, contracts null(t/f):{1}", spaces == null ? true : false, contracts == null ? true : false));
							}
							catch (Exception ex)
							{
								App.LogError(ex);
							}
						}

						// The status bar is bound to spaces even when it is null or was not joined
						// to contracts.
						statusbarMain.DataContext = spaces;

						// Pending charges are checked only when bCheckPendingCharges is set and a
						// facility is loaded.
						if (bCheckPendingCharges)
						{
							CheckForPendingCharges();
						}
					}

				}
				catch (Exception ex)
				{
					App.LogError(ex);
				}

				#endregion
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}

			// The cursor is restored on every path, including after errors caught above.
			App.WaitCursorChange(true);
		}

		private void _workerBasic_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				Stopwatch t0 = Stopwatch.StartNew();

				// Billing plans, the plan list and products are fetched in turn; an exception at
				// any step skips all later steps, including the insurance check and the notices.
				billingPlans = App.estClient.GetBillingPlans(Guid.Empty, Properties.Settings.Default.CurrentFacility, true, false, App.RegistrationAuthorization);

				if (App.IsDebug)
				{
					t0.Stop();
					App.Log(@"GetBillingPlans took: " + t0.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + @" seconds");
					t0.Restart();
				}

				billingPlansList = App.estClient.GetBillingPlanList(Properties.Settings.Default.CurrentFacility, App.RegistrationAuthorization);

				if (App.IsDebug)
				{
					t0.Stop();
					App.Log(@"GetBillingPlanList took: " + t0.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + @" seconds");
					t0.Restart();
				}

				products = App.estClient.GetProductsFor(Properties.Settings.Default.CurrentFacility, Properties.Settings.Default.CurrentFacility, true, false, App.RegistrationAuthorization);

				if (App.IsDebug)
				{
					t0.Stop();
					App.Log(@"GetProductsFor took: " + t0.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + @" seconds");
					t0.Restart();
				}

				// The flag is reset before the scan, so a true value from an earlier load does not
				// survive a reload. If products is null, the foreach throws and _noticeList is not
				// refreshed.
				App.IsFullsteamInsuranceEnabled = false;

				foreach (ESTServices._Products prod in products)
				{
					if (prod.Type == ESTServices.EnumProductTypes.Insurance && prod.ActiveEnd > DateTime.UtcNow)
					{
						// A product enables the flag only when it is Insurance, its ActiveEnd is
						// after now in UTC, and its VendorId in hyphenated "D" format matches
						// App.sFullsteamInsuranceId, ignoring case.
						if (string.Equals(prod.VendorId.ToString("D"), App.sFullsteamInsuranceId, StringComparison.OrdinalIgnoreCase))
						{
							App.IsFullsteamInsuranceEnabled = true;
							break;
						}
					}
				}

				if (App.IsDebug)
				{
					t0.Stop();
					App.Log(@"Fullsteam insurance check took: " + t0.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + @" seconds");
					t0.Restart();
				}

				_noticeList = App.estClient.GetNoticesList(App.RegistrationAuthorization);

				if (App.IsDebug)
				{
					t0.Stop();
					App.Log(@"GetNoticesList took: " + t0.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + @" seconds");
					t0.Restart();
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void _workerBasic_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				UpdateFacilityInformation();

				// The calendar is reloaded to today only when it already shows the current month,
				// compared as "MMMM yyyy" text in the current culture.
				if (calendarMain.textMonth.Text == DateTime.Now.ToString("MMMM yyyy"))
				{
					calendarMain.LoadDates(DateTime.Now);
				}

				// Notice list
				contactCtrl.Notices = _noticeList;

				// The cursor is restored only when everything above succeeds; after an exception
				// it is not restored here.
				App.WaitCursorChange(true);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void _workerContractList_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				// A non-empty contract array passed as the worker argument is used as is, without
				// a service call.
				var cont = e.Argument as ESTServices._ContractListItem[];
				Stopwatch t0 = Stopwatch.StartNew();

				// A null or empty argument triggers a fresh load for the current facility.
				if ((cont == null) || (cont.Length <= 0))
				{
					// Force garbage collection before loading large dataset
					System.GC.Collect();
					// Collecting, waiting for finalizers and collecting again also frees objects
					// released by finalizers before the large contract list loads.
					System.GC.WaitForPendingFinalizers();
					System.GC.Collect();

					if (App.IsDebug)
					{
						// Bytes are divided by 1024 twice with integer division, so 157286400
						// bytes logs as 150 MB.
						App.Log(string.Format(@"Memory before GetContractListItemsByLocation: {0} MB", System.GC.GetTotalMemory(false) / 1024 / 1024));
					}

					try
					{
						// The third argument is _showInactive; when this call runs out of memory,
						// it is retried once with false.
						contracts = App.estClient.GetContractListItemsByLocation(new Guid[] { Properties.Settings.Default.CurrentFacility }, true, _showInactive, App.RegistrationAuthorization);
					}
					catch (System.OutOfMemoryException oomEx)
					{
						// Log OutOfMemoryException specifically for investigation
						App.Log(@"OutOfMemoryException caught in GetContractListItemsByLocation");
						App.Log(string.Format(@"_showInactive was set to: {0}", _showInactive));
						App.Log(string.Format(@"Attempted to load contracts for facility: {0}", Properties.Settings.Default.CurrentFacility));

						// Clear memory and try with inactive=false as fallback
						System.GC.Collect();
						System.GC.WaitForPendingFinalizers();
						System.GC.Collect();

						// If the retry also fails, its exception goes to the outer catch and
						// contracts keeps its previous value. The OutOfMemoryException is logged
						// with LogError only after the retry succeeds.
						contracts = App.estClient.GetContractListItemsByLocation(new Guid[] { Properties.Settings.Default.CurrentFacility }, true, false, App.RegistrationAuthorization);
						App.LogError(oomEx);
					}

					if (App.IsDebug)
					{
						t0.Stop();
						App.Log(string.Format(@"GetContractListItemsByLocation took: {0:F2} seconds", t0.Elapsed.TotalSeconds));
						App.Log(string.Format(@"Retrieved {0} contracts", contracts?.Length ?? 0));
						App.Log(string.Format(@"Memory after GetContractListItemsByLocation: {0} MB", System.GC.GetTotalMemory(false) / 1024 / 1024));
						t0.Restart();
					}
				}
				else
				{
					// The supplied array replaces contracts as is.
					contracts = cont;
				}
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void _workerContractList_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// contacts is handed to ContactsList and then cleared, so it only carries data
				// from the worker to this handler.
				ContactsList = contacts;
				Contracts = contracts;
				contacts = null;

				// The status bar is updated from a copy of spaces, and only when there is at least
				// one space.
				List<_Space> unitsstatus = new List<_Space>();

				if (spaces != null)
				{
					unitsstatus.AddRange(spaces);
				}

				if (unitsstatus != null && unitsstatus.Count > 0)
					UpdateStausBarItems(unitsstatus);

				// The customer list view is sorted ascending by its UnitSort property, replacing
				// any earlier sort.
				if (listCustomers.ItemsSource != null)
				{
					// Sort 
					ListCollectionView lcv = (ListCollectionView)CollectionViewSource.GetDefaultView(listCustomers.ItemsSource);

					if (lcv != null)
					{
						lcv.SortDescriptions.Clear();
						lcv.SortDescriptions.Add(new SortDescription("UnitSort", ListSortDirection.Ascending));
					}
				}

				// As in the other completed handlers, the cursor is not restored when an exception
				// is caught.
				App.WaitCursorChange(true);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		private void _workerContracts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// On a worker error, only the cursor is restored and contracts are left unchanged.
				if (e.Error != null)
				{
					App.WaitCursorChange(true);
					return;
				}

				#region Main Processing

				try
				{
					ShowInactive = _showInactive;

					// With no current facility, contracts is cleared and the calendar is not
					// updated.
					if (CurrentFacility == null)
					{
						contracts = null;
					}
					else
					{
						// contacts and contracts move to the bound properties, and the calendar is
						// rebuilt from the new Contracts.
						ContactsList = contacts;
						Contracts = contracts;
						contacts = null;

						calendarMain.Contracts = Contracts;
						calendarMain.GetCalendarEvents();
					}

					App.WaitCursorChange(true);
				}
				catch (Exception ex)
				{
					App.WaitCursorChange(true);
					App.LogError(ex);
				}

				#endregion
				// The cursor restore is repeated on the normal and error paths, so it happens
				// however the block above ends.
				App.WaitCursorChange(true);
			}
			catch (Exception ex)
			{
				App.LogError(ex);
			}
		}

		#endregion

		#endregion
	}
}
