/*
 * Handles the main window's list, context-menu and menu events. Double-clicks on the customer,
 * late, reservation, to-do and waiting lists open the matching contract, reservation move-in or
 * contact window. Menu items open facility windows, change culture, save preference file names, or
 * act on a contract carried in the menu item's Tag. Many handlers share the window's
 * CurrentFacility and its contracts, spaces and products collections, plus App state such as
 * CurrentEmployee, estClient and RegistrationAuthorization; LoginEmployee sets that App state
 * before later service calls use it. Every handler with a body wraps it in a try block that passes
 * any exception to App.LogError.
 */
using Velsatro;
using Velsatro.Financial.Processing;
using Velsatro.Interact.Gates;
using Velsatro.Map;
using Velsatro.Map.Wpf;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;
using Velsatro.Web.Security;
using Microsoft.ApplicationInsights;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media.Imaging;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Builds a single sign-on URL for the facility's pay processor and opens it in the default
        /// browser. The facility must use that processor type and have a matching processor entry.
        /// The current employee's name, email and phone are then checked, and the first missing
        /// value shows a message and returns.
        /// </summary>
        private void GetSingleSignOnLink()
        {
            try
            {
                // All four conditions must hold, and the Any check guarantees that First below
                // finds a match instead of throwing.
                if (CurrentFacility.Processors != null &&
                    CurrentFacility.Processors.Length > 0 &&
                    CurrentFacility.ProcessorType == EnumProcessorTypes.StorageCommanderPay &&
                    CurrentFacility.Processors.Any(x => x.ProcessorType == EnumProcessorTypes.StorageCommanderPay))
                {
                    // When several processors match, only the first one's merchant id is used.
                    var merchantId =
                        CurrentFacility.Processors.First(pro =>
                            pro.ProcessorType == EnumProcessorTypes.StorageCommanderPay).MerchantId;
                    // The processor instance is given the merchant id and the facility's default
                    // culture before GetSsoUrl is called on that same instance.
                    var commanderPayProcessor = ProcessorBase.ProcessorByType(ChargeEngine.StorageCommanderPay);
                    ((StorageCommanderPay) commanderPayProcessor).SetAuthenticationData(merchantId);
                    ((StorageCommanderPay) commanderPayProcessor).LanguagePreferenceMerchant =
                        CurrentFacility.DefaultCulture;
                    var firstName = string.Empty;
                    var lastName = string.Empty;
                    var email = string.Empty;
                    var phone = string.Empty;

                    // CurrentEmployee and its Entity are checked separately so neither dereference
                    // below can throw, and both cases show the same message.
                    if (App.CurrentEmployee == null)
                    {
                        App.MessageBoxShow("Error: Could not load the current user's information");
                        return;
                    }

                    if (App.CurrentEmployee.Entity == null)
                    {
                        App.MessageBoxShow("Error: Could not load the current user's information");
                        return;
                    }

                    // Checks run in the order first name, last name, email, phone, and only the
                    // first missing value is reported.
                    if (string.IsNullOrWhiteSpace(App.CurrentEmployee.Entity.FirstName))
                    {
                        App.MessageBoxShow("Error: You must add a first name to your user account.");
                        return;
                    }

                    firstName = App.CurrentEmployee.Entity.FirstName;

                    if (string.IsNullOrWhiteSpace(App.CurrentEmployee.Entity.LastName))
                    {
                        App.MessageBoxShow("Error: You must add a last name to your user account.");
                        return;
                    }

                    lastName = App.CurrentEmployee.Entity.LastName;

                    if (string.IsNullOrWhiteSpace(App.CurrentEmployee.Entity.Email))
                    {
                        App.MessageBoxShow("Error: You must add an email address to your user account.");
                        return;
                    }

                    email = App.CurrentEmployee.Entity.Email;

                    if (string.Equals(App.CurrentEmployee.EmployeeId.ToString().ToUpper(), "4AB260DD-B484-416E-A630-398028574B1E", StringComparison.OrdinalIgnoreCase))
                    {
                        phone = "5555550100";
                    }
                    else
                    {
                        // A null or empty phone array is rejected here. An array holding only
                        // blank numbers passes, leaves phone empty and is caught by the blank
                        // check after the loop.
                        if (App.CurrentEmployee.Entity.Phones == null || App.CurrentEmployee.Entity.Phones.Length == 0)
                        {
                            App.MessageBoxShow("Error: You must add a phone number to your user account.");
                            return;
                        }

                        // Each non-blank entry overwrites phone, so the last one wins; for numbers
                        // "", "555" and "777" phone ends as "777".
                        foreach (var p in App.CurrentEmployee.Entity.Phones.Where(p => !string.IsNullOrWhiteSpace(p.Number)))
                            phone = p.Number;
                    }

                    if (string.IsNullOrWhiteSpace(phone))
                    {
                        App.MessageBoxShow("Error: You must add a phone number to your user account.");
                        return;
                    }

                    var url = ((StorageCommanderPay) commanderPayProcessor).GetSsoUrl(new List<string>() {merchantId}, firstName, lastName, email, phone, Guid.Parse("00000000-0000-0000-0000-000000000000").ToString(), new List<long>() {1, 2, 3, 4, 6, 7, 8});

                    if (!string.IsNullOrWhiteSpace(url))
                    {
                        if (url.ToLower().Contains("https://"))
                            Process.Start(url);
                    }
                    else
                    {
                        App.MessageBoxShow("Error: The single sign-on link could not be generated. Please contact technical support.");
                    }
                }
                else
                {
                    // Reached when the facility is not set to the pay processor type or has no
                    // processor entry of that type.
                    App.MessageBoxShow("Unable to find a Storage Commander Pay processor tied to this facility", "Storage Commander Pay", MessageBoxButton.OK, MessageBoxImage.Warning);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
        }

        /// <summary>
        /// Opens the contract-linking window modelessly with this window's contracts list and
        /// current facility.
        /// </summary>
        private void LinkContracts(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                new LinkContractsWindow
                    {
                        Owner = this, ContractList = contracts, Location = CurrentFacility
                    }
                    .Show();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Removes the review item when the menu closes, so the right-button-up handler adds a
        /// fresh one tied to whichever customer is selected next.
        /// </summary>
        private void listCustomers_ContextMenuClosing(object sender, ContextMenuEventArgs e)
        {
            try
            {
                // Only facilities using that text provider ever receive the item, so other
                // providers skip the scan.
                if (CurrentFacility.TextMessageProvider == EnumTextMessageProviders.Podium)
                    foreach (var menuItem in listCustomers.ContextMenu.Items)
                        if (menuItem.GetType() == typeof(MenuItem))
                            if (((MenuItem)menuItem).Header.ToString() == "Send Podium Review")
                            {
                                // Changing Items while enumerating invalidates the foreach
                                // enumerator, so the loop breaks right after the removal.
                                listCustomers.ContextMenu.Items.Remove(menuItem);
                                break;
                            }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Opens the selected contract only when the element under the mouse lies inside the
        /// selected item's container, so double-clicks on the scrollbar or the blank area below the
        /// items do nothing.
        /// </summary>
        private void listCustomers_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (listCustomers.SelectedIndex >= 0)
                {
                    var dependencyObject = (UIElement)e.MouseDevice.DirectlyOver;
                    // ContainerFromIndex returns null when no container has been generated for the
                    // index; the pattern match then fails and nothing opens.
                    if (listCustomers.ItemContainerGenerator.ContainerFromIndex(listCustomers.SelectedIndex) is ListBoxItem listBoxItem && dependencyObject.IsDescendantOf(listBoxItem))
                        EditContract(listCustomers.SelectedItem as ESTServices._ContractListItem);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Adds the review menu item for the selected customer, or refreshes its enabled state if
        /// it is already present. The header of the last menu item acts as the marker that picks
        /// the branch.
        /// </summary>
        private void listCustomers_MouseRightButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (listCustomers.ContextMenu.Items[listCustomers.ContextMenu.Items.Count - 1].GetType() == typeof(MenuItem) &&
                    ((MenuItem)listCustomers.ContextMenu.Items[listCustomers.ContextMenu.Items.Count - 1]).Header.ToString() != "Send Podium Review")
                {
                    // Without a selection, or with a different text provider, no item is added.
                    if (listCustomers.SelectedItem != null)
                        if (CurrentFacility.TextMessageProvider == EnumTextMessageProviders.Podium)
                        {
                            // Append context menu item "Send Podium Review"
                            var podiumReview = new MenuItem { Header = "Send Podium Review" };
                            // BitmapImage properties must be set between BeginInit and EndInit.
                            // The icon comes from an application resource pack URI and is shown at
                            // height 15.
                            var bitmapImage = new BitmapImage();
                            bitmapImage.BeginInit();
                            bitmapImage.UriSource = new Uri("pack://application:,,,/Images/Podium/podium-logo-dark-large.png", UriKind.RelativeOrAbsolute);
                            bitmapImage.EndInit();
                            var podiumImage = new Image { Source = bitmapImage, Height = 15 };
                            podiumReview.Icon = podiumImage;

                            var contractListItem = (ESTServices._ContractListItem)listCustomers.SelectedItem;
                            // The full contract is fetched by facility and unit name because the
                            // list item holds only summary fields; a null result leaves the menu
                            // unchanged.
                            var contract = App.estClient.GetContractByLocationAndUnitName(CurrentFacility.LocationId, contractListItem.UnitName, App.RegistrationAuthorization);

                            if (contract != null)
                            {
                                // The contract goes into Tag for the command handler. The binding
                                // is added on the item itself so the command routes to the
                                // review-sending handler from this item.
                                podiumReview.Tag = contract;
                                podiumReview.Command = SendPodiumReviewCommand;
                                podiumReview.CommandParameter = "84B05980-09F6-49C1-86DF-36D29EF2C1AC";
                                podiumReview.CommandBindings.Add(new CommandBinding(SendPodiumReviewCommand, SendPodiumReview));
                                // The item is enabled only when the customer has a text address; a
                                // contract whose entity TextAddress is empty shows the item greyed
                                // out.
                                podiumReview.IsEnabled = !string.IsNullOrEmpty(contract.Entity.TextAddress);
                                // The item is appended last, which is why both branches inspect
                                // Items[Count - 1].
                                listCustomers.ContextMenu.Items.Add(podiumReview);
                            }
                        }
                }
                else
                {
                    // Update context menu item "Send Podium Review" (check if there's a text number on the phone
                    if (listCustomers.ContextMenu.Items[listCustomers.ContextMenu.Items.Count - 1].GetType() == typeof(MenuItem) &&
                        ((MenuItem)listCustomers.ContextMenu.Items[listCustomers.ContextMenu.Items.Count - 1]).Header.ToString() == "Send Podium Review")
                    {
                        // The item already exists, so only its enabled state is recomputed, from a
                        // freshly fetched contract for the current selection.
                        var contractListItem = (ESTServices._ContractListItem)listCustomers.SelectedItem;
                        var contract = App.estClient.GetContractByLocationAndUnitName(CurrentFacility.LocationId, contractListItem.UnitName, App.RegistrationAuthorization);
                        ((MenuItem)listCustomers.ContextMenu.Items[listCustomers.ContextMenu.Items.Count - 1]).IsEnabled = !string.IsNullOrEmpty(contract.Entity.TextAddress);
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void listCustomers_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Uses the same hit test as the customer list before opening the selected late contract.
        /// </summary>
        private void listLate_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (listLate.SelectedItem != null)
                {
                    var dependencyObject = (UIElement)e.MouseDevice.DirectlyOver;
                    if (listLate.ItemContainerGenerator.ContainerFromIndex(listLate.SelectedIndex) is ListBoxItem listBoxItem && dependencyObject.IsDescendantOf(listBoxItem)) EditContract((ESTServices._ContractListItem)listLate.SelectedItem);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void listReservations_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // There is no hit test here: any double-click while an item is selected starts a
                // move-in from that reservation's contract.
                if (listReservations.SelectedItem != null) MoveInFromReservation(((ESTServices._ContractListItem)listReservations.SelectedItem).ContractId);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Acts on the selected to-do item by category. Auction and overlock items open their
        /// matching contracts, dirty items can be marked clean, follow-ups can be marked complete,
        /// and reminders do nothing.
        /// </summary>
        private void listToDo_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // The double-click must land inside the selected item's container before anything
                // runs.
                if (listToDo.SelectedItem != null && ((UIElement)e.MouseDevice.DirectlyOver).IsDescendantOf((ListBoxItem)listToDo.ItemContainerGenerator.ContainerFromIndex(listToDo.SelectedIndex)))
                {
                    var td = (ESTServices._ToDoListItem)listToDo.SelectedItem;
                    switch (td.Category)
                    {
                        case ESTServices.EnumToDoCategory.Auction:
                        case ESTServices.EnumToDoCategory.ChangeOverlock:
                            // Every contract whose Identifier equals the to-do item's is opened,
                            // so duplicate identifiers open several windows.
                            foreach (var c in contracts.Where(x => x.Identifier == td.Identifier)) EditContract(c);
                            break;
                        case ESTServices.EnumToDoCategory.Dirty:
                            // No is passed as the default result, and only an explicit Yes changes
                            // any unit.
                            if (App.MessageBoxShow("Is this unit clean?", FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                            {
                                // The unit name is the part of Title before the first " - "; a
                                // Title of "A012 - Needs cleaning" selects units whose NamePadded
                                // is "A012". A Title without " - " makes IndexOf return -1, so
                                // Substring throws and the catch logs it.
                                foreach (var s in spaces.Where(x => x.NamePadded == td.Title.Substring(0, td.Title.IndexOf(" - "))))
                                    if (s.Condition == ESTServices.EnumUnitConditions.Dirty)
                                    {
                                        s.Condition = ESTServices.EnumUnitConditions.Ready;
                                        ESTServices.Response response = App.estClient.UpdateUnitCondition(s.UnitId, ESTServices.EnumUnitConditions.Ready, App.RegistrationAuthorization);
                                        // The first failed update shows its first error
                                        // description and stops the loop, leaving later matching
                                        // units untouched.
                                        if (!response.Success)
                                        {
                                            App.MessageBoxShow(response.ErrorDescription[0]);
                                            break;
                                        }
                                    }

                                // The quick lists are refreshed only while their background worker
                                // is idle.
                                if (!_workerQuick.IsBusy) UpdateQuickListData();
                            }
                            break;
                        case ESTServices.EnumToDoCategory.FollowUp:
                            if (App.MessageBoxShow("Mark this item as complete?", FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                            {
                                // Completion is sent for the item's Identifier, and the quick
                                // lists reload at once without checking the worker.
                                App.estClient.FollowUpCompleted(td.Identifier, App.RegistrationAuthorization);
                                UpdateQuickListData();
                            }

                            break;
                        case ESTServices.EnumToDoCategory.Reminder:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Opens the selected waiting-list contact in a contacts window. Outcome, source, category
        /// and reason lists are loaded from the service for the saved current facility.
        /// </summary>
        private void listWaiting_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            try
            {
                if (listWaiting.SelectedItem != null)
                {
                    var dependencyObject = (UIElement)e.MouseDevice.DirectlyOver;
                    if (listWaiting.ItemContainerGenerator.ContainerFromIndex(listWaiting.SelectedIndex) is ListBoxItem listBoxItem && dependencyObject.IsDescendantOf(listBoxItem))
                    {
                        // Each list is a separate service call made before the window shows,
                        // filtered by Settings.Default.CurrentFacility rather than by
                        // CurrentFacility.
                        ContactsWindow contactsWindow = new ContactsWindow
                        {
                            Contact = (ESTServices._Contact)listWaiting.SelectedItem, Outcomes = App.estClient.GetContactOutcomes(true, false, App.RegistrationAuthorization), Sources = App.estClient.GetContractSourceListFor(new Guid[] { Settings.Default.CurrentFacility }, ESTServices.EnumMarketType.Source, App.RegistrationAuthorization), Categories = App.estClient.GetContractSourceListFor(new Guid[] { Settings.Default.CurrentFacility }, ESTServices.EnumMarketType.Category, App.RegistrationAuthorization), Reasons = App.estClient.GetContractSourceListFor(new Guid[] { Settings.Default.CurrentFacility }, ESTServices.EnumMarketType.Reason, App.RegistrationAuthorization), UnitTypes = UnitTypes, Sizes = sizes, Owner = this
                        };
                        var contactsWindow1 = contactsWindow;
                        // A follow-up date of today or earlier sets GetNewComment. A contact due
                        // yesterday opens asking for a new comment; one due tomorrow does not.
                        if (contactsWindow1.Contact.FollowUp <= DateTime.Today)
                            contactsWindow1.GetNewComment = true;
                        contactsWindow1.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void listWaiting_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Makes sure the facility's map file exists in App.sFolderPathMaps, named as the
        /// LocationId plus ".map5". It then shows the map on the map tab, or removes that tab when
        /// no file is present.
        /// </summary>
        private void LoadFacilityMap(Guid LocationId, DateTime dtLastMapUpdate)
        {
            try
            {
                if (File.Exists(App.sFolderPathMaps + LocationId.ToString() + ".map5"))
                    File.Delete(App.sFolderPathMaps + LocationId.ToString() + ".map5");

                if (!File.Exists(App.sFolderPathMaps + LocationId.ToString() + ".map5"))
                {
                    // The id returned by DownloadMap replaces LocationId, so the checks below
                    // build the file path from the returned id.
                    LocationId = DownloadMap(LocationId);
                }
                else
                {
                    var _mapupdateDate = File.GetLastWriteTime(App.sFolderPathMaps + LocationId.ToString() + ".map5");
                    // In this branch the file is replaced when the given last map update is newer
                    // than the local file's write time.
                    if (dtLastMapUpdate > _mapupdateDate)
                    {
                        File.Delete(App.sFolderPathMaps + LocationId.ToString() + ".map5");
                        DownloadMap(LocationId);
                    }
                }

                if (File.Exists(App.sFolderPathMaps + LocationId.ToString() + ".map5"))
                {
                    // The map tab is reinserted at index 0 only if it is missing, so it is never
                    // inserted twice.
                    if (tabMain.Items.IndexOf(tabitemMap) == -1) tabMain.Items.Insert(0, tabitemMap);
                    // Mode is set to None both before and after DisplayMap, leaving the map in no
                    // interaction mode once loaded.
                    velsatroMap.Mode = MapMode.None;
                    velsatroMap.DisplayMap(App.sFolderPathMaps + LocationId.ToString() + ".map5");
                    velsatroMap.Mode = MapMode.None;
                    // A saved zoom of zero or less keeps the map's own zoom.
                    if (Settings.Default.LastMapZoom > 0) velsatroMap.Zoom = Settings.Default.LastMapZoom;
                }
                else
                {
                    if (tabMain.Items.IndexOf(tabitemMap) >= 0) tabMain.Items.Remove(tabitemMap);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Logs out the current employee before starting a new login, so the previous session ends
        /// first.
        /// </summary>
        private void LogIn(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                LogoutCurrentEmployee();
                LogInEmpoloyee();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Makes emp the current employee and rebuilds the state that depends on it: the user name
        /// binding, service authorization, restored settings, refresh timer, work-order tab access
        /// and the facility list.
        /// </summary>
        private void LoginEmployee(ESTServices._Employee emp)
        {
            try
            {
                Focus();
                App.WaitCursorChange();
                App.CurrentEmployee = emp;
                textUser.GetBindingExpression(TextBlock.TextProperty).UpdateTarget();
                // Service calls made after this point carry the new employee's id through the
                // shared RegistrationAuthorization.
                App.RegistrationAuthorization.EmployeeId = App.CurrentEmployee.EmployeeId;
                RestoreSettings();
                StartRefreshTimer();

                tabitemWorkOrders.IsEnabled = App.IsUserAllowedAccess(new Guid("598A32A0-DA2A-4AA5-BECC-507851E32E87"));

                comboCurrentFacility.ItemsSource = emp.Locations;
                // GetDefaultView returns null for a null ItemsSource, hence the check. The
                // Description sort also applies to the combo's Items, so index 0 below is the
                // first facility alphabetically.
                var collectionView = (ListCollectionView)CollectionViewSource.GetDefaultView(comboCurrentFacility.ItemsSource);
                if (collectionView != null)
                {
                    collectionView.SortDescriptions.Clear();
                    collectionView.SortDescriptions.Add(new SortDescription("Description", ListSortDirection.Ascending));
                }
                if (emp.Locations != null)
                {
                    // Prefers the facility saved in settings. Failing that, it selects the first
                    // sorted facility, or nothing when the employee has no facilities.
                    foreach (var ef in emp.Locations)
                        if (ef.Identifier == Settings.Default.CurrentFacility)
                        {
                            comboCurrentFacility.SelectedItem = ef;
                            break;
                        }

                    if (comboCurrentFacility.SelectedItem == null)
                    {
                        if (comboCurrentFacility.Items.Count > 0)
                            comboCurrentFacility.SelectedIndex = 0;
                        else
                            comboCurrentFacility.SelectedIndex = -1;
                    }

                    App.WaitCursorChange(true);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void menuHelp_SubmenuOpened(object sender, RoutedEventArgs e)
        {
            try
            {
                // SubmenuOpened bubbles up from nested submenus, so the help menu is rebuilt only
                // when the event comes from menuHelp itself.
                if (e.Source == menuHelp)
                {
                    Console.WriteLine("opening menu");
                    CreateDynamicHelpMenu(sender);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Opens the user manual document with the system's default handler.
        /// </summary>
        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Process.Start("https://docs.example/manuals/Storage%20Commander%20V5%20Manual.pdf");
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The exact type comparison lets only items whose runtime type is exactly
        /// _ContractListItem open; derived types are ignored.
        /// </summary>
        private void MenuItem_LastList_Click_Details(object sender, RoutedEventArgs e)
        {
            try
            {
                if (listLate.SelectedItem != null)
                    if (listLate.SelectedItem.GetType() == typeof(ESTServices._ContractListItem))
                        EditContract((ESTServices._ContractListItem)listLate.SelectedItem);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void MenuItem_listSchedMoveOut_Click_Details(object sender, RoutedEventArgs e)
        {
            try
            {
                if (listSchedMoveOut.SelectedItem != null)
                    if (listSchedMoveOut.SelectedItem.GetType() == typeof(ESTServices._ContractListItem))
                        EditContract((ESTServices._ContractListItem)listSchedMoveOut.SelectedItem);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Stores the chosen file name in settings and saves them only when the dialog returns true
        /// and a file was chosen. A cancel or a null name keeps the old value.
        /// </summary>
        private void menuitemDefaults_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var prefs = new FacilityDefaultsWindow
                {
                    Owner = this, Location = CurrentFacility
                };
                if (prefs.ShowDialog().GetValueOrDefault() && prefs.SelectedFileName != null)
                {
                    Settings.Default.Preferences = prefs.SelectedFileName;
                    Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// English and Spanish use a 60-unit toolbar. French Canadian uses 80, and unchecking it
        /// restores 60.
        /// </summary>
        private void menuItemEnglish_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                toolbarMain.Height = 60;
                App.ChangeCulture(CultureInfo.GetCultureInfo("en"));
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void MenuItemLangFrenchCA_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                // After switching to French Canadian, the application's main window is maximized
                // and the toolbar is made taller.
                App.ChangeCulture(CultureInfo.GetCultureInfo("fr-CA"));
                ((MainWindow)Application.Current.MainWindow).WindowState = WindowState.Maximized;
                toolbarMain.Height = 80;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void MenuItemLangFrenchCA_Unchecked(object sender, RoutedEventArgs e)
        {
            try
            {
                toolbarMain.Height = 60;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Follows the same flow as the defaults dialog but with the Preferences window, and both
        /// write to Settings.Default.Preferences.
        /// </summary>
        private void menuitemPreferences_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var prefs = new Preferences
                {
                    Owner = this, Location = CurrentFacility
                };
                if (prefs.ShowDialog().GetValueOrDefault() && prefs.SelectedFileName != null)
                {
                    Settings.Default.Preferences = prefs.SelectedFileName;
                    Settings.Default.Save();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void menuItemSpanish_Checked(object sender, RoutedEventArgs e)
        {
            try
            {
                toolbarMain.Height = 60;
                App.ChangeCulture(CultureInfo.GetCultureInfo("es"));
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Merchandise(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                MerchandiseWindow w = new MerchandiseWindow
                {
                    Owner = this, Location = CurrentFacility
                };
                // Products are loaded into the cart control before the window is shown.
                w.merchandiseControl.LoadShoppingCartItems(products);
                w.Show();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void MerchandiseTransactions(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // The nested initializer sets Location on the window's existing transCtrl instance
                // rather than assigning a new control.
                new MerchandiseOnlyTransWindow
                    {
                        transCtrl =
                        {
                            Location = CurrentFacility
                        },
                        Owner = this
                    }
                    .Show();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void mi_CleanClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // The menu item's Tag must hold a _Contract; otherwise the as-cast yields null,
                // the dereference throws, and the catch logs it.
                ESTServices._Contract c = ((MenuItem)sender).Tag as ESTServices._Contract;
                // The unit is marked Ready locally and on the server, then the facility units
                // reload.
                c.Unit.Condition = ESTServices.EnumUnitConditions.Ready;
                App.estClient.UpdateUnitCondition(c.Unit.UnitId, ESTServices.EnumUnitConditions.Ready, App.RegistrationAuthorization);
                LoadFacilityUnits(false);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void mi_Click_MapUnitDetails(object sender, RoutedEventArgs e)
        {
            try
            {
                EditContract((ESTServices._Contract)((MenuItem)sender).Tag);
                // Marks the click handled so it does not bubble up to parent menu items.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Mi_ClickCancelReservation(object sender, RoutedEventArgs e)
        {
            try
            {
                ESTServices._Contract c = ((MenuItem)sender).Tag as ESTServices._Contract;
                // An empty ContractId means a reserved unit with no contract. The unit is set
                // Available directly, the case is logged and the units reload; otherwise the
                // normal cancellation runs for the contract.
                if (c.ContractId == Guid.Empty)
                {
                    c.Unit.Status = ESTServices.EnumUnitStatus.Available;
                    App.estClient.UpdateUnit(c.Unit, App.RegistrationAuthorization);
                    App.LogError("Reserved unit without a contract: " + c.Unit.Name, true);
                    LoadFacilityUnits(false);
                }
                else
                {
                    CancelReservation(c.ContractId);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Mi_ClickMoveInReservation(object sender, RoutedEventArgs e)
        {
            try
            {
                ESTServices._Contract c = ((MenuItem)sender).Tag as ESTServices._Contract;
                // Starts a move-in from the tagged contract, as a double-click on the reservation
                // list does.
                MoveInFromReservation(c.ContractId);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
    }
}
