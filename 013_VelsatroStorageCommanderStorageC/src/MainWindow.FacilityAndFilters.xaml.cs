/*
 * Main window handlers for switching the active facility, filtering the customer lists, enabling
 * commands and opening related windows. Picking a facility in comboCurrentFacility drives most of
 * the flow: it reloads facility data, prepares the payment processor list, swaps the gate object,
 * rebuilds the map, runs the end-of-day check and starts the alerts worker. The list filters read
 * textboxSearchContract, checkSearchPhones and ShowInactive, and the checkbox handlers refresh the
 * default view so the filters run again over every item. State shared across methods includes
 * CurrentFacility, contracts, _showSCPayMessage and bCheckPendingCharges. Every method except the
 * main list filter passes caught exceptions to App.LogError instead of rethrowing.
 */
using Velsatro.Financial.Processing;
using Velsatro.Interact.Gates;
using Velsatro.Map;
using Velsatro.Map.Wpf;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Check = Velsatro.StorageCommander.ConfigurationManager.ESTServices.Check;
using AccountType = Velsatro.StorageCommander.ConfigurationManager.ESTServices.AccountType;
using CreditCard = Velsatro.StorageCommander.ConfigurationManager.ESTServices.CreditCard;
using DebitCard = Velsatro.StorageCommander.ConfigurationManager.ESTServices.DebitCard;
using Velsatro.Web.Security;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Management;
using System.Net.Mime;
using System.Printing;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Xml;
using WPFConverters;
using AutomationProperties = System.Windows.Automation.AutomationProperties;
using Binding = System.Windows.Data.Binding;
using Clipboard = System.Windows.Clipboard;
using Color = System.Windows.Media.Color;
using Control = System.Windows.Controls.Control;
using DataFormats = System.Windows.DataFormats;
using IDataObject = System.Windows.IDataObject;
using ListBox = System.Windows.Controls.ListBox;
using MenuItem = System.Windows.Controls.MenuItem;
using MessageBox = System.Windows.MessageBox;
using Orientation = System.Windows.Controls.Orientation;
using TextAlignment = System.Windows.TextAlignment;
using UserControl = System.Windows.Controls.UserControl;
using Window = System.Windows.Window;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq.Expressions;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Data;
using System.Net.Sockets;
using System.Reflection.Emit;
using Microsoft.ApplicationInsights;
using System.ServiceModel;
using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using ComboBox = System.Windows.Controls.ComboBox;
using Image = System.Windows.Controls.Image;
using ListBoxItem = System.Windows.Controls.ListBoxItem;
using Size = System.Windows.Size;
using TextBox = System.Windows.Controls.TextBox;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Cancels a reservation after the user confirms it, asking how to settle any deposit
        /// before sending the cancellation to the service and refreshing that unit.
        /// </summary>
        private void CancelReservation(Guid gContractId)
        {
            try
            {

                // The dialog defaults to No, so pressing Enter or closing it leaves the
                // reservation alone.
                if (App.MessageBoxShow("Cancel this reservation?", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    // The contract is loaded by id. If the call returns null or an empty array,
                    // nothing else happens and no message is shown.
                    var contract = App.estClient.GetContracts(gContractId,true, false, App.RegistrationAuthorization);

                    if (contract != null && contract.Length > 0)
                    {
                        // The cart runs in Reservation mode and carries the facility both as an
                        // object and as LocationId, taken from the same CurrentFacility.
                        var cartContainer = new _CartContainer
                            {
                                TransactionCart = new _TransactionCart
                                {
                                    Contract = contract[0],
                                    ContractId = gContractId,
                                    Location = CurrentFacility,
                                    LocationId = CurrentFacility.LocationId,
                                    EngineMode = EnumTransactionEngineMode.Reservation
                                },
                                ShoppingCart = new _ShoppingCart()
                            };

                        // A default options object is set here, so a zero-deposit cancellation
                        // still sends non-null move-out options.
                        cartContainer.TransactionCart.MoveOutOptions = new _MoveOutOptions();

                        // The payment bucket gets empty check, credit card and debit card objects,
                        // with the check account type set to Checking. Nothing is charged here;
                        // the objects just make the bucket complete.
                        cartContainer.Payment = new _PaymentBucket()
                        {
                            CheckPayment = new Check() { m_AccountType = AccountType.Checking },
                            CreditCardPayment = new CreditCard(),
                            DebitCardPayment = new DebitCard()
                        };

                        // This flag is what marks the cart as a cancellation rather than a normal
                        // reservation transaction.
                        cartContainer.TransactionCart.CancelReservation = true;



                        // The refund dialog only appears when a deposit exists. For example, a
                        // 50.00 deposit opens it and a 0.00 deposit skips straight to the service
                        // call.
                        if (contract[0].Deposit != 0.0m)
                        {
                            // The dialog gets the full contract list so a transfer can name
                            // another contract as the target.
                            MoveoutRefundOptions window = new MoveoutRefundOptions()
                            {
                                Owner = this,
                                CurrentContractID = contract[0].ContractId,
                                ContractListItems = contracts,
                                Location = CurrentFacility
                            };

                            // If the user dismisses the refund dialog, the whole cancellation is
                            // abandoned and the service is never called.
                            if (window.ShowDialog() == false)
                            {
                                return;
                            }


                            if (cartContainer.TransactionCart.MoveOutOptions == null)
                            {
                                cartContainer.TransactionCart.MoveOutOptions = new _MoveOutOptions()
                                {
                                    RefundType = EnumRefundTypes.None,
                                    BalanceOption = EnumMoveOutBalanceOptions.None
                                };
                            }


                            // Only one balance option is taken, checked in this order: forfeit,
                            // transfer, refund. With no radio button chosen, the defaults set
                            // earlier stay in place.
                            if (window.radioForfeit.IsChecked == true)
                            {
                                cartContainer.TransactionCart.MoveOutOptions.BalanceOption = EnumMoveOutBalanceOptions.Forfeit;
                            }
                            else if (window.radioTransfer.IsChecked == true)
                            {
                                cartContainer.TransactionCart.MoveOutOptions.BalanceOption = EnumMoveOutBalanceOptions.Transfer;
                                // A transfer also needs the target contract id that the user
                                // picked in the dialog.
                                cartContainer.TransactionCart.MoveOutOptions.TransferToContractID = window.TransferToContractID;
                            }
                            else if (window.radioRefund.IsChecked == true)
                            {
                                cartContainer.TransactionCart.MoveOutOptions.BalanceOption = EnumMoveOutBalanceOptions.Refund;

                                // The refund type is only set when the balance is refunded. An
                                // unmatched choice becomes None.
                                if (window.radioCash.IsChecked == true)
                                {
                                    cartContainer.TransactionCart.MoveOutOptions.RefundType = EnumRefundTypes.Cash;
                                }
                                else if (window.radioCheck.IsChecked == true)
                                {
                                    cartContainer.TransactionCart.MoveOutOptions.RefundType = EnumRefundTypes.Check;

                                }
                                else if (window.radioCreditCard.IsChecked == true)
                                {
                                    cartContainer.TransactionCart.MoveOutOptions.RefundType = EnumRefundTypes.CreditCard;
                                }
                                else if (window.radioDebitCard.IsChecked == true)
                                {
                                    cartContainer.TransactionCart.MoveOutOptions.RefundType = EnumRefundTypes.DebitCard;
                                }
                                else
                                {
                                    cartContainer.TransactionCart.MoveOutOptions.RefundType = EnumRefundTypes.None;
                                }
                            }
                        }



                        // The service gets the whole cart container, including the MoveOutOptions
                        // filled in above.
                        var response = App.estClient.ProcessCancelReservation(cartContainer, App.RegistrationAuthorization);
                        if (!response.Success)
                        {
                            // Only the first error description is shown, even if the response
                            // carries more than one.
                            App.MessageBoxShow(response.ErrorDescription[0]);
                            return;
                        }

                        // Only the unit of the cancelled contract is refreshed, not the whole unit
                        // list.
                        App.RefreshUnitList(new Guid[] { cartContainer.TransactionCart.Contract.ContractId });
                    }
                }
            }
            catch(Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Opens the lock-status window, or brings back the one already open, so only one instance
        /// exists at a time.
        /// </summary>
        private void ChangeMultipleLocks()
        {
            try
            {
                var exists = false;

                // Windows are matched by their Name. Every match is restored to Normal state and
                // focused, including any that were minimized.
                foreach (Window w in Application.Current.Windows)
                {
                    if (w.Name == "windowChangeLockStatus")
                    {
                        exists = true;
                        w.WindowState = WindowState.Normal;
                        w.Focus();
                    }
                }

                if (!exists)
                {
                    // The window is modeless and owned by this window, and it shares the same
                    // contracts collection.
                    var changeLockStatusWindow = new ChangeLockStatusWindow()
                    {
                        Owner = this,
                        ContractListItems = contracts
                    };

                    changeLockStatusWindow.Show();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }

        }
        /// <summary>
        /// Command handler that charges a fee against the contract stored in a menu item's Tag. It
        /// passes null when the sender is not a MenuItem, or when the Tag is missing or not exactly
        /// a _Contract.
        /// </summary>
        private void ChargeAFee(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // Exact type comparison is used here, so a subclass of MenuItem or of _Contract
                // falls through to the null call.
                if (sender.GetType() == typeof(MenuItem))
                {
                    if (((MenuItem)sender).Tag != null && ((MenuItem)sender).Tag.GetType() == typeof(_Contract))
                        ChargeAFee((_Contract)((MenuItem)sender).Tag);
                    else
                        ChargeAFee(null);
                }
                else
                    ChargeAFee(null);
            }
            catch(Exception ex)
            { 
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Charges a fee for the contract selected in listCustomers by loading the full contract by
        /// its id first.
        /// </summary>
        private void ChargeAFeeList(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                // With no selection, the cast gives null and reading ContractId throws. That
                // exception is caught and logged, and no fee dialog appears.
                _Contract[] contract = App.estClient.GetContracts(((_ContractListItem)listCustomers.SelectedItem).ContractId, true, false, App.RegistrationAuthorization);
                if (contract != null)
                    ChargeAFee(contract[0]);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }

        }
        /// <summary>
        /// Starts the end-of-day command when the facility's last end of day is at least one full
        /// day before the end of yesterday.
        /// </summary>
        private void CheckEndOfDay()
        {
            try
            {
                // The comparison point is today at 23:59:59. Subtracting one day makes it the last
                // second of yesterday.
                var dateNow = new DateTime(DateTime.Today.Year, DateTime.Today.Month, DateTime.Today.Day, 23, 59, 59);
                if (CurrentFacility != null)
                {
                    // Days counts only whole days. Say today is the 10th: the point is the 9th at
                    // 23:59:59. A LastEOD of the 8th at 23:59:59 gives exactly 1 day, so the
                    // command runs. A LastEOD of the 9th at 08:00 gives 15:59:59, which is 0 days,
                    // so it doesn't.
                    if ((dateNow.AddDays(-1) - CurrentFacility.LastEOD).Days > 0)
                    {
                        ICommand command = EndOfDayCommand;
                        if (command != null)
                        {
                            // The window takes focus before the command runs, so any UI the
                            // command opens starts from this window.
                            this.Focus();
                            // The command receives a fixed GUID string as its parameter.
                            // CommandBinding_CanUserExecute treats parameters like this as access
                            // ids for App.IsUserAllowedAccess.
                            command.Execute("92fef4c6-8eda-41e1-8f41-1dfcc61190eb");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Starts a background check for pending automatic charges on the current facility and
        /// clears the request flag.
        /// </summary>
        private void CheckForPendingCharges()
        {
            try
            {
                // Each call creates a new BackgroundWorker and wires up its handlers, so a worker
                // from an earlier call is replaced in the field rather than reused.
                _workerPending = new BackgroundWorker();
                _workerPending.DoWork += new DoWorkEventHandler(_workerPending_DoWork);
                _workerPending.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_workerPending_RunWorkerCompleted);

                // The location id goes into a field before the worker starts, so the worker uses
                // the facility that was current at this moment.
                _locationId = CurrentFacility.LocationId;
                _workerPending.RunWorkerAsync();
                // The flag is cleared only after the worker has started. If setup throws, the flag
                // keeps its value and the user sees an error message.
                bCheckPendingCharges = false;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                App.MessageBoxShow("Error: Failed to check for pending automatic charges.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        /// <summary>
        /// Toggling phone search changes how the main filter matches, so refreshing the default
        /// view makes it filter every item again.
        /// </summary>
        private void checkSearchPhones_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ((ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(listCustomers.ItemsSource))?.Refresh();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Turning on inactive customers first reloads the facility units so inactive contracts can
        /// be present, then refilters the list.
        /// </summary>
        private void checkShowInactiveCustomers_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The current ShowInactive value is saved in _showInactive before anything
                // reloads.
                _showInactive = ShowInactive;
                if (ShowInactive)
                {
                    LoadFacilityUnits(false);
                }
                ((ListCollectionView)System.Windows.Data.CollectionViewSource.GetDefaultView(listCustomers.ItemsSource))?.Refresh();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Drops all facility data and clears the bound UI controls, leaving the window without a
        /// current facility.
        /// </summary>
        private void ClearFacilityData()
        {
            try
            {
                // These data properties are reset on the calling thread. The control updates below
                // go through each control's Dispatcher.
                CurrentFacility = null;
                spaces = null;
                ContactsList = null;
                Contracts = null;
                GaugeData = null;
                QuickListData = null;
                ReceiptsByAccount = null;
                ReceiptsByCategory = null;

                // Dispatcher.Invoke runs each block on the control's UI thread and waits for it to
                // finish, so these resets work even when this method is called from another
                // thread.
                unitSelectionCtrl.Dispatcher.Invoke(new Action(() =>
                {
                    unitSelectionCtrl.Spaces = null;
                    unitSelectionCtrl.UnitFeatures = null;
                    unitSelectionCtrl.Sizes = null;
                }));

                comboCurrentFacility.Dispatcher.Invoke(new Action(() =>
                {
                    comboCurrentFacility.ItemsSource = null;
                }));

                statusbarMain.Dispatcher.Invoke(new Action(() =>
                {
                    statusbarMain.DataContext = null;
                }));

                workOrderViewControl.Dispatcher.Invoke(new Action(() =>
                {
                    workOrderViewControl.WorkOrders = null;
                }));

            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Replaces the map control with a new, empty one in display mode, ready for
        /// LoadFacilityMap to fill.
        /// </summary>
        private void CloseFacilityMaps()
        {
            try
            {           
                // The window's handlers are detached from the old control before it is removed, so
                // it can no longer raise events into this window.
                velsatroMap.MapSaved -= velsatroMap_MapSaved;
                velsatroMap.MouseDoubleClicksUnit -= velsatroMap_MouseDoubleClicksUnit;
                velsatroMap.MouseEntersUnit -= velsatroMap_MouseEntersUnit;
                velsatroMap.MouseRightClicksUnit -= velsatroMap_MouseRightClicksUnit;

                // The old map is taken out of gridMap and the new one takes its place in column 1.
                gridMap.Children.Remove(velsatroMap);
                velsatroMap = new VelsatroMap();
                gridMap.Children.Add(velsatroMap);
                Grid.SetColumn(velsatroMap, 1);

                // The new control needs its cache folder and mode set before a map is loaded into
                // it.
                velsatroMap.MapPath = @"c:\users\all users\sc_cache";
                velsatroMap.Mode = MapMode.Display;
                // The same four handlers that were removed are attached again, this time to the
                // new control.
                velsatroMap.MapSaved += velsatroMap_MapSaved;
                velsatroMap.MouseDoubleClicksUnit += velsatroMap_MouseDoubleClicksUnit;
                velsatroMap.MouseEntersUnit += velsatroMap_MouseEntersUnit;
                velsatroMap.MouseRightClicksUnit += velsatroMap_MouseRightClicksUnit;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Filter for the contacts view that accepts only contacts whose status is Open.
        /// </summary>
        private void CollectionViewSource_ContactFilter(object sender, FilterEventArgs e)
        {
            try
            {
                if ((e.Item as _Contact).Status == EnumContactStatus.Open)
                    e.Accepted = true;
                else
                    e.Accepted = false;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Filter for the late list that accepts every contract whose delinquency status is
        /// anything other than Current.
        /// </summary>
        private void CollectionViewSource_LateFilter(object sender, FilterEventArgs e)
        {
            try
            {
                if ((e.Item as _ContractListItem).DelinquencyStatus != EnumDelinquencyTypes.Current)
                    e.Accepted = true;
                else
                    e.Accepted = false;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Main customer list filter. It hides inactive contracts unless ShowInactive is on, then
        /// matches the search text against several fields.
        /// </summary>
        private void CollectionViewSource_MainFilter(object sender, FilterEventArgs e)
        {
            try
            {
                _ContractListItem contract = e.Item as _ContractListItem;

                // An inactive contract is rejected before the search text is looked at, so typing
                // text never brings back hidden inactive rows.
                if (!ShowInactive)
                    if (!contract.Active)
                    {
                        e.Accepted = false;
                        return;
                    }

                // The trimmed length only decides whether any search is done. The matching below
                // uses the text exactly as typed, without case sensitivity because both sides are
                // uppercased.
                if (textboxSearchContract.Text.Trim().Length > 0)
                {
                    // Fields are tried in order: business name, last or first name, email, unit
                    // name, then phones. The first match accepts the item.
                    e.Accepted = contract.BusinessName.ToUpper().Contains(textboxSearchContract.Text.ToUpper());

                    if (!e.Accepted)
                    {
                        if (contract.LastName.ToUpper().Contains(textboxSearchContract.Text.ToUpper()) || contract.FirstName.ToUpper().Contains(textboxSearchContract.Text.ToUpper()))
                            e.Accepted = true;
                    }

                    if (!e.Accepted)
                        if(contract.Email.ToUpper().Contains(textboxSearchContract.Text.ToUpper()))
                            e.Accepted = true;
                    
                    if (!e.Accepted)
                        if (contract.UnitName.ToUpper().Contains(textboxSearchContract.Text.ToUpper()))
                            e.Accepted = true;

                    if (!e.Accepted)
                    {
                        // Phone matching only runs when the phones checkbox is ticked and at least
                        // three characters are typed.
                        if (checkSearchPhones.IsChecked == true && textboxSearchContract.Text.Length >= 3)
                        {
                            // Parentheses, spaces and hyphens are removed, so "(12) 34-56" becomes
                            // "123456". That result must equal PrimaryPhoneNumber exactly; a
                            // partial number doesn't match.
                            string number = textboxSearchContract.Text.Replace("(", string.Empty).Replace(")", string.Empty).Replace(" ", string.Empty).Replace("-", string.Empty);

                            // The text address check uses the raw search text, not the cleaned
                            // number.
                            if (contract.PrimaryPhoneNumber == number)
                                e.Accepted = true;
                            else if (contract.TextAddress.IndexOf(textboxSearchContract.Text, StringComparison.OrdinalIgnoreCase) >= 0)
                                e.Accepted = true;
                        }
                    }
                }
                else
                    e.Accepted =  true;
            }
            catch 
            {
                // Any exception, such as a null field on the item, makes the item visible instead
                // of hiding it.
                e.Accepted = true;
            }
        }
        /// <summary>
        /// Runs when a different facility is picked. It resets cached lists, reloads the facility,
        /// sets up payment processors and refreshes the map, gate, end-of-day check and alerts.
        /// </summary>
        private void comboCurrentFacility_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // Nothing happens while the combo has no items, such as when ClearFacilityData
                // sets its ItemsSource to null.
                if (comboCurrentFacility.Items.Count > 0)
                {
                    // Both the _quickListData field and the QuickListData property are set to
                    // null, so stale data from the previous facility isn't shown.
                    _quickListData = null;
                    QuickListData = null;
                    ReceiptsByAccount = null;
                    ReceiptsByCategory = null;

                    UpdateFacilityInformation();

                    // Basic facility data loads before the units, and both must be done before
                    // CurrentFacility is used below.
                    LoadFacilityBasic(false);
                    LoadFacilityUnits(false);

                    // This flag only records that pending charges should be checked; this method
                    // doesn't start that check itself.
                    bCheckPendingCharges = true;

         
                    App.Log("Facility selected: " + this.CurrentFacility.LocationInfo.BusinessName);

                    // Message template. Its {Facility} placeholder is replaced with the business
                    // name before it is shown.
                    var txtIssue = @"{Facility},

We have a big Storage Commander update to share!

SC Pay, our very own credit card processing solution built directly into the Storage Commander management software, is now available for use as an alternative to First American Payment Systems. Our users have had amazing results since its initial release in 2019, saving operators an average of over 17% on their credit card processing costs.

As a result, we are planning to phase out all other gateway integrations by June 30th, 2022. This means you will not be able to process integrated payments with your current gateway on or after this date.

Eliminate current pains by switching to SC Pay:

• Lower processing costs and no 3rd party gateway hassle or fees
• Simpler transaction workflow without slow virtual terminals
• Better payment terminal options including contactless payment
• Faster processing
• Built-in PCI compliance tool and Data Breach Protection
• Daily emailed Reconciliation Reports
• Support from Storage Commander (no more frustrating gateway calls)

Do you have time this week or next to discuss this update? We would love the opportunity to show you how this can help you.

Regards,

The Storage Commander Team
(555) 010-0199
info@vendor.example";

                    txtIssue = txtIssue.Replace("{Facility}", CurrentFacility.LocationInfo.BusinessName);

                    // Three cases: the facility already has processors, it has none and one is
                    // built from its legacy fields, or a last branch for everything else.
                    if (CurrentFacility.Processors != null &&  CurrentFacility.Processors.Length != 0)
                    {
                        // If any configured processor has the same type that the final switch
                        // treats as needing no message, the message is suppressed for this
                        // session.
                        foreach (_Processor processor in CurrentFacility.Processors)
                        {
                            if (processor.ProcessorType == EnumProcessorTypes.StorageCommanderPay)
                                _showSCPayMessage = false;
                        }

                        switch (CurrentFacility.ProcessorType)
                        {
                            case EnumProcessorTypes.FirstAmerican:
                            case EnumProcessorTypes.OpenEdge:
                                // The worker is started once for each processor that matches this
                                // location and type. A second start while the worker is still busy
                                // throws InvalidOperationException, which the inner catch logs.
                                foreach (_Processor iItem in CurrentFacility.Processors)
                                {
                                    if (iItem.LocationId == CurrentFacility.LocationId && iItem.ProcessorType == EnumProcessorTypes.FirstAmerican)
                                    {
                                        var fapsArgument = new ObjectFAPS()
                                        {
                                            location = CurrentFacility,
                                            processor = App.fa
                                        };

                                        try
                                        {
                                            _workerFAPS.RunWorkerAsync(fapsArgument);
                                        }
                                        catch (Exception ex)
                                        {
                                            App.LogError(ex);
                                        }
                                    }
                                }
                                break;
                        }
                    }
                    else if (CurrentFacility.Processors == null || CurrentFacility.Processors.Length == 0)
                    {
                        switch (CurrentFacility.ProcessorType)
                        {
                            case EnumProcessorTypes.PayPros:
                                // With no processor list, one processor is built from the
                                // location's token fields. Which fields it uses depends on the
                                // processor type.
                                CurrentFacility.Processors = new _Processor[] { 
                                    new _Processor
                                        {
                                            LocationId = CurrentFacility.LocationId,
                                            ProcessorType = EnumProcessorTypes.PayPros,
                                            Description = "PayPros",
                                            RetailToken = CurrentFacility.PPIToken,
                                            OnlineToken = CurrentFacility.PPIToken2
                                        }
                                };
                                break;
                            case EnumProcessorTypes.OpenEdge:
                                CurrentFacility.Processors = new _Processor[] { 
                                    new _Processor
                                        {
                                            LocationId = CurrentFacility.LocationId,
                                            ProcessorType = EnumProcessorTypes.OpenEdge,
                                            Description = "OpenEdge",
                                            RetailToken = CurrentFacility.PPIToken,
                                            OnlineToken = CurrentFacility.PPIToken2
                                        }
                                };
                                break;
                            case EnumProcessorTypes.FirstAmerican:
                                // For this type, the location's password, customer id and device
                                // id fields map to MerchantId, DeviceId and TransCenterId. The
                                // bank and terminal ids are fixed literals.
                                CurrentFacility.Processors = new _Processor[] { 
                                    new _Processor
                                        {
                                            LocationId = CurrentFacility.LocationId,
                                            ProcessorType = EnumProcessorTypes.FirstAmerican,
                                            Description = "First American - No ACH",
                                            BankId = "2642",
                                            RetailId = "001",
                                            MotoId = "001",
                                            ECommerceId = "001",
                                            GatewayId = CurrentFacility.PPIToken,
                                            MerchantId = CurrentFacility.ProcessorPassword,
                                            DeviceId = CurrentFacility.ProcessorCustomerId,
                                            TransCenterId = CurrentFacility.ProcessorDeviceID
                                        }
                                };
                                break;

                        }
                        // The location is saved back to the service even when no case above
                        // matched and Processors is still null or empty.
                        App.estClient.UpdateLocation(CurrentFacility, App.RegistrationAuthorization);

                        if ( CurrentFacility.ProcessorType == EnumProcessorTypes.FirstAmerican)
                        {
                            var fapsArgument = new ObjectFAPS()
                            {
                                location = CurrentFacility,
                                processor = App.fa
                            };

                            try
                            {
                                _workerFAPS.RunWorkerAsync(fapsArgument);
                            }
                            catch (Exception ex)
                            {
                                App.LogError(ex);
                            }
                        }
                    }
                    else
                    {
                        if (CurrentFacility.ProcessorType == EnumProcessorTypes.FirstAmerican)
                        {
                            App.MessageBoxShow("First American has been selected as the current processor, but there were not any processors of that type found.\nPlease add a processor to the facility in the Configuration Manager for: " + ((_Location)this.comboCurrentFacility.SelectedItem).LocationInfo.BusinessName, "Processor Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }

                    // When the open gate system is in use, the gate object is rebuilt for the new
                    // location, keeping its folder and gate type.
                    if (App.Gate.Gate == GateSystem.OpenGate)
                        App.Gate = GenericGate.GateByType(App.Gate.FileFolder, App.Gate.Gate, CurrentFacility.LocationId);


                    // The contract and unit searches are cleared so the new facility's lists start
                    // unfiltered.
                    textboxSearchContract.Text = "";
                    unitSelectionCtrl.textboxSearch.Text = "";

                    // The old map control has to be replaced before the new facility's map is
                    // loaded into it.
                    CloseFacilityMaps();
                    LoadFacilityMap(CurrentFacility.LocationId, CurrentFacility.LastMapUpdate);


                    CheckEndOfDay();

                    // The alerts worker is only started if it is idle, which avoids the exception
                    // a BackgroundWorker throws when it is started while busy.
                    if (!_workerGeneralAlerts.IsBusy)
                    {
                        _workerGeneralAlerts.RunWorkerAsync(CurrentFacility);
                    }

                    // Show SC Pay Message
                    switch (CurrentFacility.ProcessorType)
                    {
                        case EnumProcessorTypes.None:
                        case EnumProcessorTypes.StorageCommanderPay:

                        break;
                        default:
                            // The message is skipped for any facility with at least one address
                            // whose country, trimmed and uppercased, is CANADA, CAN or CA.
                            var bCanada = false;
                            foreach(_Address address in CurrentFacility.LocationInfo.Addresses)
                            {
                                if(address.Country.ToUpper().Trim()=="CANADA" || address.Country.ToUpper().Trim()=="CAN" || address.Country.ToUpper().Trim()=="CA")
                                {
                                    bCanada = true;
                                }
                            }

                            // The message also needs the session flag to still be set, and the
                            // signed-in employee's first name must not be TECHNICAL in any letter
                            // case.
                            if (_showSCPayMessage && !bCanada && App.CurrentEmployee.Entity.FirstName.ToUpper() != "TECHNICAL")
                            {
                                // DateTime.Parse reads the cutoff using the current culture's date
                                // format.
                                if(DateTime.Now < DateTime.Parse("07/01/2022"))
                                {
                                    // It only shows on Monday, Thursday or Saturday, from day 6 of
                                    // the month up to six days before the month ends. In a 30-day
                                    // month, that is days 6 through 24.
                                    if(DateTime.Now.DayOfWeek == DayOfWeek.Monday || DateTime.Now.DayOfWeek == DayOfWeek.Thursday || DateTime.Now.DayOfWeek == DayOfWeek.Saturday)
                                    {
                                        if(DateTime.Now.Day > 5)
                                        {
                                            if (DateTime.Now.Day < DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month) - 5)
                                            {
                                                // Days is a whole-day count, so the title shows how
                                                // many full days are left until the cutoff.
                                                int iDayDiff = (DateTime.Parse("07/01/2022") - DateTime.Now).Days;
                                                App.MessageBoxShow(txtIssue, "Important: " + iDayDiff + " Days Until Payment Processor is Unavailable", MessageBoxButton.OK, MessageBoxImage.None);
                                                // The flag is cleared right after showing, so the
                                                // message appears at most once per session unless
                                                // something sets the flag again.
                                                _showSCPayMessage = false;

                                                Process.Start(@"https://www.vendor.example/scpay/");
                                            }
                                        }
                                    }
                                }
                            }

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
        /// Decides whether a routed command can run. Without a facility only "Exit" and "LogIn" are
        /// allowed; with one, the parameter decides.
        /// </summary>
        private void CommandBinding_CanUserExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            try
            {
                if (CurrentFacility == null)
                {
                    e.CanExecute = false;

                    // The parameter is compared by its string form, so any object whose ToString
                    // gives "Exit" or "LogIn" is allowed.
                    if (e.Parameter != null)
                    {
                        if (e.Parameter.ToString() == "Exit")
                            e.CanExecute = true;
                        else if (e.Parameter.ToString() == "LogIn")
                            e.CanExecute = true;
                    }
                }
                else
                {
                    if (e.Parameter != null)
                    {
                        if (e.Parameter.ToString() == "MoveMouseImage")
                        {
                            // The image command is only enabled when the carousel has at least one
                            // contract image.
                            e.CanExecute = imageCarousel.ContractImages != null && imageCarousel.ContractImages.Length > 0;
                        }
                        else
                            e.CanExecute = App.IsUserAllowedAccess(new Guid(e.Parameter.ToString()));
                    }
                    else
                        e.CanExecute = true;
                }

                // Exact type matching is used here. Only a Button has its opacity changed, dimmed
                // to 0.3 when disabled and set back to 1 when enabled.
                if (e.Source != null && (e.Source.GetType() == typeof(Button) || e.Source.GetType() == typeof(MenuItem)))
                {
                    if (!e.CanExecute)
                    {
                        if (e.Source.GetType() == typeof(Button))
                        {
                            ((Button)e.Source).Opacity = 0.3;
                        }
                    }
                    else
                    {
                        if (e.Source.GetType() == typeof(Button))
                        {
                            ((Button)e.Source).Opacity = 1;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Opens the contact list window, or restores and focuses the one already open, matched by
        /// its Name.
        /// </summary>
        private void Contacts(object sender, ExecutedRoutedEventArgs e)
        {
            try
            {
                var exists = false;
                foreach (Window w in Application.Current.Windows)
                {
                    if (w.Name == "contactListWindow")
                    {
                        exists = true;
                        w.WindowState = WindowState.Normal;
                        w.Focus();
                    }
                }
                if (!exists)
                {
                    // The contact window gets this window's unit sizes and the current facility as
                    // it opens, and is shown modeless.
                    var contactListWindow = new ContactList
                    {
                        sizes = this.sizes,
                        Owner = this,
                        Location = CurrentFacility
                    };
                    contactListWindow.Show();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }

        }
        /// <summary>
        /// Removes the click handlers from the map's context menu items, matched by header text,
        /// and then drops the menu.
        /// </summary>
        private void ContextMenu_Closed(object sender, RoutedEventArgs e)
        {
            try
            {
                if (velsatroMap.ContextMenu != null)
                {
                    foreach (MenuItem menuitem in velsatroMap.ContextMenu.Items)
                    {
                        // Handlers are matched by their exact header text, so an item whose header
                        // is changed keeps its handler attached.
                        if (menuitem.Header.ToString() == "Details...")
                            menuitem.Click -= mi_Click_MapUnitDetails;
                        else if (menuitem.Header.ToString() == "Mark As Clean")
                            menuitem.Click -= mi_CleanClick;
                        else if (menuitem.Header.ToString() == "Cancel Reservation")
                            menuitem.Click -= Mi_ClickCancelReservation;
                        else if (menuitem.Header.ToString() == "Move-In Reservation")
                            menuitem.Click -= Mi_ClickMoveInReservation;

                    }

                    // This handler unhooks itself and the menu is set to null, so a closed menu
                    // keeps no handlers into this window.
                    velsatroMap.ContextMenu.Closed -= ContextMenu_Closed;
                    velsatroMap.ContextMenu = null;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Shows a small modal list of the units behind a status bar item. It opens just above the
        /// click point, pushed back inside the window's size.
        /// </summary>
        private void Contract_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            try
            {
                var ctl = (System.Windows.Controls.Primitives.StatusBarItem)sender;
                var uList = new UnitMiniList { Location = this.CurrentFacility };
                // The status bar item's DataContext must be a BarItem; its ItemList and
                // DelinquencyStatus feed the list and the title.
                BarItem b = (BarItem)ctl.DataContext;
                uList.Items = b.ItemList;

                // The click point is converted from window coordinates to screen coordinates,
                // because Top and Left are screen positions.
                var pos = e.GetPosition(this);
                pos = this.PointToScreen(pos);
                // The list sits above the cursor. A click at screen Y 900 with a 300-high list
                // gives Top 600.
                uList.Top = pos.Y - uList.Height;
                uList.Left = pos.X;

                // The limits are the window's Height and Width. A list that would run past them is
                // moved back so its edge lines up with that size.
                if (uList.Top + uList.Height > this.Height)
                    uList.Top = this.Height - uList.Height;
                if (uList.Left + uList.Width > this.Width)
                    uList.Left = this.Width - uList.Width;

                uList.Owner = this;
                uList.Title = this.FindResource("ApplicationTitle").ToString() + " - " + b.DelinquencyStatus.ToString() + " List";
                uList.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Builds the dynamic Help menu entries from an XML list fetched over HTTP. It only acts
        /// when the opened menu is menuHelp.
        /// </summary>
        private void CreateDynamicHelpMenu(object sender)
        {
            try
            {
                var menuSender = sender as MenuItem;
                if (menuSender != menuHelp)
                    return;
                
                Console.WriteLine(menuSender.Header);
                // The response is requested twice. The first result is never read, and only the
                // second stream is parsed.
                var req = System.Net.WebRequest.Create(@"https://registration.vendor.example:41695/HelpService.svc/HelpService.svc/GetMenuItems");
                using (var _ = req.GetResponse())


               

                using (var sr = new System.IO.StreamReader(req.GetResponse().GetResponseStream()))
                {

                // Existing dynamic items are removed only once the response stream is open, so a
                // failed request leaves the current items in place.
                RemoveDynamicHelpItems();

                XmlDocument xmlDocument = new XmlDocument();
                // Setting XmlResolver to null stops the parser from loading any external resources
                // that the XML refers to.
                xmlDocument.XmlResolver = null;
                xmlDocument.LoadXml(sr.ReadToEnd());

                // The expected shape is root, then item nodes. Each item's first three children
                // hold the submenu key, the header text and the tag.
                foreach (XmlNode node in xmlDocument.ChildNodes)
                {
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        var mitem = new MenuItem();
                        mitem.Header = child.ChildNodes.Item(1).InnerText;
                        mitem.Tag = child.ChildNodes.Item(2).InnerText;
                        // Some punctuation and spaces are removed from the header to build the
                        // control name, so "Quick Start!" becomes "helpDynamic_QuickStart".
                        mitem.Name = "helpDynamic_" + mitem.Header.ToString().Replace(" ", "").Replace(".", "").Replace("!", "").Replace("@", "").Replace("&", "").Replace("%", "").Replace("#", "").Replace("*", "").Replace("+", "");
                        mitem.Click += DynamicHelpItem_Click;
                        // GetDynamicSubMenu picks the parent menu from the item's first child
                        // text, and the new item is added under it.
                        GetDynamicSubMenu(child.ChildNodes.Item(0).InnerText).Items.Add(mitem);
                    }
                }
                }
                return;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }

        }
        /// <summary>
        /// Opens a help item's target taken from its Tag. Quotes are removed first, and the target
        /// can be a web address or a local path.
        /// </summary>
        private void DynamicHelpItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                var val = ((MenuItem)sender).Tag.ToString().Replace("\"", "");
                // IndexOf checks for the marker anywhere in the value, without case sensitivity,
                // not only at the start.
                if (val.IndexOf("https://", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    Process.Start(val);
                }
                else if (val.IndexOf("c:\\", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    // A file opens with its associated program and a folder opens in the shell. A
                    // path that doesn't exist shows an error message instead.
                    if (File.Exists(val))
                    {
                        Process.Start(val);
                    }
                    else if (Directory.Exists(val))
                    {
                        Process.Start(val);
                    }
                    else
                    {
                        App.MessageBoxShow("Could not find this file or folder.", "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
         
        }
        /// <summary>
        /// Opens a modeless contract detail window for the given contract within the current
        /// facility.
        /// </summary>
        private void EditContract(_Contract contract)
        {
            try
            {
                var contractWindow = new ContractDetailWindow
                    {
                        Owner = this,
                        Contract = contract,
                        Location = CurrentFacility,
                    };
                // Billing plans are set on the inner detail control after the window is built, not
                // through the initializer.
                contractWindow.contractDetailControl.BillingPlans = billingPlansList;
                contractWindow.Show();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
    }
}
