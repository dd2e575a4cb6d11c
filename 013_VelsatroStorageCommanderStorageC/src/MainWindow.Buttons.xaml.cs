/*
 * Event handlers for the main window's buttons: opening move-in and reservation windows for a
 * selected unit, starting and saving a phone contact, printing the current tab or a quick-list
 * report, and refreshing facility data. Unit-based windows are filled from lists this screen
 * already holds when the unit belongs to the current facility, and from fresh service calls for
 * any other site. Each handler catches its own exceptions and passes them to App.LogError, so a
 * failure never escapes to the dispatcher. Contact saving reads the contact control's state,
 * writes it through App.estClient, then clears the form and refreshes the quick lists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Application = System.Windows.Forms.Application;
using MessageBox = System.Windows.Forms.MessageBox;
using Point = System.Windows.Point;
using Timer = System.Timers.Timer;

namespace Velsatro.StorageCommander.StorageCommanderV5 {
    public partial class MainWindow {
        /// <summary>
        /// Opens a non-modal move-in window for the unit picked in the units-by-size control.
        /// Without a selection, the user gets a prompt and nothing opens.
        /// </summary>
        private void buttonMove_Click(object sender, RoutedEventArgs e) {
            try {
                if (unitsbysizeCtrl.SelectedUnit == null) {
                    App.MessageBoxShow("Please select a unit.");
                    return;
                }

                MoveInWindow winMoveIn = new MoveInWindow();
                // Units at the current facility reuse the billing plans, products, features, sizes
                // and spaces this window already loaded. Units elsewhere need those lists fetched
                // for that unit's location.
                if (unitsbysizeCtrl.SelectedUnit.Location.LocationId == Properties.Settings.Default.CurrentFacility) {
                    winMoveIn.BillPlans = billingPlans;
                    winMoveIn.Products = products;
                    winMoveIn.merchCtrl.LoadShoppingCartItems(products);
                    winMoveIn.unitSelector.UnitFeatures = _unitFeatures;
                    winMoveIn.unitSelector.UnitTypes = UnitTypes;
                    winMoveIn.Location = CurrentFacility;
                    winMoveIn.Sizes = sizes;
                    // A contact being edited in the contact control becomes the move-in customer,
                    // so details taken on a call carry over.
                    if (contactCtrl.Contact != null) {
                        winMoveIn.customerEdit.Entity = contactCtrl.Contact.Contact;
                    }

                    winMoveIn.Units = spaces;
                } else {
                    try {
                        App.WaitCursorChange();
                        // Only units with Available status at the selected unit's location are
                        // requested.
                        winMoveIn.Units = App.estClient.GetUnitsByStatus(new[] {unitsbysizeCtrl.SelectedUnit.Location.LocationId},
                            EnumUnitStatus.Available, true, false, App.RegistrationAuthorization);
                        // The other site's sizes stay local; this screen's sizes field keeps the
                        // current site's list.
                        _Size[] availableSizes = App.estClient.GetSizes(new[] {unitsbysizeCtrl.SelectedUnit.Location.LocationId}, Guid.Empty,
                            true, App.RegistrationAuthorization);
                        // Inner join of units to sizes on SizeId, so a unit whose SizeId matches
                        // no returned size is dropped. For example, 10 units with only 8 matching
                        // a size leave 8 units in the window.
                        var selSizes = from ss in winMoveIn.Units join sz in availableSizes on ss.SizeId equals sz.SizeId select new {ss, sz};
                        List<_Space> spaces = new List<_Space>();
                        foreach (var selSize in selSizes) {
                            // Each kept unit gets its full size object attached before being
                            // collected.
                            selSize.ss.Size = selSize.sz;
                            spaces.Add(selSize.ss);
                        }

                        winMoveIn.Units = spaces.ToArray();

                        // Billing plans and products are fetched for the other location. The
                        // merchandise control is then loaded from those fetched products, not the
                        // current site's.
                        winMoveIn.BillPlans = App.estClient.GetBillingPlans(Guid.Empty,
                            unitsbysizeCtrl.SelectedUnit.Location.LocationId, true, false,
                            App.RegistrationAuthorization);
                        winMoveIn.Location = unitsbysizeCtrl.SelectedUnit.Location;
                        winMoveIn.Products = App.estClient.GetProductsFor(unitsbysizeCtrl.SelectedUnit.Location.LocationId, Guid.Empty, true,
                            false, App.RegistrationAuthorization);
                        winMoveIn.merchCtrl.LoadShoppingCartItems(winMoveIn.Products);

                        if (contactCtrl.Contact != null) {
                            winMoveIn.customerEdit.Entity = contactCtrl.Contact.Contact;
                        }
                    } catch (Exception ex) {
                        App.LogError(ex);
                    } finally {
                        App.WaitCursorChange(true);
                    }
                }

                // Owner ties the move-in window to this window, so it stays above it and is
                // minimized and closed with it.
                winMoveIn.Owner = this;
                // Preselects the same unit in the move-in window's selector. UnitTypes is set here
                // so both branches end with it assigned.
                winMoveIn.unitSelector.SelectedUnit = unitsbysizeCtrl.SelectedUnit.Space;
                winMoveIn.unitSelector.UnitTypes = UnitTypes;
                winMoveIn.Show();
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Starts a move-in from the reservation item stored in the clicked button's Tag. A Tag
        /// holding anything else does nothing.
        /// </summary>
        private void buttonMoveInReservation_Click(object sender, RoutedEventArgs e) {
            try {
                if (((Button) sender).Tag is _ContractListItem item) {
                    MoveInFromReservation(item.ContractId);
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Resets the contact control for a new phone call and moves focus to the first-name box on
        /// its first tab.
        /// </summary>
        private void buttonNewCall_Click(object sender, RoutedEventArgs e) {
            try {
                contactCtrl.tabMain.SelectedIndex = 0;
                contactCtrl.Focus();
                contactCtrl.textFirst.Focus();
                contactCtrl.Contact = new _Contact();
                // Appointment and Beginning share one timestamp. Expires is a month later and
                // FollowUp is midnight tomorrow: a call at 10:30 expires at 10:30 a month on and
                // is followed up at 00:00 the next day.
                contactCtrl.Contact.Appointment = contactCtrl.Contact.Beginning = DateTime.Now;
                contactCtrl.Contact.Expires = DateTime.Now.AddMonths(1);
                contactCtrl.Contact.FollowUp = DateTime.Today.AddDays(1);
                contactCtrl.Contact.Outcome = new _ContactOutcome();
                contactCtrl.Sizes = sizes;
                contactCtrl.UnitTypes = UnitTypes;
                contactCtrl.IsNewContact = true;
                contactCtrl.Contact.Outcome = new _ContactOutcome();
                contactCtrl.vehicleControl.Vehicle = new _VehicleInfo {VehicleId = Guid.NewGuid()};
                // Carries the size and unit type chosen in the units-by-size filters into the new
                // contact, when set.
                if (unitsbysizeCtrl.comboSize.SelectedItem != null) {
                    contactCtrl.Contact.Size = (_Size) unitsbysizeCtrl.comboSize.SelectedItem;
                }

                if (unitsbysizeCtrl.comboType.SelectedItem != null) {
                    contactCtrl.Contact.UnitTypeID = ((_DescriptionListItem) unitsbysizeCtrl.comboType.SelectedItem).Identifier;
                }

                App.WaitCursorChange();
                // Sources, categories and reasons all come from one service call, told apart by
                // the EnumMarketType argument and limited to the current facility.
                contactCtrl.Sources = App.estClient.GetContractSourceListFor(new[] {Properties.Settings.Default.CurrentFacility}, EnumMarketType.Source,
                    App.RegistrationAuthorization);
                contactCtrl.ContactOutcomes = App.estClient.GetContactOutcomes(true, false, App.RegistrationAuthorization);
                contactCtrl.Categories = App.estClient.GetContractSourceListFor(new[] {Properties.Settings.Default.CurrentFacility}, EnumMarketType.Category,
                    App.RegistrationAuthorization);
                contactCtrl.Reasons = App.estClient.GetContractSourceListFor(new[] {Properties.Settings.Default.CurrentFacility}, EnumMarketType.Reason,
                    App.RegistrationAuthorization);
                contactCtrl.UnitFeatures = App.estClient.GetUnitFeaturesFor(Guid.Empty, true, App.RegistrationAuthorization);
                // Gives the customer entity one primary address and one primary phone, so the edit
                // form has a slot for each.
                _Entity customerEntity = new _Entity {Addresses = new _Address[1]};
                customerEntity.Addresses[0] = new _Address {Type = EnumAddressTypes.Primary};
                customerEntity.Phones = new _PhoneNumber[1];
                customerEntity.Phones[0] = new _PhoneNumber {Type = EnumPhoneTypes.Primary};
                contactCtrl.Contact.Contact = customerEntity;
                // The new contact is recorded as an open phone contact at the current facility.
                contactCtrl.Contact.LocationId = Properties.Settings.Default.CurrentFacility;
                contactCtrl.Contact.Type = EnumContactTypes.Phone;
                contactCtrl.Contact.Status = EnumContactStatus.Open;
                facilityLocationCtrl.EnableDirections = true;
                App.WaitCursorChange(true);
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Prints whichever tab is showing. The calendar prints without a size; the other tabs pass
        /// their grid's or map's rendered width and height. Any other tab prints nothing.
        /// </summary>
        private void buttonPrint_Click(object sender, RoutedEventArgs e) {
            try {
                if (tabMain.SelectedItem == tabitemCalendar) {
                    App.PrintControl(calendarMain, "Calendar");
                } else if (tabMain.SelectedItem == tabitemGauges) {
                    // The print title is the ApplicationTitle resource followed by the tab's name.
                    App.PrintControl((Visual) ((TabItem) tabMain.SelectedItem).Content, FindResource("ApplicationTitle") + " - Gauges",
                        gridGauges.ActualWidth, gridGauges.ActualHeight);
                } else if (tabMain.SelectedItem == tabitemCustUnit) {
                    App.PrintControl((Visual) ((TabItem) tabMain.SelectedItem).Content, FindResource("ApplicationTitle") + " - Customer/Unit List",
                        gridLists.ActualWidth, gridLists.ActualHeight);
                } else if (tabMain.SelectedItem == tabitemQuickView) {
                    App.PrintControl((Visual) ((TabItem) tabMain.SelectedItem).Content, FindResource("ApplicationTitle") + " - QuickView",
                        gridQuickView.ActualWidth, gridQuickView.ActualHeight);
                } else if (tabMain.SelectedItem == tabitemMap) {
                    App.PrintControl(velsatroMap, FindResource("ApplicationTitle") + " - Map", velsatroMap.ActualWidth, velsatroMap.ActualHeight);
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Prints the contacts quick-list report, but only when the list has rows. The report is
        /// picked by which sort radio button is checked.
        /// </summary>
        private void buttonPrintContacts_Click(object sender, RoutedEventArgs e) {
            try {
                if (QuickListData == null || QuickListData.Contacts == null || QuickListData.Contacts.Length == 0) {
                    return;
                }

                Guid reportId;
                // IsChecked.Value throws when IsChecked is null; the catch below logs that case.
                if (radioSortCDate.IsChecked.Value) {
                    reportId = new Guid("65CA8B3E-8CC7-43C6-8FF4-D9388FA07248");
                } else if (radioSortCName.IsChecked.Value) {
                    reportId = new Guid("4BA595BD-7127-4374-B4EF-13A9B102F5D8");
                } else {
                    // With neither sort option checked, nothing is printed.
                    return;
                }

                int storageType = 1;
                DateTime report1Start = DateTime.Today;
				// The range covers all of today: midnight to 23:59:59, one second before
				// tomorrow's midnight.
				DateTime report1End = DateTime.Today.AddDays(1).AddSeconds(-1);
                // The quick list's Locations are passed so the report covers the same sites the
                // list shows.
                App.PrintReport(reportId, storageType, report1Start, report1End, false, QuickListData.Locations);
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Prints the past-due quick-list report when it has rows, choosing the report by the
        /// checked sort option. GetValueOrDefault treats an unset radio button as unchecked.
        /// </summary>
        private void buttonPrintPastDue_Click(object sender, RoutedEventArgs e) {
            try {
                if (QuickListData == null || QuickListData.PastDue == null || QuickListData.PastDue.Length == 0) {
                    return;
                }

                Guid reportId;
                if (radioSortPT.IsChecked.GetValueOrDefault()) {
                    reportId = new Guid("E8E33D3C-1319-4947-BF70-016A52E0589E");
                } else if (radioSortUnit.IsChecked.GetValueOrDefault()) {
                    reportId = new Guid("652454AA-45D5-433F-A983-21A608235CFA");
                } else {
                    return;
                }

                int storageType = 1;
                // Start and end are both the moment of the click, unlike the whole-day range used
                // for contacts and to-do items.
                DateTime report1Start = DateTime.Now;
                DateTime report1End = DateTime.Now;
                App.PrintReport(reportId, storageType, report1Start, report1End, false, QuickListData.Locations);
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Prints the reservations quick-list report, sorted by move-in date, name or unit. With
        /// none of the three checked, nothing prints.
        /// </summary>
        private void buttonPrintResv_Click(object sender, RoutedEventArgs e) {
            try {
                if (QuickListData == null || QuickListData.Reservations == null || QuickListData.Reservations.Length == 0) {
                    return;
                }

                Guid reportId;
                if (radioSortResvMIDate.IsChecked.GetValueOrDefault()) {
                    reportId = new Guid("F49BDB88-11F7-42F7-A75A-1429E8806B48");
                } else if (radioSortResvName.IsChecked.GetValueOrDefault()) {
                    reportId = new Guid("F5885B33-B61A-4C53-93A9-690D3B9F6E0F");
                } else if (radioSortResvUnit.IsChecked.GetValueOrDefault()) {
                    reportId = new Guid("EEBE8C2C-939D-4DC9-AC00-FBD975E981C3");
                } else {
                    return;
                }

                int storageType = 1;
                DateTime report1Start = DateTime.Now;
                DateTime report1End = DateTime.Now;
                App.PrintReport(reportId, storageType, report1Start, report1End, false, QuickListData.Locations);
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Prints the scheduled move-outs report when that list has rows, sorted by move-out date
        /// or unit.
        /// </summary>
        private void buttonPrintSMO_Click(object sender, RoutedEventArgs e) {
            try {
                if (QuickListData == null || QuickListData.ScheduledMoveOuts == null || QuickListData.ScheduledMoveOuts.Length == 0) {
                    return;
                }

                Guid reportId;
                if (radioSortMODate.IsChecked.GetValueOrDefault()) {
                    reportId = new Guid("BC63CA39-F48E-48F1-977E-C1F5D9ABCE8F");
                } else if (radioSortMOUnit.IsChecked.GetValueOrDefault()) {
                    reportId = new Guid("05AAD518-112A-48B1-8D0A-4C69EBD3894C");
                } else {
                    return;
                }

                int storageType = 1;
                DateTime report1Start = DateTime.Now;
                DateTime report1End = DateTime.Now;
                App.PrintReport(reportId, storageType, report1Start, report1End, false, QuickListData.Locations);
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Prints the to-do report for today's whole day. It has one layout, so no sort option is
        /// checked.
        /// </summary>
        private void buttonPrintToDo_Click(object sender, RoutedEventArgs e) {
            try {
                if (QuickListData == null || QuickListData.ToDo == null || QuickListData.ToDo.Length == 0) {
                    return;
                }

                Guid reportId = new Guid("685A2F60-AC04-4054-B3C0-FF25E9FD98B1");
                int storageType = 1;
                DateTime report1Start = DateTime.Today;
                DateTime report1End = DateTime.Today.AddDays(1).AddSeconds(-1);
                App.PrintReport(reportId, storageType, report1Start, report1End, false, QuickListData.Locations);
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The refresh timer is stopped so a timed refresh cannot run while the basic data and
        /// units reload. It is restarted afterwards.
        /// </summary>
        private void buttonRefresh_Click(object sender, RoutedEventArgs e) {
            try {
                StopRefreshTimer();
                LoadFacilityBasic(false);
                LoadFacilityUnits(false);
                StartRefreshTimer();
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Cancels the reservation whose list item is in the clicked button's Tag.
        /// </summary>
        private void buttonResCancel_Click(object sender, RoutedEventArgs e) {
            try {
                if (((Button) sender).Tag is _ContractListItem item) {
                    CancelReservation(item.ContractId);
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Opens a reservation window for the selected unit. It mirrors the move-in handler, but
        /// billing plans and products go to the window's reservation billing control.
        /// </summary>
        private void buttonReserver_Click(object sender, RoutedEventArgs e) {
            try {
                if (unitsbysizeCtrl.SelectedUnit == null) {
                    App.MessageBoxShow("Please select a unit.");
                    return;
                }

                ReservationWindow winRes = new ReservationWindow();
                if (unitsbysizeCtrl.SelectedUnit.Location.LocationId == Properties.Settings.Default.CurrentFacility) {
                    winRes.reservationBillingCtrl.BillPlans = billingPlans;
                    winRes.reservationBillingCtrl.Products = products;
                    winRes.merchCtrl.LoadShoppingCartItems(products);
                    winRes.unitSelector.UnitFeatures = _unitFeatures;
                    winRes.unitSelector.UnitTypes = UnitTypes;
                    winRes.Location = CurrentFacility;
                    winRes.Sizes = sizes;
                    if (contactCtrl.Contact != null) {
                        winRes.customerEdit.Entity = contactCtrl.Contact.Contact;
                    }

                    winRes.Units = spaces;
                } else {
                    try {
                        App.WaitCursorChange();
                        // For a unit at another site, only its Available units are loaded, then
                        // joined to that site's sizes.
                        winRes.Units = App.estClient.GetUnitsByStatus(new[] {unitsbysizeCtrl.SelectedUnit.Location.LocationId},
                            EnumUnitStatus.Available, true, false, App.RegistrationAuthorization);
                        // As in the move-in handler, the other site's sizes stay local and the
                        // screen's sizes field is left as it is.
                        _Size[] availableSizes = App.estClient.GetSizes(new[] {unitsbysizeCtrl.SelectedUnit.Location.LocationId}, Guid.Empty,
                            true, App.RegistrationAuthorization);
                        // Units whose SizeId has no matching size are left out of the window's
                        // list.
                        var selSizes = from ss in winRes.Units join sz in availableSizes on ss.SizeId equals sz.SizeId select new {ss, sz};
                        List<_Space> spaces = new List<_Space>();
                        foreach (var selSize in selSizes) {
                            selSize.ss.Size = selSize.sz;
                            spaces.Add(selSize.ss);
                        }

                        winRes.Units = spaces.ToArray();

                        winRes.reservationBillingCtrl.BillPlans = App.estClient.GetBillingPlans(Guid.Empty,
                            unitsbysizeCtrl.SelectedUnit.Location.LocationId, true, false,
                            App.RegistrationAuthorization);
                        winRes.Location = unitsbysizeCtrl.SelectedUnit.Location;
                        winRes.reservationBillingCtrl.Products = App.estClient.GetProductsFor(unitsbysizeCtrl.SelectedUnit.Location.LocationId, Guid.Empty, true,
                            false, App.RegistrationAuthorization);
                        // Merchandise is loaded from the products just fetched for the other
                        // location.
                        winRes.merchCtrl.LoadShoppingCartItems(winRes.reservationBillingCtrl.Products);

                        if (contactCtrl.Contact != null) {
                            winRes.customerEdit.Entity = contactCtrl.Contact.Contact;
                        }
                    } catch (Exception ex) {
                        App.LogError(ex);
                    } finally {
                        App.WaitCursorChange(true);
                    }
                }

                winRes.Owner = this;
                winRes.unitSelector.SelectedUnit = unitsbysizeCtrl.SelectedUnit.Space;
                winRes.unitSelector.UnitTypes = UnitTypes;
                winRes.Show();
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Starts a move-in for the reservation item in the button's Tag, the same as the
        /// move-in-reservation button.
        /// </summary>
        private void buttonResMoveIn_Click(object sender, RoutedEventArgs e) {
            try {
                if (((Button) sender).Tag is _ContractListItem item) {
                    MoveInFromReservation(item.ContractId);
                }
            } catch (Exception ex) {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Validates and saves the contact being edited, saves any new comments linked to it, then
        /// clears the form. Every exit path resets the override cursor set at the start.
        /// </summary>
        private void buttonSaveAsContact_Click(object sender, RoutedEventArgs e) {
            Mouse.OverrideCursor = Cursors.AppStarting;
            try {
                // An outcome is required only when the outcome list was loaded. A missing one
                // switches to the contact tab and opens the outcomes drop-down.
                if (contactCtrl.Contact.OutcomeId == Guid.Empty && contactCtrl.ContactOutcomes != null) {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow("Contact outcome is required.");
                    contactCtrl.tabMain.SelectedItem = contactCtrl.tabitemContact;
                    contactCtrl.comboOutcomes.IsDropDownOpen = true;
                    return;
                }

                // The source check works the same way, and only applies when sources were loaded.
                if (contactCtrl.Contact.SourceId == Guid.Empty && contactCtrl.Sources != null) {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow("The contact source is required.");
                    contactCtrl.tabMain.SelectedItem = contactCtrl.tabitemContact;
                    contactCtrl.comboSource.IsDropDownOpen = true;
                    return;
                }

                List<_UnitFeature> features = new List<_UnitFeature>();
                // Checked features are read from the generated list items. An item with no
                // generated container or content presenter is skipped, so its feature is not
                // saved.
                for (int i = 0; i < contactCtrl.listFeatures.Items.Count; i++) {
                    if (!(contactCtrl.listFeatures.ItemContainerGenerator.ContainerFromIndex(i) is ListBoxItem item)) {
                        continue;
                    }

                    ContentPresenter presenter = App.FindVisualChild<ContentPresenter>(item);
                    if (presenter == null) {
                        continue;
                    }

                    // Looks up the checkbox named checkFeature inside the item's data template to
                    // read its state.
                    CheckBox check = (CheckBox) presenter.ContentTemplate.FindName("checkFeature", presenter);
                    if (check.IsChecked.GetValueOrDefault()) {
                        features.Add((_UnitFeature) item.Content);
                    }
                }

                contactCtrl.Contact.Features = features.ToArray();
                // Vehicle data is touched only when the contact already has a vehicle. The
                // control's vehicle replaces it only if the control reports edits.
                if (contactCtrl.Contact.VehicleInfo != null) {
                    if (contactCtrl.vehicleControl.IsDirty) {
                        contactCtrl.Contact.VehicleInfo = contactCtrl.vehicleControl.Vehicle;
                        contactCtrl.Contact.VehicleId = contactCtrl.vehicleControl.Vehicle.VehicleId;
                    }

                    // An expiration left at DateTime.MinValue is replaced with today at 12:00
                    // local time, for example noon of the day the contact is saved.
                    if (contactCtrl.Contact.VehicleInfo.InsuranceExpiration == DateTime.MinValue) {
                        contactCtrl.Contact.VehicleInfo.InsuranceExpiration = DateTime.SpecifyKind(DateTime.Today.AddHours(12), DateTimeKind.Local);
                    }

                    if (contactCtrl.Contact.VehicleInfo.RegistrationExpiration == DateTime.MinValue) {
                        contactCtrl.Contact.VehicleInfo.RegistrationExpiration = DateTime.SpecifyKind(DateTime.Today.AddHours(12), DateTimeKind.Local);
                    }

                    if (contactCtrl.Contact.VehicleInfo.TrailerLicenseExpiration == DateTime.MinValue) {
                        contactCtrl.Contact.VehicleInfo.TrailerLicenseExpiration = DateTime.SpecifyKind(DateTime.Today.AddHours(12), DateTimeKind.Local);
                    }

                    if (contactCtrl.Contact.VehicleInfo.BoatInsuranceExpiration == DateTime.MinValue) {
                        contactCtrl.Contact.VehicleInfo.BoatInsuranceExpiration = DateTime.SpecifyKind(DateTime.Today.AddHours(12),
                            DateTimeKind.Local);
                    }

                    if (contactCtrl.Contact.VehicleInfo.BoatRegistrationExpiration == DateTime.MinValue) {
                        contactCtrl.Contact.VehicleInfo.BoatRegistrationExpiration = DateTime.SpecifyKind(DateTime.Today.AddHours(12),
                            DateTimeKind.Local);
                    }
                }

                // Sends the contact along with the notes control's CommentAdded flag. On failure,
                // the first error description is shown and the form is kept.
                Response_Contact response = App.estClient.UpdateContact(contactCtrl.Contact, contactCtrl.notesControl.CommentAdded,
                    App.RegistrationAuthorization);
                if (!response.Success) {
                    Mouse.OverrideCursor = null;
                    App.MessageBoxShow(response.ErrorDescription[0]);
                    return;
                }

                // Stores the id returned by the service, so the comments below link to it and a
                // later save refers to the stored contact.
                contactCtrl.Contact.ContactId = response.ContactId;

                if (contactCtrl.notesControl.Comments != null && contactCtrl.notesControl.Comments.Length > 0) {
                    foreach (_Comment comment in contactCtrl.notesControl.Comments) {
                        // Each comment's ContractId is set to the contact's id before the comments
                        // are saved.
                        comment.ContractId = contactCtrl.Contact.ContactId;
                    }

                    Response_Comment commentResponse = App.estClient.UpdateComments(contactCtrl.notesControl.Comments, App.RegistrationAuthorization);
                    // A failed comment save is reported and the form is kept, now holding the
                    // stored contact's id, so Save can be pressed again for the comments.
                    if (!commentResponse.Success) {
                        Mouse.OverrideCursor = null;
                        App.MessageBoxShow(commentResponse.ErrorDescription[0]);
                        return;
                    }
                }

                // On success, the notes, alert text and current contact are cleared so the control
                // is empty for the next call.
                contactCtrl.notesControl.Comments = null;
                contactCtrl.notesControl.textboxNotes.Text = string.Empty;
                contactCtrl.notesControl.textboxAlert.Text = string.Empty;
                contactCtrl.Contact = null;
                // Lets pending UI work run before the quick lists reload.
                App.DoEvents();
                // The quick-list refresh starts only when its background worker is idle, so a
                // refresh already in progress is not started again.
                if (!_workerQuick.IsBusy) {
                    UpdateQuickListData();
                }

                Mouse.OverrideCursor = null;
            } catch (Exception ex) {
                Mouse.OverrideCursor = null;
                App.LogError(ex);
            }
        }
    }
}
