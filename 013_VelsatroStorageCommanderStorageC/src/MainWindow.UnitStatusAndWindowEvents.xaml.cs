/*
 * Sorts storage units and rental contracts into status groups, colors those groups on the facility
 * map, feeds the status bar, and handles the main window's command, load, close and key events.
 * UpdateStausBarItems reads the space list it is given and the shared Contracts array. It builds a
 * list and a space-separated name string for each group, passes the strings to velsatroMap with
 * one color per group, binds a BarItem per group to the status bar controls, and sets UnitCount
 * and LateCount. Window_Loaded applies the theme, runs the login dialog and the start-up checks.
 * Window_Closing closes the card reader connection, stops the customer window, saves settings and
 * clears the bar bindings that UpdateStausBarItems set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    partial class MainWindow
    {
        #region Methods

        /// <summary>
        /// Rebuilds every status group from scratch on each call, so nothing from an earlier call
        /// carries over except what is written to UnitCount, LateCount, the map and the bar
        /// DataContexts. Each stage has its own try/catch, so a failure in one stage is logged and
        /// the later stages still run with whatever the lists hold at that point. A null or empty
        /// spaceList skips only the space pass; contracts, the bar and LateCount are still
        /// processed.
        /// </summary>
        void UpdateStausBarItems(System.Collections.Generic.List<ESTServices._Space> spaceList)
        {
            try
            {
                // The lists keep the objects themselves and feed the status bar items. The
                // StringBuilders below keep only unit names joined by spaces and feed the map.
                // Contract groups hold _ContractListItem objects, and space groups hold _Space
                // objects.
                List<ESTServices._ContractListItem> denyGateList = new List<ESTServices._ContractListItem>();
                List<ESTServices._ContractListItem> overlockedList = new List<ESTServices._ContractListItem>();
                List<ESTServices._ContractListItem> auctionList = new List<ESTServices._ContractListItem>();
                List<ESTServices._ContractListItem> pastdueList = new List<ESTServices._ContractListItem>();
                List<ESTServices._ContractListItem> rentedList = new List<ESTServices._ContractListItem>();
                List<ESTServices._Space> availableList = new List<ESTServices._Space>();
                List<ESTServices._Space> companyList = new List<ESTServices._Space>();
                List<ESTServices._Space> reservedList = new List<ESTServices._Space>();
                List<ESTServices._Space> unavailableList = new List<ESTServices._Space>();
                List<ESTServices._Space> damagedList = new List<ESTServices._Space>();
                List<ESTServices._Space> dirtyList = new List<ESTServices._Space>();

                StringBuilder available = new StringBuilder(512);
                StringBuilder company = new StringBuilder(512);
                StringBuilder rented = new StringBuilder(512);
                StringBuilder reserved = new StringBuilder(512);
                StringBuilder unavailable = new StringBuilder(512);
                StringBuilder denyGate = new StringBuilder(512);
                StringBuilder overlocked = new StringBuilder(512);
                StringBuilder pastdue = new StringBuilder(512);
                StringBuilder auction = new StringBuilder(512);
                StringBuilder damaged = new StringBuilder(512);
                StringBuilder dirty = new StringBuilder(512);

                // UnitCount is reset here and then incremented once per non-rented space in the
                // first pass and once per active rented contract in the second. Rented units are
                // therefore counted from contracts, not from spaces.
                this.UnitCount = 0;

                #region Update Units on Map

                // The whole loop sits inside one try. An exception from any space therefore stops
                // classification of all the spaces after it, while the spaces already handled stay
                // in their lists.
                try
                {
                    if (spaceList != null && spaceList.Count > 0)
                    {
                        foreach (ESTServices._Space space in spaceList)
                        {
                            // The condition check runs before the status check and is independent
                            // of it. A space can land in both a condition group and a status
                            // group, for example a dirty available unit that ends up in dirtyList
                            // and availableList.
                            switch (space.Condition)
                            {
                                case ESTServices.EnumUnitConditions.Dirty:
                                    dirtyList.Add(space);
                                    dirty.Append(space.Name + " ");
                                    break;
                                case ESTServices.EnumUnitConditions.Damaged:
                                    damagedList.Add(space);
                                    damaged.Append(space.Name + " ");
                                    break;
                            }

                            // Each space goes into at most one status group. OnHold is merged into
                            // the available group, so it gets the available color and the
                            // available bar.
                            switch (space.Status)
                            {
                                case ESTServices.EnumUnitStatus.Company:
                                    companyList.Add(space);
                                    company.Append(space.Name + " ");
                                    UnitCount++;
                                    break;
                                case ESTServices.EnumUnitStatus.Reserved:
                                    reservedList.Add(space);
                                    reserved.Append(space.Name + " ");
                                    UnitCount++;
                                    break;
                                case ESTServices.EnumUnitStatus.Available:
                                case ESTServices.EnumUnitStatus.OnHold:
                                    availableList.Add(space);
                                    available.Append(space.Name + " ");
                                    UnitCount++;
                                    break;
                                case ESTServices.EnumUnitStatus.Unavailable:
                                    unavailableList.Add(space);
                                    unavailable.Append(space.Name + " ");
                                    UnitCount++;
                                    break;
                                // Spaces with Rented status are not grouped or counted here,
                                // because the contract pass below supplies the rented group.
                                case ESTServices.EnumUnitStatus.Rented:
                                    break;
                                // An unlisted status throws, and the catch below ends the loop, as
                                // described above. The condition of that space has already been
                                // recorded by then.
                                default:
                                    throw new InvalidEnumArgumentException("EnumUnitStatus is invalid");
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    App.LogError(err);
                }

                try
                {
                    // Contracts is a field shared with the rest of the window, not a parameter.
                    // Null entries and inactive contracts are skipped.
                    if (Contracts != null && Contracts.Length > 0)
                    {
                        foreach (ESTServices._ContractListItem contract in Contracts)
                        {
                            if (contract != null && contract.Active)
                            {
                                // rentedList takes every active contract whose unit status is
                                // Rented, whether or not it is delinquent. LateCount uses
                                // rentedList as its denominator.
                                if (contract.UnitStatus == ESTServices.EnumUnitStatus.Rented)
                                {
                                    rentedList.Add(contract);
                                    UnitCount++;
                                }

                                // A delinquent contract goes into exactly one delinquency group,
                                // and continue then skips the rented name string. Such a unit is
                                // colored only with its delinquency color, though it may still sit
                                // in rentedList. QualifyForAuction shares the auction group. These
                                // groups do not check UnitStatus.
                                switch (contract.DelinquencyStatus)
                                {
                                    case ESTServices.EnumDelinquencyTypes.DenyGateAccess:
                                        denyGateList.Add(contract);
                                        denyGate.Append(contract.UnitName + " ");
                                        continue;
                                    case ESTServices.EnumDelinquencyTypes.Overlocked:
                                        overlockedList.Add(contract);
                                        overlocked.Append(contract.UnitName + " ");
                                        continue;
                                    case ESTServices.EnumDelinquencyTypes.PastDue:
                                        pastdueList.Add(contract);
                                        pastdue.Append(contract.UnitName + " ");
                                        continue;
                                    case ESTServices.EnumDelinquencyTypes.Auction:
                                    case ESTServices.EnumDelinquencyTypes.QualifyForAuction:
                                        auctionList.Add(contract);
                                        auction.Append(contract.UnitName + " ");
                                        continue;
                                }

                                // Only active contracts with no listed delinquency reach this
                                // point, whatever their UnitStatus is. The rented map string can
                                // therefore differ from rentedList.
                                rented.Append(contract.UnitName + " ");
                            }
                        }
                    }
                }
                catch (Exception err)
                {
                    App.LogError(err);
                }

                try
                {
                    if (velsatroMap != null)
                    {
                        // The map is switched to Design mode while the colors are applied and back
                        // to Display mode at the end. If a SetUnitStatus call throws, the catch
                        // skips the switch back and the map stays in Design mode.
                        velsatroMap.Mode = Map.MapMode.Design;

                        // App.IsDebug selects a second palette of hex colors, and the normal
                        // palette is used otherwise. Both branches cover the same eleven groups in
                        // the same order, and an empty string skips its call.
                        if (App.IsDebug)
                        {
                            if (rented.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(rented.ToString(), ((Color)ColorConverter.ConvertFromString("#056E6E")));
                            }

                            if (available.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(available.ToString(), ((Color)ColorConverter.ConvertFromString("#909090")));
                            }

                            if (company.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(company.ToString(), ((Color)ColorConverter.ConvertFromString("#FFFFFF")));
                            }

                            if (reserved.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(reserved.ToString(), ((Color)ColorConverter.ConvertFromString("#47B0B0")));
                            }

                            if (unavailable.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(unavailable.ToString(), ((Color)ColorConverter.ConvertFromString("#3A3A3A")));
                            }

                            // A unit name can appear in more than one string, such as a dirty unit
                            // that is also available or overlocked. The fixed order of these calls
                            // is the order in which such a unit receives its colors.
                            if (overlocked.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(overlocked.ToString(), ((Color)ColorConverter.ConvertFromString("#FC4444")));
                            }

                            if (denyGate.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(denyGate.ToString(), ((Color)ColorConverter.ConvertFromString("#FC9744")));
                            }
                            if (auction.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(auction.ToString(), ((Color)ColorConverter.ConvertFromString("#790f97")));
                            }
                            if (pastdue.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(pastdue.ToString(), ((Color)ColorConverter.ConvertFromString("#FEF300")));
                            }
                            if (damaged.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(damaged.ToString(), ((Color)ColorConverter.ConvertFromString("#B75708")));
                            }
                            if (dirty.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(dirty.ToString(), ((Color)ColorConverter.ConvertFromString("#B70808")));
                            }
                        }
                        else
                        {
                            if (rented.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(rented.ToString(), Colors.MediumSlateBlue);
                            }

                            if (available.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(available.ToString(), Colors.YellowGreen);
                            }

                            if (company.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(company.ToString(), Colors.PowderBlue);
                            }

                            if (reserved.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(reserved.ToString(), Colors.MediumOrchid);
                            }

                            if (unavailable.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(unavailable.ToString(), Colors.Gray);
                            }

                            if (overlocked.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(overlocked.ToString(), Colors.Red);
                            }

                            if (denyGate.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(denyGate.ToString(), Colors.Yellow);
                            }
                            if (auction.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(auction.ToString(), Colors.Pink);
                            }
                            if (pastdue.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(pastdue.ToString(), Colors.Tan);
                            }
                            if (damaged.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(damaged.ToString(), Colors.Coral);
                            }
                            if (dirty.Length > 0)
                            {
                                velsatroMap.SetUnitStatus(dirty.ToString(), Colors.Brown);
                            }
                        }

                        velsatroMap.Mode = Map.MapMode.Display;
                    }
                }
                catch (Exception err)
                {
                    App.LogError(err);
                }

                #endregion

                #region Update Statusbar
                try
                {
                    // Each status bar element is bound to its own BarItem. The item carries the
                    // group's objects as an object array, a localized label, and exactly one of
                    // SpaceStatus, SpaceCondition or DelinquencyStatus to tag the group.
                    BarItem itemRented = new BarItem()
                    {
                        ItemList = rentedList.ToArray<object>(),
                        SpaceStatus = ESTServices.EnumUnitStatus.Rented,
                        BarItemName = Cultures.Resources.UnitStatus_Rented
                    };
                    this.barRented.DataContext = itemRented;

                    BarItem itemAvailable = new BarItem()
                    {
                        SpaceStatus = ESTServices.EnumUnitStatus.Available,
                        ItemList = availableList.ToArray<object>(),
                        BarItemName = Cultures.Resources.UnitStatus_Available
                    };
                    this.barAvailable.DataContext = itemAvailable;

                    BarItem itemCompany = new BarItem()
                    {
                        SpaceStatus = ESTServices.EnumUnitStatus.Company,
                        ItemList = companyList.ToArray<object>(),
                        BarItemName = Cultures.Resources.UnitStatus_Company
                    };
                    this.barCompany.DataContext = itemCompany;

                    BarItem itemReserved = new BarItem()
                    {
                        SpaceStatus = ESTServices.EnumUnitStatus.Reserved,
                        ItemList = reservedList.ToArray<object>(),
                        BarItemName = Cultures.Resources.UnitStatus_Reserved
                    };
                    this.barReserved.DataContext = itemReserved;

                    BarItem itemUnavailable = new BarItem()
                    {
                        SpaceStatus = ESTServices.EnumUnitStatus.Unavailable,
                        ItemList = unavailableList.ToArray<object>(),
                        BarItemName = Cultures.Resources.UnitStatus_Unavailable
                    };
                    this.barUnavailable.DataContext = itemUnavailable;

                    BarItem itemDamaged = new BarItem()
                    {
                        SpaceCondition = ESTServices.EnumUnitConditions.Damaged,
                        ItemList = damagedList.ToArray<object>(),
                        BarItemName = Cultures.Resources.UnitStatus_Damaged
                    };
                    this.barDamaged.DataContext = itemDamaged;

                    BarItem itemDirty = new BarItem()
                    {
                        SpaceCondition = ESTServices.EnumUnitConditions.Dirty,
                        ItemList = dirtyList.ToArray<object>(),
                        BarItemName = Cultures.Resources.UnitStatus_Dirty
                    };
                    this.barDirty.DataContext = itemDirty;

                    // The auction bar is tagged with Auction, but its list also holds the
                    // contracts that are in QualifyForAuction.
                    BarItem itemAuction = new BarItem()
                    {
                        DelinquencyStatus = ESTServices.EnumDelinquencyTypes.Auction,
                        ItemList = auctionList.ToArray<object>(),
                        BarItemName = Cultures.Resources.LateStatus_Auction
                    };
                    this.barAuction.DataContext = itemAuction;

                    // The bar named barCurrent shows the past-due group.
                    BarItem itemCurrent = new BarItem()
                    {
                        DelinquencyStatus = ESTServices.EnumDelinquencyTypes.PastDue,
                        ItemList = pastdueList.ToArray<object>(),
                        BarItemName = Cultures.Resources.LateStatus_PastDue
                    };
                    this.barCurrent.DataContext = itemCurrent;

                    BarItem itemDenyAccess = new BarItem()
                    {
                        DelinquencyStatus = ESTServices.EnumDelinquencyTypes.DenyGateAccess,
                        ItemList = denyGateList.ToArray<object>(),
                        BarItemName = Cultures.Resources.LateStatus_DenyAccess
                    };
                    this.barDenyAccess.DataContext = itemDenyAccess;

                    BarItem itemOverlocked = new BarItem()
                    {
                        DelinquencyStatus = ESTServices.EnumDelinquencyTypes.Overlocked,
                        ItemList = overlockedList.ToArray<object>(),
                        BarItemName = Cultures.Resources.LateStatus_Overlocked
                    };
                    this.barOverlocked.DataContext = itemOverlocked;
                }
                catch (Exception err)
                {
                    App.LogError(err);
                }
                #endregion

                #region Late Colors

                try
                {
                    // With no rented contracts the percentage is set to 0 directly. A zero divisor
                    // would turn the double division into NaN or Infinity, and Convert.ToInt16
                    // cannot convert either.
                    if (rentedList.Count == 0)
                    {
                        this.LateCount = 0;
                    }
                    else
                    {
                        // This is the share of delinquent contracts among rented ones, as a
                        // percentage, rounded by Convert.ToInt16 to the nearest whole number with
                        // ties going to the even value. Example: 3 delinquent and 8 rented gives
                        // 0.375 × 100 = 37.5, which rounds to 38. The delinquency groups do not
                        // require Rented status, so the result can exceed 100. A value outside the
                        // Int16 range throws and is logged by the catch.
                        this.LateCount = Convert.ToInt16(((double)(denyGateList.Count + overlockedList.Count + pastdueList.Count + auctionList.Count) / rentedList.Count) * 100);
                    }
                }
                catch (Exception err)
                {
                    App.LogError(err);
                }
                #endregion
            }
            catch (Exception err)
            {
                App.LogError(err);
            }
        }

        #endregion

        #region Events

        #region Window Event Handlers

        /// <summary>
        /// Handler for a routed command. It opens the pending charges window through
        /// ShowPendingChargesWindows(false), and any error is logged instead of propagating.
        /// </summary>
        void ViewPendingAutoCharges(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                ShowPendingChargesWindows(false);
            }
            catch (Exception err)
            {
                App.LogError(err);
            }
        }

        /// <summary>
        /// The window cannot close while a window named windowEndOfDayStatus is open. That window
        /// is restored and focused, the close is cancelled, and none of the cleanup below runs.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                foreach (Window w in Application.Current.Windows)
                {
                    if (w.Name == "windowEndOfDayStatus")
                    {
                        w.WindowState = WindowState.Normal;
                        w.Focus();
                        e.Cancel = true;
                        return;
                    }
                }

                // A failure to close the card reader connection is shown to the user, but closing
                // continues.
                if (App.fa != null)
                {
                    try
                    {
                        App.fa.ConnectionClose();
                    }
                    catch (Exception err)
                    {
                        App.MessageBoxShow($"Storage Commander was unable to terminate the connection with the First American card reader.\nError: {err.Message}");
                    }
                }

                // Settings are saved after the customer window is stopped and before the bindings
                // are cleared.
                App.StopCustomerWindow();

                SaveSettings();

                // Detaching the DataContexts and the facility ItemsSource removes the bindings
                // that UpdateStausBarItems and the facility list set up while the window was in
                // use.
                this.statusbarMain.DataContext = null;
                this.barAuction.DataContext = null;
                this.barAvailable.DataContext = null;
                this.barCompany.DataContext = null;
                this.barCurrent.DataContext = null;
                this.barDamaged.DataContext = null;
                this.barDenyAccess.DataContext = null;
                this.barDirty.DataContext = null;
                this.barOverlocked.DataContext = null;
                this.barRented.DataContext = null;
                this.barReserved.DataContext = null;
                this.barUnavailable.DataContext = null;
                this.comboCurrentFacility.ItemsSource = null;

                // aiw is created in Window_Loaded, so it is null if loading failed before that
                // point.
                if (aiw != null)
                {
                    aiw.PostPageView();
                }
            }
            catch (Exception err)
            {
                App.LogError(err);
            }
        }

        /// <summary>
        /// Ctrl+Shift+B opens the bug report window, checked on key up. Only the left Shift and
        /// left Ctrl keys are tested. The window is modeless and owned by this window, so each
        /// press opens another one.
        /// </summary>
        private void Window_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Key == Key.B && Keyboard.IsKeyDown(Key.LeftShift) && Keyboard.IsKeyDown(Key.LeftCtrl))
                {
                    ReportABugWindow w = new ReportABugWindow();
                    w.Owner = this;
                    w.Show();
                }
            }
            catch (Exception err)
            {
                App.LogError(err);
            }
        }

        /// <summary>
        /// Runs once the window has loaded and drives the whole start-up. Any exception stops the
        /// remaining steps and is only logged.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                App.WaitCursorChange();

                aiw = new ApplicationInsightWindow("MainWindow");

                // Dispatcher.Invoke is synchronous, so temp files are cleared before loading
                // continues. Background priority lets pending higher-priority dispatcher work run
                // first.
                this.Dispatcher.Invoke(new ClearTempfilesDelegate(App.ClearTempFiles),
                                   System.Windows.Threading.DispatcherPriority.Background);

                string preferences = "";

                // The built-in theme path is used unless the Preferences setting holds a non-empty
                // path. Both are relative paths resolved against the current directory.
                preferences = @"Resource Dictionaries\WhiteDictionary.xaml";

                if (Properties.Settings.Default.Preferences.Length > 0)
                {
                    preferences = Properties.Settings.Default.Preferences;
                }

                // A missing theme file is skipped silently and the app keeps its existing
                // resources. A file that exists but is not a valid ResourceDictionary makes the
                // cast or the load throw, which ends start-up in the outer catch.
                if (System.IO.File.Exists(preferences))
                {
                    ResourceDictionary dict = null;

                    using (System.IO.FileStream fs = new System.IO.FileStream(preferences, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                    {
                        dict = (ResourceDictionary)System.Windows.Markup.XamlReader.Load(fs);

                        fs.Close();
                        fs.Dispose();
                    }
                    // The dictionary is added to the merged dictionaries, so it changes styles for
                    // the whole application, not just this window.
                    Application.Current.Resources.MergedDictionaries.Add(dict);
                }

                // Without a gate name there is nothing to reset, so the menu item is disabled.
                if (String.IsNullOrEmpty(App.GetGateName()))
                {
                    menuitemResetGate.IsEnabled = false;
                }

                // When the HasIngenico setting is on, the devices are opened, the Welcome form is
                // shown, and the devices are closed again. If opening fails, nothing is shown and
                // no message appears.
                if (Properties.Settings.Default.HasIngenico)
                {
                    if (App.Ing.OpenAllDevices())
                    {
                        App.Ing.DisplayForm(30, App.Ing.GetFormName("Welcome"));

                        App.Ing.CloseAllDevices();
                    }
                }

                App.WaitCursorChange(true);

                LogInWindow loginWin = new LogInWindow();
                loginWin.Owner = this;

                // The login dialog is modal. The announcement, scaling and employee login steps
                // run only on a successful login. Cancelling skips them, but the rest of start-up
                // below still runs.
                if (loginWin.ShowDialog() == true)
                {
                    if (App.IsAnnouncementPageReady())
                    {
                        var window = new AnnouncementsWindow(false);
                        window.ShowDialog();
                    }

                    // Any display scaling other than 100 percent triggers an informational message
                    // only, and login continues.
                    int scaling = GetWindowsScaling();

                    if (scaling != 100)
                    {
                        App.MessageBoxShow("INFO: Your Windows settings are set to scale windows by " + scaling + "%. Storage Commander does not support windows scaling. Please go to the Start Menu, Settings, System, Display, Scale and Layout, Set to 100%.");
                    }

                    LoginEmployee(loginWin.Employee);
                }

                if (Properties.Settings.Default.CustomerWindowEnabled)
                {
                    App.StartCustomerWindow(CustomerWindow.ScreenContent.ImageMarquee);
                }

                this.Focus();

                // A French default culture gets a taller toolbar and a maximized main window. The
                // size of every other culture is left unchanged.
                if (Properties.Settings.Default.DefaultCulture.TwoLetterISOLanguageName == "fr")
                {
                    toolbarMain.Height = 80;
                    ((MainWindow)Application.Current.MainWindow).WindowState = System.Windows.WindowState.Maximized;
                }
                else
                {
                    toolbarMain.Height = 60;
                }

                // This subscribes to power mode changes on every load. The handler is not removed
                // in Window_Closing.
                System.PowerNotifications.SystemPowerNotifications.PowerModeChanged += SystemPowerNotifications_PowerModeChanged;

                App.CheckForAllUpdates();

                String runModeWarning = String.Empty;

                // The warning text is non-empty only when App.IsDebug is set, so the QA message
                // box appears only in that case.
                if (App.IsDebug)
                {
                    runModeWarning += "App.IsDebug is set to true!" + Environment.NewLine;
                }

                if (!String.IsNullOrWhiteSpace(runModeWarning))
                {
                    App.MessageBoxShow("INFO: QA MODE IS ENABLED. Extra logs and message boxes may appear that will not appear in the production release." + App.GetNewLines(2) + runModeWarning.Trim(), "QA MODE ENABLED", MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                string defaultPDFReaderFileName;
                // IsKnownReader reports through its return value whether a supported default PDF
                // reader is set. The out file name is not used here.
                if (!App.IsKnownReader(out defaultPDFReaderFileName))
                {

                    App.MessageBoxShow("A supported PDF reader is not installed or is not set as the default PDF app. To resolve this issue, please install a supported PDF reader, such as Foxit PDF Reader, and set it as your system's default PDF reader." + "\r\n\r\n" +
        "You may download a supported PDF Reader by navigating to:" + "\r\n\r\n" +
        "Help > Downloads > PDF Reader" + "\r\n\r\n" +
        "Once installed and set as the default, you will no longer see this error message. If you require further assistance, feel free to contact support.", "Print Error Notification", MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception err)
            {
                App.LogError(err);
            }
        }

        #endregion
        private void MenuItem_Click_1(object sender, RoutedEventArgs e)
        {

        }

        #endregion
    }
}
