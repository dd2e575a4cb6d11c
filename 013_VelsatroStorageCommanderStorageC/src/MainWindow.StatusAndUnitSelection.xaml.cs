/*
 * Handles the main window's command and UI events. Most handlers open a child window, seeding it
 * with the window's cached lookup data: billing plans, products, sizes, spaces, contracts and the
 * current facility. A status bar click opens a unit list; for dirty units, Ready conditions are
 * sent back through the service client and the units are reloaded. Power events stop the refresh
 * timer on suspend, and on resume retry a service handshake before restarting it. Tab changes set
 * fetch flags and start background workers. Most handlers catch and log exceptions so a failure
 * stays inside the event.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.PowerNotifications;
using System.ServiceModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Builds the text dialog from whichever element raised the command: a list item holding a
        /// contact or a contract list entry, or a menu item whose Tag holds a full contract. Any
        /// other source returns before a dialog is created or shown, so no message box appears
        /// either.
        /// </summary>
        private void SendTextMessage(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                SendTextMessageWindow sw = new SendTextMessageWindow { Owner = this, Location = CurrentFacility };

                if (e.OriginalSource.GetType() == typeof(ListBoxItem))
                {
                    // This is an exact type comparison, so any list item content that is not
                    // precisely _Contact falls to the else branch and is cast as a contract list
                    // entry.
                    if (((ListBoxItem)e.OriginalSource).Content.GetType() == typeof(_Contact))
                    {
                        var tenant = (_Contact)((ListBoxItem)e.OriginalSource).Content;
                        sw.ContractId = tenant.ContactId;
                        // A contact on its own is not tied to a unit, so the unit name is left
                        // empty.
                        sw.sUnitName = string.Empty;
                        sw.sTextAddress = tenant.Contact.TextAddress;
                        // Business contacts use the business name; others join first and last name
                        // with a space, e.g. "Ann" and "Lee" give "Ann Lee".
                        sw.sCustomerName = tenant.Contact.IsBusiness ? tenant.Contact.BusinessName : tenant.Contact.FirstName + " " + tenant.Contact.LastName;
                    }
                    else
                    {
                        var contract = (_ContractListItem)((ListBoxItem)e.OriginalSource).Content;
                        sw.ContractId = contract.ContractId;
                        sw.sUnitName = contract.UnitName;
                        sw.sTextAddress = contract.TextAddress;
                        sw.sCustomerName = contract.Business ? contract.BusinessName : contract.FirstName + " " + contract.LastName;
                    }
                }
                else if (e.OriginalSource.GetType() == typeof(MenuItem))
                {
                    _Contract contract = (_Contract)((MenuItem)e.OriginalSource).Tag;
                    sw.ContractId = contract.ContractId;
                    sw.sUnitName = contract.Unit.Name;
                    sw.sTextAddress = contract.Entity.TextAddress;
                    sw.sCustomerName = contract.Entity.IsBusiness ? contract.Entity.BusinessName : contract.Entity.FirstName + " " + contract.Entity.LastName;
                }
                else
                {
                    return;
                }

                sw.ShowDialog();

                // DialogResult is nullable; a dialog closed without setting it gives null, which
                // GetValueOrDefault turns into false, so it is reported as an error just like an
                // explicit false.
                if (sw.DialogResult.GetValueOrDefault())
                    App.MessageBoxShow("Text successfully sent", "Success", MessageBoxButton.OK);
                else
                    App.MessageBoxShow("Error sending text message", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void SetupExistingContract(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Opened modeless with Show, so the main window stays usable while contract setup
                // is in progress.
                new SetupExistingContractWindow
                {
                    // These nested initializers set properties on the child controls the window
                    // already holds rather than assigning new control instances.
                    existingBillingCtrl = { BillPlans = billingPlans, Products = products },
                    unitSelector = { UnitFeatures = _unitFeatures, UnitTypes = UnitTypes },
                    Units = spaces,
                    Sizes = sizes,
                    Location = CurrentFacility,
                    Owner = this
                }.Show();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The clicked status bar item's DataContext must be a BarItem; its unit list feeds a popup
        /// list positioned at the click.
        /// </summary>
        private void Status_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                UnitMiniList unitList = new UnitMiniList { Location = CurrentFacility };

                BarItem bar = (BarItem)((StatusBarItem)sender).DataContext;
                unitList.Items = bar.ItemList;

                // GetPosition is relative to this window, while a window's Top and Left are screen
                // coordinates, hence the conversion.
                Point pt = e.GetPosition(this);
                pt = PointToScreen(pt);

                // The list's bottom edge sits at the click point, e.g. a click at screen Y 900
                // with a list height of 300 gives Top 600.
                unitList.Top = pt.Y - unitList.Height;
                unitList.Left = pt.X;
                unitList.Owner = this;

                // These lines clamp the list so it does not run past the main window's bottom or
                // right edge, e.g. window Left 0 and Width 1200, list width 400, click X 1000
                // gives Left 800.
                if (unitList.Top + unitList.Height > Top + Height) unitList.Top = Top + Height - unitList.Height;
                if (unitList.Left + unitList.Width > Left + Width) unitList.Left = Left + Width - unitList.Width;

                // Only the Dirty list leads to condition updates afterwards; Damaged gets a
                // condition-based title but no write-back.
                bool markReady = false;

                if (bar.SpaceCondition == EnumUnitConditions.Damaged || bar.SpaceCondition == EnumUnitConditions.Dirty)
                {
                    unitList.Title = FindResource("ApplicationTitle") + " - " + bar.SpaceCondition + " List";
                    if (bar.SpaceCondition == EnumUnitConditions.Dirty) markReady = true;
                }
                else
                {
                    unitList.Title = FindResource("ApplicationTitle") + " - " + bar.SpaceStatus + " List";
                }

                // ShowDialog returns a nullable bool and Convert.ToBoolean treats null as false,
                // so only an explicit true continues.
                if (Convert.ToBoolean(unitList.ShowDialog()))
                {
                    if (markReady)
                    {
                        bool updatedUnits = false;
                        // Each unit whose condition is now Ready is sent one call at a time. The
                        // first failed response shows its first error description and stops the
                        // rest, while units already sent keep their new condition.
                        foreach (_Space space in (_Space[])unitList.Items)
                        {
                            if (space.Condition == EnumUnitConditions.Ready)
                            {
                                Response response = App.estClient.UpdateUnitCondition(space.UnitId, EnumUnitConditions.Ready, App.RegistrationAuthorization);
                                // The flag is set before the response is checked, so a reload
                                // still happens after a partial run that ended in a failure.
                                updatedUnits = true;
                                if (!response.Success)
                                {
                                    App.MessageBoxShow(response.ErrorDescription[0]);
                                    break;
                                }
                            }
                        }

                        if (updatedUnits)
                        {
                            // Reloads the facility's units, passing false, so the displayed
                            // conditions pick up the changes just sent.
                            LoadFacilityUnits(false);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void StatusBar_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            try
            {
                List<_Space> spaceList = new List<_Space>();
                // The status bar's DataContext is expected to be a _Space array; null becomes an
                // empty list, so the bar items are recomputed as empty instead of the cast
                // failing.
                if (e.NewValue != null) spaceList.AddRange((_Space[])e.NewValue);

                UpdateStausBarItems(spaceList);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Groups the entries by Account and sums Amount, returning one new item per distinct
        /// account with only Account and Amount set. For example, (A,10), (A,5), (B,2) gives
        /// (A,15), (B,2), with groups in order of first appearance. Null input returns null, and an
        /// exception is logged and returns an empty array.
        /// </summary>
        private _AccountSummaryListItem[] SummarizeByAccount(_AccountSummaryListItem[] mainList)
        {
            try
            {
                if (mainList != null)
                {
                    var results = from r in mainList
                                  group r by r.Account
                        into g
                                  select new { Account = g.Key, Amount = g.Sum(x => x.Amount) };

                    var items = new List<_AccountSummaryListItem>();
                    foreach (var p in results)
                    {
                        var item = new _AccountSummaryListItem
                        {
                            Amount = p.Amount,
                            Account = p.Account
                        };
                        items.Add(item);
                    }

                    return items.ToArray();
                }

                return null;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                return new _AccountSummaryListItem[0];
            }
        }

        /// <summary>
        /// Same grouping as the account summary but keyed on Category. Null input returns null, and
        /// an exception is logged and also returns null.
        /// </summary>
        private _AccountSummaryListItem[] SummarizeByCategory(_AccountSummaryListItem[] mainList)
        {
            try
            {
                if (mainList != null)
                {
                    var results = from r in mainList
                                  group r by r.Category
                        into g
                                  select new { Category = g.Key, Amount = g.Sum(x => x.Amount) };

                    var items = new List<_AccountSummaryListItem>();
                    foreach (var p in results)
                    {
                        var item = new _AccountSummaryListItem
                        {
                            Amount = p.Amount,
                            Category = p.Category
                        };
                        items.Add(item);
                    }

                    return items.ToArray();
                }

                return null;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }

            return null;
        }

        private void Support(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Passing a web address to Process.Start hands it to the shell, which opens the
                // default browser; a launch failure is only logged.
                Process.Start("https://helpdesk.example/support/tickets/new");
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void SystemPowerNotifications_PowerModeChanged(object sender, PowerNotificationArgs args)
        {
            try
            {
                // Only suspend and resume are handled; every other power mode falls through the
                // switch with no effect.
                switch (args.Mode)
                {
                    case PowerBroadcastType.PBT_APMSUSPEND:
                        // Stopping the refresh timer on suspend keeps refreshes from firing
                        // against a network that is going down with the machine.
                        if (_timer.IsEnabled)
                        {
                            // The debug log strips the "PBT_APM" prefix from the enum name, so the
                            // entry reads "SUSPEND".
                            if (App.IsDebug) App.Log("Power Broadcast Event Type: " + Enum.GetName(typeof(PowerBroadcastType), args.Mode).Replace("PBT_APM", ""));
                            _timer.Stop();
                            if (App.IsDebug) App.Log("Refresh Timer Status: " + _timer.IsEnabled);
                        }
                        break;
                    case PowerBroadcastType.PBT_APMRESUMESUSPEND:
                        string helloString = string.Empty;

                        int counter = 0;
                        // The counter is incremented at the top of the loop and compared with <=,
                        // so up to RetryNumberOfAttempts + 1 handshakes are tried. With a setting
                        // of 3, that is 4 attempts.
                        while (counter <= App.RetryNumberOfAttempts)
                        {
                            counter++;

                            if (App.IsDebug) App.Log("Connection check after Windows resume - attempt number " + counter);

                            try
                            {
                                // The wait runs only before retries, so the first attempt happens
                                // immediately on resume.
                                if (counter > 1) Thread.Sleep(App.RetryWaitBetweenAttempts);

                                helloString = App.estClient.HelloVelsatro("Storage Commander Desktop Client", App.RegistrationAuthorization);

                                if (App.IsDebug) App.Log(helloString);

                                // Any non-blank reply counts as connected and ends the loop. Web
                                // and communication exceptions are swallowed silently so the next
                                // attempt runs; other exceptions are logged and also retried.
                                if (!string.IsNullOrWhiteSpace(helloString)) break;
                            }
                            catch (WebException) { }
                            catch (CommunicationException) { }
                            catch (Exception ex) { App.LogError(ex); }
                        }

                        // After every attempt has failed, the user is warned, yet the code still
                        // goes on to restart the timer below.
                        if (string.IsNullOrWhiteSpace(helloString))
                        {
                            App.MessageBoxShow("Error: Could not connect to the internet after the computer was resumed after sleep mode.", "Critical Internet Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        }

                        if (!_timer.IsEnabled)
                        {
                            // Worked trace: "Power Broadcast Event Type:PBT_APMRESUMESUSPEND"
                            // loses "PBT_APM" and then has "RESUMESUSPEND" replaced, giving "Power
                            // Broadcast Event Type:RESUME ".
                            if (App.IsDebug) App.Log(("Power Broadcast Event Type:" + Enum.GetName(typeof(PowerBroadcastType), args.Mode)).Replace("PBT_APM", "").Replace("RESUMESUSPEND", "RESUME "));
                            _timer.Start();
                            if (App.IsDebug) App.Log("Refresh Timer Status: " + _timer.IsEnabled);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Failures here go through App.Log with the full exception text rather than
                // App.LogError.
                App.Log(ex.ToString());
            }
        }

        private void tabMain_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // SelectionChanged is a routed event, so selections inside nested selectors such
                // as combo boxes in a tab also reach this handler.
                if (e.AddedItems?.Count > 0)
                {
                    // Both flags are cleared on every selection so that only the newly chosen tab
                    // turns its own flag back on.
                    _GetGaugeData = false;
                    _GetQuickViewData = false;

                    // Returns when the added item is not a TabItem, which filters out the bubbled
                    // events from nested controls.
                    if (!(e.AddedItems[0] is TabItem tabItem)) return;
                    switch (tabItem.Name)
                    {
                        case "tabitemGauges":
                            _GetGaugeData = true;
                            // RunWorkerAsync throws InvalidOperationException on a busy
                            // BackgroundWorker, so each start is guarded by IsBusy.
                            if (!_workerGauges.IsBusy) _workerGauges.RunWorkerAsync();
                            break;
                        case "tabitemQuickView":
                            _GetQuickViewData = true;
                            // The quick view data update only runs when the quick worker is idle.
                            if (!_workerQuick.IsBusy) UpdateQuickListData();
                            break;
                        case "tabitemWorkOrders":
                            _GetWorkOrders = true;
                            if (_workerWorkOrders.IsBusy) return;
                            _workerWorkOrders.RunWorkerAsync();
                            break;
                        case "tabitemMap":  // Workaround to the blank map bug on first load
                            velsatroMap.Mode = Map.MapMode.Display;
                            velsatroMap.Mode = Map.MapMode.Display;
                            break;
                        default:
                            break;
                    }                    
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void TemplateRequestedOnCustomerList(object sender, TemplateRequestedEventArgs e)
        {
            try
            {
                // The DataObject is cast to a contract list entry; reserved units get the reserved
                // template and every other status gets the default one. If a resource is not a
                // DataTemplate, the "as" cast gives null.
                if (((_ContractListItem)e.DataObject).UnitStatus == EnumUnitStatus.Reserved)
                    e.TemplateToUse = FindResource("reservedContractTemplate") as DataTemplate;
                else
                    e.TemplateToUse = FindResource("defaultContractTemplate") as DataTemplate;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void textboxSearchContract_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // Refreshing the default view re-runs its filtering and sorting on every
                // keystroke. If the view is not a ListCollectionView, the cast yields null and the
                // refresh is skipped.
                ListCollectionView collV = CollectionViewSource.GetDefaultView(listCustomers.ItemsSource) as ListCollectionView;
                collV?.Refresh();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Transfer(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // A menu item whose Tag is exactly a _Contract transfers that contract; every
                // other sender calls TransferOut with null.
                if (sender.GetType() == typeof(MenuItem) && ((MenuItem)sender).Tag != null && ((MenuItem)sender).Tag.GetType() == typeof(_Contract))
                    TransferOut((_Contract)((MenuItem)sender).Tag);
                else
                    TransferOut(null);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void TransferList(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Fetches contracts for the selected list entry's id and transfers the first one
                // returned. With nothing selected, reading ContractId throws and the exception is
                // logged.
                var contracts = App.estClient.GetContracts(((_ContractListItem)listCustomers.SelectedItem).ContractId, true, false, App.RegistrationAuthorization);
                if (contracts != null) TransferOut(contracts[0]);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void unitSelectionCtrl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
        }

        private void unitSelectionCtrl_ManipulationStarted(object sender, ManipulationStartedEventArgs e)
        {
        }

        private void unitSelectionCtrl_SourceUpdated(object sender, DataTransferEventArgs e)
        {
        }

        /// <summary>
        /// Chooses the action from the unit's status: Available opens a move-in, Rented opens the
        /// payment window, and Reserved converts the reservation into a move-in. Any other status
        /// does nothing.
        /// </summary>
        private void unitSelectionCtrl_UnitDoubleClick(object sender, UnitDoubleClickEventArgs e)
        {
            try
            {
                if (e.Space.Status == EnumUnitStatus.Available)
                {
                    // The access check runs before the window is built, so a user without that
                    // permission gets no move-in window.
                    if (!App.IsUserAllowedAccess(new Guid("88142994-febc-4f3e-a245-36a85579b0b2"))) return;

                    var moveIn = new MoveInWindow
                    {
                        BillPlans = billingPlans,
                        Products = products,
                        Sizes = sizes

                    };

                    moveIn.merchCtrl.LoadShoppingCartItems(products);
                    moveIn.unitSelector.UnitFeatures = _unitFeatures;
                    moveIn.unitSelector.UnitTypes = UnitTypes;
                    moveIn.unitSelector.SelectedUnit = e.Space;
                    moveIn.MoveIn.TransactionCart.Contract.Unit = e.Space;
                    moveIn.MoveIn.TransactionCart.Contract.UnitId = e.Space.UnitId;
                    // The four rates are copied from the unit size's standard rates, so the
                    // move-in cart starts at the size's standard prices.
                    moveIn.MoveIn.TransactionCart.Contract.MonthlyRate = e.Space.Size.StandardMonthlyRate;
                    moveIn.MoveIn.TransactionCart.Contract.DailyRate = e.Space.Size.StandardDailyRate;
                    moveIn.MoveIn.TransactionCart.Contract.HourlyRate = e.Space.Size.StandardHourlyRate;
                    moveIn.MoveIn.TransactionCart.Contract.WeeklyRate = e.Space.Size.StandardWeeklyRate;
                    moveIn.Location = CurrentFacility;
                    moveIn.Units = spaces;
                    moveIn.Owner = this;
                    moveIn.unitSelector.SelectedUnit = e.Space;

                    moveIn.Show();
                }
                else if (e.Space.Status == EnumUnitStatus.Rented)
                {
                    // The lookup uses the saved facility id in settings together with the unit
                    // name; UpdateFacilityInformation writes that setting from the selected
                    // facility.
                    var contract = App.estClient.GetContractByLocationAndUnitName(Settings.Default.CurrentFacility, e.Space.Name, App.RegistrationAuthorization);
                    if (contract == null) return;

                    // In this branch the contract is fetched before the access check, so a denied
                    // user still causes one service call.
                    if (!App.IsUserAllowedAccess(new Guid("4251da0b-f8a2-4fd5-938b-9af86bb42a6f"))) return;

                    var moveOut = new PaymentWindow();
                    moveOut.Location = CurrentFacility;
                    moveOut.Products = products;
                    moveOut.RequestedContract = contract;
                    moveOut.contractList.Contract = contract;
                    moveOut.contractList.Contract.Entity.Addresses = contract.Entity.Addresses;
                    moveOut.contractList.SelectedContractId = contract.ContractId;
                    // The payment window receives the main window's cached contract list alongside
                    // the requested contract.
                    moveOut.ContractListItems = contracts;
                    moveOut.merchandiseControl.LoadShoppingCartItems(products);
                    moveOut.Owner = this;
                    moveOut.Show();
                }
                else if (e.Space.Status == EnumUnitStatus.Reserved)
                {
                    // Reserved units use the same permission check as the Available branch and
                    // then hand the contract id to MoveInFromReservation. A missing contract does
                    // nothing.
                    if (!App.IsUserAllowedAccess(new Guid("88142994-febc-4f3e-a245-36a85579b0b2"))) return;

                    var contract = App.estClient.GetContractByLocationAndUnitName(Settings.Default.CurrentFacility, e.Space.Name, App.RegistrationAuthorization);
                    if (contract != null)
                    {
                        MoveInFromReservation(contract.ContractId);
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void UnLinkContracts(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Opened modeless with the cached contract list and the current facility.
                new UnLinkContractsWindow { Owner = this, ContractList = contracts, Location = CurrentFacility }.Show();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Returns true only when the selected combo item resolves to at least one facility whose
        /// first entry has a non-empty LocationId and the settings save succeeds. Every other path
        /// logs or skips and returns false.
        /// </summary>
        private bool UpdateFacilityInformation()
        {
            try
            {
                // Start a stopwatch (for debug diagnostics)
                Stopwatch stopwatch = Stopwatch.StartNew();

                try
                {
                    // Check if 'comboCurrentFacility.SelectedItem' is not null.
                    if (comboCurrentFacility.SelectedItem != null)
                    {
                        // Get locations from the 'estClient' using the provided identifiers and other parameters.
                        facilities = App.estClient.GetLocations(
                            new[] { ((_DescriptionListItem)comboCurrentFacility.SelectedItem).Identifier },
                            true, false, EnumLocationTypes.Facility,
                            App.RegistrationAuthorization
                        );

                        // Check if 'facilities' is not null and has at least one element.
                        if (facilities != null && facilities.Length > 0)
                        {
                            // Assign the current facility as the first facility in the 'facilities' array.
                            CurrentFacility = facilities[0];

                            // Update CurrentFacility (only if CurrentFacility is not null ...)
                            try
                            {
                                // The first returned facility becomes CurrentFacility. A null
                                // entry or an empty LocationId returns false before settings are
                                // touched, while CurrentFacility has already been replaced.
                                if (CurrentFacility == null)
                                {
                                    App.LogError("CurrentFacility is null. Cannot update settings.", areWeInTryCatch: true);
                                    return false;
                                }
                                else if (CurrentFacility.LocationId == Guid.Empty)
                                {
                                    App.LogError("CurrentFacility.LocationId is invalid. Skipping settings update.", areWeInTryCatch: true);
                                    return false;
                                }
                                else
                                {
                                    // The saved location id is what the unit lookups by location
                                    // and unit name read later.
                                    Settings.Default.CurrentFacility = CurrentFacility.LocationId;
                                }
                            }
                            catch (Exception innerEx)
                            {
                                App.LogError($"Error assigning CurrentFacility.LocationId: {innerEx}", areWeInTryCatch: true);
                                return false;
                            }

                            // Attempt to save the settings (protect against random throws ...)
                            try
                            {
                                // Save is isolated in its own try so a failure returns false
                                // instead of reaching the outer handlers.
                                Settings.Default.Save();
                            }
                            catch (Exception saveEx)
                            {
                                App.LogError($"Unexpected error while saving settings: {saveEx}", areWeInTryCatch: true);
                                return false;
                            }


                            return true;
                        }
                    }

                    // Log the elapsed time since the stopwatch was started.
                    if (App.IsDebug)
                    {
                        // The elapsed time is logged only in debug mode.
                        double timer = stopwatch.Elapsed.TotalSeconds;

                        if (timer > 0)
                        {
                            App.Log($"UpdateFacilityInformation duration: {timer} seconds");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Log any exceptions
                    App.LogError(ex);
                }
            }
            catch (Exception ex)
            {
                // Log any exceptions
                App.LogError(ex);
            }

            return false;
        }

        /// <summary>
        /// Reads the desktop DPI through a Graphics object for the screen and converts it to a
        /// percentage of the 96 DPI baseline, e.g. 144 DPI gives 150 and 120 DPI gives 125.
        /// Convert.ToInt32 rounds to the nearest integer. The default of 100 is returned only when
        /// reading the DPI throws.
        /// </summary>
        public static int GetWindowsScaling()
        {
            int scaling = 100; // Default (100%) scaling ...

            try
            {
                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromHwnd(IntPtr.Zero))
                {
                    // Get the DPI of the screen
                    float dpiX = g.DpiX;
                    float dpiY = g.DpiY;

                    // Standard DPI is 96
                    return Convert.ToInt32((dpiX / 96f) * 100);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }

            return scaling;
        }

        private void UpdateGateInteface()
        {
            try
            {
                // Opened modally with the cached spaces and the current facility id; a null
                // CurrentFacility throws here and the exception is logged.
                new GateResetWindow { Owner = this, Spaces = spaces, LocationId = CurrentFacility.LocationId }.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
    }
}
