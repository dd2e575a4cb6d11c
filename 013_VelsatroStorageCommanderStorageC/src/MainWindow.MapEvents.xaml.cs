/*
 * Handles what happens when the user hovers over, double-clicks or right-clicks a unit on the
 * facility map, plus several window commands. Each map handler looks up the contract for the
 * clicked unit name at Settings.Default.CurrentFacility through App.estClient and branches on the
 * unit's status. Hovering fills the contract info panel and image carousel. Double-clicking opens
 * move-in, payment or reservation move-in. Right-clicking builds a context menu whose items carry
 * the contract or unit in Tag and a GUID string as CommandParameter. The other methods run end of
 * day or shutdown (both deferring to an open end-of-day status window), rebuild the
 * available-units-by-size list, open the notices window, find or create dynamic Help submenus and
 * request a single sign-on link. Each method with a body catches exceptions and hands them to
 * App.LogError instead of letting them reach WPF; GetDynamicSubMenu then returns null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using Velsatro.Map.Wpf;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    ///     Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow
    {
        /// <summary>
        /// Opens the editor from a contract list row by fetching the full contract for the row's
        /// ContractId and passing it to the EditContract overload that takes a contract.
        /// </summary>
        private void EditContract(_ContractListItem contractListItem)
        {
            try
            {
                var contract = App.estClient.GetContracts(contractListItem.ContractId,
                    true, false, App.RegistrationAuthorization);
                // Only the first returned contract is edited; when the service returns null,
                // nothing opens and no message is shown.
                if (contract != null)
                    EditContract(contract[0]);
            }
            catch (Exception e)
            {
                App.LogError(e);
            }
        }

        private void velsatroMap_MapSaved(object sender, FilePathRoutedEventArgs e)
        {
        }

        /// <summary>
        /// Double-click runs the main action for the unit's current status, after checking the
        /// user's access for that action with App.IsUserAllowedAccess.
        /// </summary>
        private void velsatroMap_MouseDoubleClicksUnit(object sender, VelsatroUnitEventArgs e)
        {
            try
            {
                var contract = App.estClient.GetContractByLocationAndUnitName(Settings.Default.CurrentFacility,
                    e.UnitName, App.RegistrationAuthorization);
                // A lookup that returns no Unit ignores the double-click.
                if (contract.Unit != null)
                {
                    switch (contract.Unit.Status)
                    {
                        case EnumUnitStatus.Available:
                        {
                            // This is the same GUID the right-click Move-In item sends as its
                            // CommandParameter, so both ways of moving in are gated by one access
                            // check; a refusal returns silently.
                            if (!App.IsUserAllowedAccess(new Guid("88142994-febc-4f3e-a245-36a85579b0b2")))
                                return;
                            MoveInUnit(contract.Unit);
                            break;
                        }
                        case EnumUnitStatus.Rented:
                        {
                            // This is the same GUID the Payment context-menu item carries, keeping
                            // the double-click and menu payment paths under one access check.
                            if (!App.IsUserAllowedAccess(new Guid("4251da0b-f8a2-4fd5-938b-9af86bb42a6f")))
                                return;
                            // A rented unit whose lookup came back with an empty ContractId has no
                            // contract to take payment on, so no window opens.
                            if (contract.ContractId != Guid.Empty)
                            {
                                // The payment window shares this window's products and contracts
                                // lists and the current facility, with the contract preselected.
                                // Owner ties it to the main window, and Show opens it modelessly
                                // so the map stays usable.
                                var paymentWindow = new PaymentWindow {Products = products, Location = CurrentFacility};
                                paymentWindow.merchandiseControl.LoadShoppingCartItems(products);
                                paymentWindow.contractList.Contract = contract;
                                paymentWindow.contractList.SelectedContractId = contract.ContractId;
                                paymentWindow.ContractListItems = contracts;
                                paymentWindow.Owner = this;
                                paymentWindow.Show();
                            }
                            break;
                        }
                        case EnumUnitStatus.Reserved:
                        {
                            // Moving in from a reservation uses the same GUID as a plain move-in.
                            if (!App.IsUserAllowedAccess(new Guid("88142994-febc-4f3e-a245-36a85579b0b2")))
                                return;
                            if (contract.ContractId != Guid.Empty)
                                MoveInFromReservation(contract.ContractId);
                            break;
                        }
                        // Other statuses, Delinquent among them, ignore the double-click.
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

        /// <summary>
        /// Hovering over a unit refreshes the contract info panel and image carousel for that unit,
        /// calling the service on every enter.
        /// </summary>
        private void velsatroMap_MouseEntersUnit(object sender, VelsatroUnitEventArgs e)
        {
            try
            {
                var contract =
                    App.estClient.GetContractByLocationAndUnitName(Settings.Default.CurrentFacility,
                        e.UnitName, App.RegistrationAuthorization);
                if (contract != null)
                    switch (contract.Unit.Status)
                    {
                        // The default case is written first but still only catches statuses not
                        // listed below. For those units it builds a placeholder contract, priced
                        // at the size's StandardMonthlyRate on monthly billing, so the panel shows
                        // what renting the unit would cost. DaysLate is zeroed and the carousel is
                        // cleared because there is no tenant.
                        default:
                        {
                            var c = new _Contract
                            {
                                Unit = contract.Unit,
                                MonthlyRate = contract.Unit.Size.StandardMonthlyRate,
                                BillingPlan = new _BillingPlan {BillingPeriod = EnumBillingPeriodTypes.Monthly}
                            };
                            contractInfo.Contract = c;
                            contractInfo.DaysLate = 0;
                            imageCarousel.ContractImages = null;
                            break;
                        }
                        // Rented and delinquent units show the real contract and load its stored
                        // images into the carousel.
                        case EnumUnitStatus.Rented:
                        case EnumUnitStatus.Delinquent:
                            contractInfo.Contract = contract;
                            imageCarousel.ContractImages = App.estClient.GetBinaryObjectsFor(contract.ContractId,
                                EnumBinaryObjectTypes.Images, true, false, App.RegistrationAuthorization);
                            break;
                    }
                else
                {
                    // A failed lookup clears both the panel and the carousel, so nothing from the
                    // previously hovered unit is left showing.
                    contractInfo.Contract = null;
                    imageCarousel.ContractImages = null;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Right-click builds a new context menu for the unit and opens it at the pointer. Command
        /// items route through CommandBinding_CanUserExecute, which decides whether each item is
        /// enabled.
        /// </summary>
        private void velsatroMap_MouseRightClicksUnit(object sender, VelsatroUnitEventArgs e)
        {
            try
            {
                var contract = App.estClient.GetContractByLocationAndUnitName(Settings.Default.CurrentFacility,
                    e.UnitName, App.RegistrationAuthorization);
                // Units missing on the server, or with an empty UnitId, get a warning and no menu.
                if (contract == null || contract.Unit == null || contract.Unit.UnitId == Guid.Empty)
                {
                    App.MessageBoxShow(
                        "The unit that you selected does not exist or information could not found.  The map may need to be updated to remove this unit.  Please contact technical support for assistance.",
                        "Unit Does Not Exist!",
                        MessageBoxButton.OK,
                        MessageBoxImage.Warning);
                    return;
                }
                var contextMenu = new ContextMenu();
                if (contract != null)
                {
                    MenuItem mi;
                    // Rented units get the full account menu. Every other status is handled by the
                    // switch below.
                    if (contract.Unit.Status == EnumUnitStatus.Rented)
                    {
                        // Details uses a Click handler instead of a command, so no access check is
                        // applied to it.
                        mi = new MenuItem
                        {
                            Header = Cultures.Resources.Universal_Details,
                            Tag = contract
                        };
                        mi.Click += mi_Click_MapUnitDetails;
                        contextMenu.Items.Add(mi);
                        // Placement is set on the menu, not the item, so it applies to the whole
                        // menu once it opens.
                        contextMenu.Placement = PlacementMode.MousePoint;
                        mi = new MenuItem {Header = Cultures.Resources.MainWindowButton_Payment};
                        // Icons are loaded from pack URIs in the application's resources.
                        // UriSource has to be set between BeginInit and EndInit for the
                        // BitmapImage to load it.
                        var src = new BitmapImage();
                        src.BeginInit();
                        src.UriSource = new Uri(@"pack://application:,,,/Resources/ImagePayment.gif",
                            UriKind.RelativeOrAbsolute);
                        src.EndInit();
                        var img = new Image {Source = src, Height = 15};
                        mi.Icon = img;
                        mi.Tag = contract;
                        mi.Command = PaymentCommand;
                        // The GUID string travels with the command to the binding's handlers, and
                        // the same value gates the double-click payment path.
                        mi.CommandParameter = "4251da0b-f8a2-4fd5-938b-9af86bb42a6f";
                        // The binding is added to the item itself, so the routed command raised by
                        // this item is handled there, with the contract available through Tag.
                        mi.CommandBindings.Add(new CommandBinding(PaymentCommand,
                            Payment, CommandBinding_CanUserExecute));
                        contextMenu.Items.Add(mi);
                        mi = new MenuItem {Header = Cultures.Resources.Universal_MoveDashOut};
                        src = new BitmapImage();
                        src.BeginInit();
                        src.UriSource = new Uri(@"pack://application:,,,/Resources/ImageMoveOut.gif",
                            UriKind.RelativeOrAbsolute);
                        src.EndInit();
                        img = new Image {Source = src, Height = 15};
                        mi.Icon = img;
                        mi.Tag = contract;
                        mi.Command = MoveOutCommand;
                        mi.CommandParameter = "645abf98-062e-45cd-879a-3e6fe3491660";
                        mi.CommandBindings.Add(new CommandBinding(MoveOutCommand,
                            MoveOut, CommandBinding_CanUserExecute));
                        contextMenu.Items.Add(mi);
                        mi = new MenuItem {Header = Cultures.Resources.Activities_Adjustment};
                        src = new BitmapImage();
                        src.BeginInit();
                        src.UriSource = new Uri(@"pack://application:,,,/Resources/ImageAdjustments.gif",
                            UriKind.RelativeOrAbsolute);
                        src.EndInit();
                        img = new Image {Source = src, Height = 15};
                        mi.Icon = img;
                        mi.Tag = contract;
                        mi.Command = AdjustmentCommand;
                        mi.CommandParameter = "8fee9751-4c6e-4bf9-bcec-875d6532e2f3";
                        mi.CommandBindings.Add(new CommandBinding(AdjustmentCommand,
                            Adjustment, CommandBinding_CanUserExecute));
                        contextMenu.Items.Add(mi);
                        mi = new MenuItem {Header = Cultures.Resources.MainWindowButton_Transfer};
                        src = new BitmapImage();
                        src.BeginInit();
                        src.UriSource = new Uri(@"pack://application:,,,/Resources/ImageTransfer.gif",
                            UriKind.RelativeOrAbsolute);
                        src.EndInit();
                        img = new Image {Source = src, Height = 15};
                        mi.Icon = img;
                        mi.Tag = contract;
                        mi.Command = TransferCommand;
                        mi.CommandParameter = "fb3cf470-1e05-4dec-a22a-bb26c6cf0827";
                        mi.CommandBindings.Add(new CommandBinding(TransferCommand,
                            Transfer, CommandBinding_CanUserExecute));
                        contextMenu.Items.Add(mi);
                        mi = new MenuItem {Header = Cultures.Resources.Universal_ChargeAnAccount};
                        src = new BitmapImage();
                        src.BeginInit();
                        src.UriSource = new Uri(@"pack://application:,,,/Resources/ImageChargeFee.gif",
                            UriKind.RelativeOrAbsolute);
                        src.EndInit();
                        img = new Image {Source = src, Height = 15};
                        mi.Icon = img;
                        mi.Tag = contract;
                        mi.Command = ChargeAFeeCommand;
                        mi.CommandParameter = "2c9f9249-183c-4e13-91f1-027c407b4759";
                        mi.CommandBindings.Add(new CommandBinding(ChargeAFeeCommand,
                            ChargeAFee, CommandBinding_CanUserExecute));
                        contextMenu.Items.Add(mi);
                        mi = new MenuItem {Header = Cultures.Resources.AddComment_Title};
                        src = new BitmapImage();
                        src.BeginInit();
                        src.UriSource = new Uri(@"pack://application:,,,/Images/Stock Images/CommentHS.png",
                            UriKind.RelativeOrAbsolute);
                        src.EndInit();
                        img = new Image {Source = src, Height = 15};
                        mi.Icon = img;
                        mi.Tag = contract;
                        mi.Command = AddCommentCommand;
                        mi.CommandParameter = "D7120DE6-5EE3-4973-82A6-052F8A145872";
                        // Unlike the items above, the comment and text-message bindings get no
                        // CanExecute handler, so CommandBinding_CanUserExecute is never consulted
                        // for them.
                        mi.CommandBindings.Add(new CommandBinding(AddCommentCommand,
                            AddAComment));
                        contextMenu.Items.Add(mi);
                        mi = new MenuItem {Header = Cultures.Resources.TextWin_Title};
                        src = new BitmapImage();
                        src.BeginInit();
                        src.UriSource = new Uri(@"pack://application:,,,/Images/Stock Images/SendInstantMessage_32x32.png",
                            UriKind.RelativeOrAbsolute);
                        src.EndInit();
                        img = new Image {Source = src, Height = 15};
                        mi.Icon = img;
                        mi.Tag = contract;
                        mi.Command = SendTextMessageCommand;
                        mi.CommandParameter = "7E49EEDC-2139-4B08-B800-AC08FF48EFF3";
                        mi.CommandBindings.Add(new CommandBinding(SendTextMessageCommand,
                            SendTextMessage));
                        // Texting is disabled when the tenant entity has no text address. An empty
                        // string counts as missing.
                        mi.IsEnabled = !string.IsNullOrEmpty(contract.Entity.TextAddress);
                        contextMenu.Items.Add(mi);
                        // The review item appears only when the facility's text-message provider
                        // matches the one this item targets, and it shares the text-address rule
                        // above.
                        if (CurrentFacility.TextMessageProvider == EnumTextMessageProviders.Podium)
                        {
                            mi = new MenuItem {Header = "Send Podium Review"};
                            src = new BitmapImage();
                            src.BeginInit();
                            src.UriSource = new Uri(@"pack://application:,,,/Images/Podium/podium-logo-dark-large.png",
                                UriKind.RelativeOrAbsolute);
                            src.EndInit();
                            img = new Image {Source = src, Height = 15};
                            mi.Icon = img;
                            mi.Tag = contract;
                            mi.Command = SendPodiumReviewCommand;
                            mi.CommandParameter = "84B05980-09F6-49C1-86DF-36D29EF2C1AC";
                            mi.CommandBindings.Add(new CommandBinding(SendPodiumReviewCommand,
                                SendPodiumReview));
                            mi.IsEnabled = !string.IsNullOrEmpty(contract.Entity.TextAddress);
                            contextMenu.Items.Add(mi);
                        }
                    }
                    else
                    {
                        // Statuses other than Rented, Available and Reserved add no items, so no
                        // menu opens for them.
                        switch (contract.Unit.Status)
                        {
                            case EnumUnitStatus.Available:
                            {
                                // For an available unit, Tag holds the _Unit rather than the
                                // contract, because MoveIn and Reservation start from a vacant
                                // unit.
                                mi = new MenuItem
                                {
                                    Header = Cultures.Resources.Universal_MoveDashIn,
                                    Tag = contract.Unit,
                                    Command = MoveInCommand,
                                    CommandParameter = "88142994-febc-4f3e-a245-36a85579b0b2"
                                };
                                mi.CommandBindings.Add(new CommandBinding(MoveInCommand,
                                    MoveIn, CommandBinding_CanUserExecute));
                                contextMenu.Items.Add(mi);
                                mi = new MenuItem
                                {
                                    Header = Cultures.Resources.MainWindow_NewInquiry_ReserveUnit,
                                    Tag = contract.Unit,
                                    Command = ReservationCommand,
                                    CommandParameter = "15938e30-242c-41b4-82d0-c35af6a62d44"
                                };
                                mi.CommandBindings.Add(new CommandBinding(ReservationCommand,
                                    Reservation, CommandBinding_CanUserExecute));
                                contextMenu.Items.Add(mi);

                                // Mark As Clean is offered only for available units whose
                                // condition is Dirty, and it works through a Click handler without
                                // an access check.
                                if (contract.Unit.Condition == EnumUnitConditions.Dirty)
                                {
                                    mi = new MenuItem {Header = "Mark As Clean", Tag = contract};
                                    mi.Click += mi_CleanClick;
                                    contextMenu.Items.Add(mi);
                                }

                                break;
                            }
                            case EnumUnitStatus.Reserved:
                            {
                                // The header is the two resource strings joined with a space. Both
                                // reservation items use Click handlers and carry the whole
                                // contract.
                                mi = new MenuItem
                                {
                                    Header =
                                        Cultures.Resources.Universal_MoveDashIn + " " +
                                        Cultures.Resources.MainWindowButton_Reservation,
                                    Tag = contract
                                };
                                mi.Click += Mi_ClickMoveInReservation;
                                contextMenu.Items.Add(mi);
                                mi = new MenuItem
                                {
                                    Header =
                                        Cultures.Resources.Universal_Cancel + " " +
                                        Cultures.Resources.MainWindowButton_Reservation,
                                    Tag = contract
                                };
                                mi.Click += Mi_ClickCancelReservation;
                                contextMenu.Items.Add(mi);
                                break;
                            }
                        }
                    }
                }

                // The menu is attached to the map and opened programmatically only when it has
                // items. Closed is subscribed on this new menu instance, which is rebuilt on each
                // right-click.
                if (contextMenu.HasItems)
                {
                    velsatroMap.ContextMenu = contextMenu;
                    velsatroMap.ContextMenu.IsOpen = true;
                    velsatroMap.ContextMenu.Closed += ContextMenu_Closed;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        // ReSharper disable once UnusedParameter.Local
        private void EndOfDay(object sender, ExecutedRoutedEventArgs e)
        {
            // End of day starts only when no window named windowEndOfDayStatus is open. An open
            // one is restored and focused instead, so a second run cannot begin while one is in
            // progress.
            try
            {
                // allow a window to execute while changing day
                var bFoundWindow = false;
                foreach (Window w in Application.Current.Windows)
                {
                    // acquire our window by it's Name
                    if (w.Name != "windowEndOfDayStatus") continue;
                    bFoundWindow = true;
                    // set it to normal state
                    w.WindowState = WindowState.Normal;
                    // set the focus on that window
                    w.Focus();
                }
                if (!bFoundWindow)
                    ProcessEndOfDay();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        // ReSharper disable once UnusedParameter.Local
        private void Exit(object sender, ExecutedRoutedEventArgs e)
        {
            // Exit is refused while the end-of-day status window is open. It brings that window
            // forward and returns before App.StartShutdown.
            try
            {
                // allow a window to execute while changing day
                foreach (Window w in Application.Current.Windows)
                {
                    // acquire our window by it's Name
                    if (w.Name != "windowEndOfDayStatus") continue;
                    // set it to normal state
                    w.WindowState = WindowState.Normal;
                    // set the focus on that window
                    w.Focus();
                    // and bail out
                    return;
                }
                App.StartShutdown();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Requests a directions map between the current contact's address and the chosen facility,
        /// labelled with the facility's business name, and opens the returned link with the
        /// system's default handler.
        /// </summary>
        private void FacilityDirectionClick(object sender, FacilityDirectionsEventArgs e)
        {
            try
            {
                var m = App.estClient.GetGoogleMap(
                    new[] {contactCtrl.Contact.Contact, e.Location.LocationInfo},
                    e.Location.LocationInfo.BusinessName,
                    MappingFunctionType.Directions,
                    true, 0,
                    App.RegistrationAuthorization);
                // A null result or a missing MapLink opens nothing.
                if (m?.MapLink != null)
                    Process.Start(m.MapLink);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Rebuilds the available-units-by-size list whenever the set of selected facilities
        /// changes.
        /// </summary>
        private void FacilityListUpdated(object sender, RoutedEventArgs e)
        {
            try
            {
                // With no facilities, the units, sizes and selected unit are all cleared, so no
                // stale units from an earlier selection remain.
                if (facilityLocationCtrl.Facilities == null ||
                    facilityLocationCtrl.Facilities.Length == 0)
                {
                    unitsbysizeCtrl.Units = null;
                    unitsbysizeCtrl.Sizes = null;
                    unitsbysizeCtrl.SelectedUnit = null;
                }
                else
                {
                    // Every service call below takes the same array of location IDs from the
                    // selected facilities.
                    var locations = new List<Guid>();
                    foreach (var lp in facilityLocationCtrl.Facilities)
                        locations.Add(lp.Location.LocationId);
                    var unitsteam =
                        App.estClient.GetUnitsByStatus(
                            locations.ToArray(),
                            EnumUnitStatus.Available, true, false, App.RegistrationAuthorization);
                    var sizes =
                        App.estClient.GetSizes(
                            locations.ToArray(),
                            Guid.Empty,
                            true,
                            App.RegistrationAuthorization);
                    // Unit features are assigned before the null check below, so they update even
                    // when units or sizes fail to load.
                    unitsbysizeCtrl.UnitFeatures =
                        App.estClient.GetUnitFeaturesInUseAt(
                            locations.ToArray(),
                            App.RegistrationAuthorization);
                    // If either units or sizes come back null, Units and Sizes keep their previous
                    // values.
                    if (unitsteam != null && sizes != null)
                    {
                        var sizesList = new List<_Size>();
                        // Joins each available unit to its size and its facility, then orders by
                        // area X*Y. For example, a 5x10 unit (area 50) sorts before a 10x10 (area
                        // 100). Units whose size or location is not in the lists drop out of the
                        // join.
                        var unitsize = (from u in unitsteam
                            join s in sizes
                                on u.SizeId equals s.SizeId
                            join lp in facilityLocationCtrl.Facilities
                                on u.LocationId equals lp.Location.LocationId
                            where u.Status == EnumUnitStatus.Available
                            orderby s.X*s.Y
                            select new UnitSize(s, u, lp.Location)).ToList();
                        // Each UnitSize's Space gets its joined size attached. Sizes are
                        // deduplicated by trimmed Description, keeping the first in area order, so
                        // "10x10" and "10x10 " become one entry.
                        foreach (var us in unitsize)
                        {
                            us.Space.Size = us.Size;
                            if (!sizesList.Exists(size => size.Description
                                    .Trim() == us.Size.Description
                                    .Trim()))
                                sizesList.Add(us.Size);
                        }

                        unitsbysizeCtrl.Units = unitsize.ToArray();
                        unitsbysizeCtrl.Sizes = sizesList.ToArray();
                        // Grouping is applied to the list's default view: first by size
                        // description, then by facility business name within each size. If the
                        // view is not a ListCollectionView, the cast yields null and the list
                        // stays ungrouped.
                        var unitView = CollectionViewSource.GetDefaultView(unitsbysizeCtrl.listUnits.ItemsSource) as ListCollectionView;
                        if (unitView != null)
                        {
                            unitView.GroupDescriptions.Clear();
                            unitView.GroupDescriptions.Add(new PropertyGroupDescription("Size.Description"));
                            unitView.GroupDescriptions.Add(new PropertyGroupDescription("Location.LocationInfo.BusinessName"));
                        };
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Opens the notices window for the current facility, wrapping every loaded contract as a
        /// MyContracts item with the flag false.
        /// </summary>
        private void GenerateNotices(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                var frm = new GenerateNoticesWindow
                    {
                        Owner = this,
                        Location = CurrentFacility
                    };
                // When contracts is null, ContractItems is left unset and the window opens without
                // contract items.
                if (contracts != null)
                {
                    var cli = new List<MyContracts>();
                    foreach (var c in contracts)
                        cli.Add(new MyContracts(c, false));
                    frm.ContractItems = cli.ToArray();
                }
                // Show is modeless, so the main window stays usable while notices are prepared.
                frm.Show();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Returns the Help submenu for a category, creating it on first use so repeated calls
        /// reuse one submenu. Only exact MenuItem types whose Name starts with helpDynamic_ and
        /// whose Header text equals the category match; separators and other items are skipped.
        /// </summary>
        private MenuItem GetDynamicSubMenu(string sMenuCategory)
        {
            try
            {
                MenuItem gm;
                if (menuHelp.Items?.Count > 0)
                    foreach (Control mi in menuHelp.Items)
                        if (mi.GetType() == typeof(MenuItem))
                        {
                            // The length check guards Substring(0, 12), which would throw for
                            // names shorter than twelve characters.
                            var m = mi as MenuItem;
                            // ReSharper disable once PossibleNullReferenceException
                            if (m.Name.Length > 11)
                                if (m.Name.Substring(0, 12) == "helpDynamic_")
                                    if (m.Header.ToString() == sMenuCategory)
                                        return m;
                        }

                // The Name is built from the prefix plus the category with spaces removed, because
                // a WPF element Name must be a valid identifier. For example, "User Guides" gives
                // helpDynamic_UserGuides, while the Header keeps the original text.
                gm = new MenuItem {Header = sMenuCategory, Name = "helpDynamic_" + sMenuCategory.Replace(" ", "")};
                menuHelp.Items.Add(gm);
                return gm;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                return null;
            }
        }

        // ReSharper disable once UnusedParameter.Local
        private void GetScPaySsoLink(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Fetching the sign-on link is left to GetSingleSignOnLink; any exception it
                // throws is logged here.
                GetSingleSignOnLink();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
    }
}
