/*
 * Lets a user pick a contract and post one or more adjustments to it through the service client,
 * then refresh the main window. The caller sets ContractListItems and Location before showing the
 * window. Window_Loaded feeds the list to contractList and starts a BackgroundWorker that fetches
 * the location's taxes; when that finishes, the tax option in adjustmentControl is enabled or
 * disabled. Leaving the contract tab copies the chosen contract into adjustmentControl, so the
 * adjustment tab works on whichever contract was selected when focus left that tab.
 * buttonFinish_clicked validates the inputs, sends the adjustments, queues a gate update command
 * and closes the window, and closing is refused while the tax worker is still running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using QuaneniaSoftware.Windows.Controls;
using Velsatro.StorageCommander.StorageCommanderV5;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for AdjustmentsWindow.xaml
    /// </summary>
    public partial class AdjustmentsWindow : Window
    {
        /// <summary>
        /// Contract list the caller supplies before the window loads; Window_Loaded hands it to
        /// contractList and preselects its first entry when no contract is already selected.
        /// </summary>
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._ContractListItem[] ContractListItems
        {
            get
            {
                return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._ContractListItem[])GetValue(ContractListItemsProperty);
            }
            set
            {
                SetValue(ContractListItemsProperty, value);
            }
        }

        /// <summary>
        /// Facility the adjustments belong to. It must be set before Window_Loaded, which reads its
        /// LocationId; buttonFinish_clicked later reads its AdditionalLogins flags and its
        /// LocationId for the gate command.
        /// </summary>
        public Velsatro.StorageCommander.ConfigurationManager.ESTServices._Location Location
        {
            get
            {
                return (Velsatro.StorageCommander.ConfigurationManager.ESTServices._Location)GetValue(LocationProperty);
            }
            set
            {
                SetValue(LocationProperty, value);
            }
        }

        /// <summary>
        /// Registered without metadata, so both properties stay null until the caller sets them.
        /// </summary>
        public static DependencyProperty ContractListItemsProperty = DependencyProperty.Register("ContractListItems",
        typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._ContractListItem[]), typeof(AdjustmentsWindow));
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Location),
        typeof(AdjustmentsWindow));

        public _Contract RequestedContract = null;
        /// <summary>
        /// Copy of Location.LocationId taken on the UI thread, because the worker thread cannot
        /// read a dependency property of this window.
        /// </summary>
        private Guid _locationId = Guid.Empty;
        /// <summary>
        /// Handoff slot between the worker thread, which fills it, and RunWorkerCompleted, which
        /// reads and clears it on the UI thread; it stays null if the fetch throws.
        /// </summary>
        private _Tax[] _taxes = null;
        private BackgroundWorker _worker = null;
        /// <summary>
        /// Created in Window_Loaded and used on closing to post the page view for this window.
        /// </summary>
        private ApplicationInsightWindow aiw;

        public AdjustmentsWindow()
        {
            InitializeComponent();
        }

        #region GET Data

        /// <summary>
        /// Runs on a thread-pool thread, so it touches only plain fields. A failed call is logged
        /// and leaves _taxes null instead of failing the worker.
        /// </summary>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                this._taxes = App.estClient.GetTaxes(Guid.Empty, this._locationId, true, false, App.RegistrationAuthorization);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Runs back on the UI thread. A null or empty tax list disables the tax radio button, so
        /// no tax adjustment can be chosen for a location without taxes; for example, a fetch
        /// returning zero taxes sets IsEnabled to false.
        /// </summary>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.adjustmentControl.Taxes = this._taxes;
            if (this._taxes == null || this._taxes.Length == 0)
            {
                this.adjustmentControl.radioTaxes.IsEnabled = false;
            }
            else
            {
                this.adjustmentControl.radioTaxes.IsEnabled = true;
            }
            // Cleared after the array is handed to the control, so the field does not hold it past
            // this point.
            this._taxes = null;
            // Counterpart to the argument-less App.WaitCursorChange call made in Window_Loaded
            // before the worker started.
            App.WaitCursorChange(true);
        }

        #endregion

        #region Button Press

        /// <summary>
        /// Finish is disabled for the whole run, and DoEvents lets the UI show that before the slow
        /// work starts. Every early return below re-enables it, as does the catch block, so the
        /// user can correct the input and try again.
        /// </summary>
        private void buttonFinish_clicked(object sender, RoutedEventArgs e)
        {
            try
            {
                buttons.EnableFinish = false;
                App.DoEvents();

                // A contract is required first; the user is sent back to the contract tab to
                // choose one.
                if (this.adjustmentControl.Contract == null)
                {
                    App.MessageBoxShow("Please select a contract.");
                    this.tabMain.SelectedItem = this.tabitemContract;
                    buttons.EnableFinish = true;
                    this.contractList.Focus();
                    return;
                }

                // When rent is past due, a negative rent amount is refused here, because lowering
                // rent due has to go through a selected past-due item. Example: with bRentDueFound
                // true and radioRent checked, an amount of -25 shows the message and resets the
                // amount to 0.
                if (this.adjustmentControl.bRentDueFound && this.adjustmentControl.radioRent.IsChecked == true)
                {
                    if (this.adjustmentControl.doubleAmount.Value < 0)
                    {
                        App.MessageBoxShow("Please select an item from the Past Due Items list in order to adjust rent due.");
                        buttons.EnableFinish = true;
                        this.adjustmentControl.doubleAmount.Value = 0;
                        return;
                    }
                }
                // Mirror rule for a rent credit: a positive rent amount is refused and reset to 0.
                if (this.adjustmentControl.bRentCreditFound && this.adjustmentControl.radioRent.IsChecked == true)
                {
                    if (this.adjustmentControl.doubleAmount.Value > 0)
                    {
                        App.MessageBoxShow("Please select the Rent item from the Past Due Items list in order to adjust rent.");
                        this.adjustmentControl.doubleAmount.Value = 0;
                        buttons.EnableFinish = true;
                        return;
                    }
                }

                // Tax adjustments must be zero or more and need a selected tax item; a zero amount
                // is caught by the general zero check further down.
                if (this.adjustmentControl.radioTaxes.IsChecked == true)
                {
                    if (this.adjustmentControl.AdjustResponse.AdjustmentAmount < 0)
                    {
                        App.MessageBoxShow("Tax adjustments cannot be less than zero. To reduce taxes due, select an item from the list above.");
                        this.adjustmentControl.doubleAmount.Focus();
                        buttons.EnableFinish = true;
                        return;
                    }

                    if (this.adjustmentControl.listboxTaxes.SelectedItem == null)
                    {
                        App.MessageBoxShow("Please select a tax item from the list.");
                        this.adjustmentControl.listboxTaxes.Focus();
                        buttons.EnableFinish = true;
                        return;
                    }
                }

                if (this.adjustmentControl.radioOther.IsChecked == true)
                {
                    if (this.adjustmentControl.listboxProducts.SelectedItem == null)
                    {
                        App.MessageBoxShow("Please select an item from the list.");
                        this.adjustmentControl.listboxProducts.Focus();
                        buttons.EnableFinish = true;
                        return;
                    }

                    // Deposit products accept only zero or negative amounts, so 50 on a deposit is
                    // refused while -50 passes this check.
                    if (this.adjustmentControl.listboxProducts.SelectedItem != null && this.adjustmentControl.listboxProducts.SelectedItem.GetType() == typeof(Velsatro.StorageCommander.ConfigurationManager.ESTServices._Products))
                    {
                        var product = this.adjustmentControl.listboxProducts.SelectedItem as _Products;
                        if (product != null && product.Type == EnumProductTypes.Deposit)
                        {
                            if (this.adjustmentControl.doubleAmount.Value > 0)
                            {
                                App.MessageBoxShow("To create a deposit on an account, use a value that is less than zero.");
                                this.adjustmentControl.doubleAmount.Focus();
                                buttons.EnableFinish = true;
                                return;
                            }
                        }
                    }
                }

                // Zero is refused only while groupAdjustment is enabled, which is also the
                // condition that sends the single AdjustResponse below.
                if (this.adjustmentControl.AdjustResponse != null && this.adjustmentControl.AdjustResponse.AdjustmentAmount == 0 && this.adjustmentControl.groupAdjustment.IsEnabled)
                {
                    App.MessageBoxShow("Amount cannot be zero.");
                    this.adjustmentControl.doubleAmount.Focus();
                    buttons.EnableFinish = true;
                    return;
                }

                if (string.IsNullOrEmpty(this.adjustmentControl.textboxExplanation.Text))
                {
                    App.MessageBoxShow("An explanation is required.");
                    this.adjustmentControl.textboxExplanation.Focus();
                    buttons.EnableFinish = true;
                    return;
                }

                // Bitwise flag test: when the location's AdditionalLogins includes Adjustment, a
                // second employee must log in through the owner, and a refused login stops here.
                // The owner must be a MainWindow for this cast and for the casts after the gate
                // command.
                if ((this.Location.AdditionalLogins & EnumAdditionalLogins.Adjustment) == EnumAdditionalLogins.Adjustment)
                {
                    if (!((MainWindow)this.Owner).AdditionalEmployeeLogin())
                    {
                        buttons.EnableFinish = true;
                        App.DoEvents();
                        return;
                    }
                }

                // The AppStarting cursor covers the service calls. It is reset before the
                // item-selection error return and again once the service call returns.
                Mouse.OverrideCursor = Cursors.AppStarting;

                Response response = new Response();

                // Single-adjustment path, taken when no item list was built or when the amount
                // group is enabled. If neither this branch nor the next one runs, the default
                // Response created above is what the Success check sees.
                if (this.adjustmentControl.ItemsToAdjust == null || this.adjustmentControl.groupAdjustment.IsEnabled == true)
                {
                    if (this.adjustmentControl.radioOther.IsChecked == true || this.adjustmentControl.radioTaxes.IsChecked == true)
                    {
                        // For Other and Taxes, ItemIdentifier must come from the selected list
                        // item; Guid.Empty means nothing was picked.
                        if (this.adjustmentControl.AdjustResponse.ItemIdentifier == Guid.Empty)
                        {
                            App.MessageBoxShow("Please select an item for adjustment.");
                            if (this.adjustmentControl.radioOther.IsChecked == true)
                            {
                                this.adjustmentControl.listboxProducts.Focus();
                            }
                            else
                            {
                                this.adjustmentControl.listboxTaxes.Focus();
                            }
                            buttons.EnableFinish = true;
                            Mouse.OverrideCursor = null;
                            return;
                        }
                    }
                    else
                    {
                        // Rent adjustments target the contract's billing plan, so its id becomes
                        // the item identifier.
                        this.adjustmentControl.AdjustResponse.ItemIdentifier = this.adjustmentControl.Contract.BillingPlanId;
                    }
                    // Contract id, selection flag and explanation are written onto the same
                    // AdjustResponse object the control holds, which is then sent as a one-element
                    // array.
                    this.adjustmentControl.AdjustResponse.ContractId = this.adjustmentControl.Contract.ContractId;
                    this.adjustmentControl.AdjustResponse.IsSelected = true;
                    this.adjustmentControl.AdjustResponse.AdjustmentExplanation = this.adjustmentControl.textboxExplanation.Text;
                    List<Response_Adjust> adjustments = new List<Response_Adjust>();
                    adjustments.Add(this.adjustmentControl.AdjustResponse);

                    //Process adjustments.
                    response = App.estClient.ProcessAdjustments(adjustments.ToArray(), App.RegistrationAuthorization);
                }
                else if (this.adjustmentControl.ItemsToAdjust != null && this.adjustmentControl.ItemsToAdjust.Length > 0)
                {
                    // List path: every prepared item gets the same explanation text before the
                    // whole array goes out in one call.
                    foreach (Response_Adjust adjust in this.adjustmentControl.ItemsToAdjust)
                    {
                        adjust.AdjustmentExplanation = this.adjustmentControl.textboxExplanation.Text;
                    }
                    response = App.estClient.ProcessAdjustments(this.adjustmentControl.ItemsToAdjust, App.RegistrationAuthorization);
                }

                Mouse.OverrideCursor = null;
                // Only the first error description is shown.
                if (!response.Success)
                {
                    App.MessageBoxShow(response.ErrorDescription[0]);
                    buttons.EnableFinish = true;
                    return;
                }

                #region Send gate command to update access history

                // Queued only after the adjustments succeed. The command is first registered with
                // the service, then run locally, and marked complete only when ProcessGateCommand
                // returns true. A failed AddCommand skips both steps and does not stop the window
                // from closing.
                _Command cmd = new _Command();
                cmd.CommandType = EnumCommandTypes.Gate;
                cmd.LocationID = this.Location.LocationId;
                // Builds a comma-separated string of the form Update,ContractId=<contract
                // guid>,PreviousCode=<current access code>.
                cmd.Command = "Update,ContractId=" + this.adjustmentControl.Contract.ContractId + ",PreviousCode=" + this.adjustmentControl.Contract.AccessCode;
                Response_Command cmdResponse = App.estClient.AddCommand(cmd, App.RegistrationAuthorization);
                if (cmdResponse.Success)
                {
                    cmd.CommandId = cmdResponse.CommandId;
                    if (App.ProcessGateCommand(this.adjustmentControl.Contract.Unit.LocationId, this.adjustmentControl.Contract.ContractId, cmd.Command))
                    {
                        App.estClient.CompleteCommands(new Guid[] { cmd.CommandId }, App.RegistrationAuthorization);
                    }

                }

                #endregion

                ((MainWindow)this.Owner).StopRefreshTimer();
                // The owner's refresh timer is stopped while only the adjusted contract is
                // refreshed; the owner is then focused and the timer restarted.
                App.RefreshUnitList(new Guid[] { this.adjustmentControl.AdjustResponse.ContractId });
                ((MainWindow)this.Owner).Focus();
                ((MainWindow)this.Owner).StartRefreshTimer();

                // Close runs Window_Closing, which keeps the window open if the tax worker is
                // still busy.
                this.Close();
            }
            catch (Exception ex)
            {
                buttons.EnableFinish = true;
                App.LogError(ex);
            }
        }

        #endregion

        #region Control Event Handlers

        /// <summary>
        /// Re-enables Finish whenever the adjustment tab gains focus, undoing a disabled state left
        /// from an earlier attempt.
        /// </summary>
        private void tabitemAdjustment_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            buttons.EnableFinish = true;
        }

        /// <summary>
        /// Loads the full record for the selected contract and passes it to adjustmentControl; this
        /// is how the adjustment tab learns which contract to work on.
        /// </summary>
        private void tabitemContract_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this.contractList.GetFullContract();
            this.adjustmentControl.Contract = this.contractList.Contract;
        }
        #endregion

        #region Window Event Handlers

        /// <summary>
        /// Closing is cancelled while the worker runs, so RunWorkerCompleted never writes to a
        /// closed window. Once the worker is idle, its handlers are detached and it is disposed
        /// before the page view is posted and focus returns to the application's main window.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (this._worker != null)
            {
                if (this._worker.IsBusy)
                {
                    e.Cancel = true;
                    return;
                }
                this._worker.DoWork -= _worker_DoWork;
                this._worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                this._worker.Dispose();
                this._worker = null;
            }
            aiw.PostPageView();
            System.Windows.Application.Current.MainWindow.Focus();
        }
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Owner must be set before the window is shown, because its Icon is copied here.
            this.Icon = this.Owner.Icon;
            contractList.ContractListItems = ContractListItems;

            // A contract already selected by the caller opens the window straight on the
            // adjustment tab. Otherwise the first list entry is preselected and the search box
            // gets focus.
            if (this.contractList.SelectedContractId != Guid.Empty)
            {
                this.tabMain.SelectedItem = this.tabitemAdjustment;
            }
            else
            {
                if (ContractListItems != null && ContractListItems.Length > 0)
                {
                    this.contractList.SelectedContractId = ContractListItems[0].ContractId;
                }
                contractList.textboxSearch.Focus();
            }

            // Taken before the worker starts, so DoWork uses a plain Guid.
            this._locationId = this.Location.LocationId;

            aiw = new ApplicationInsightWindow("Adjustments");

            App.WaitCursorChange();

            // A fresh worker is created on each load; Window_Closing unhooks these same two
            // handlers.
            this._worker = new BackgroundWorker();
            this._worker.DoWork += new DoWorkEventHandler(_worker_DoWork);
            this._worker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(_worker_RunWorkerCompleted);
            this._worker.RunWorkerAsync();
        }

        #endregion
    }
}
