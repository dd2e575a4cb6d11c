/*
 * Shows a location's pending autopay charges and lets the user select, cancel or process them; it
 * also reads bank return and rejection files, builds an EFT output file, and re-tokenizes ACH
 * autopay accounts. Location is expected to be set before the window loads. If AutoPayRequests is
 * still null at that point, Window_Loaded copies the location id into _locationId and starts
 * _worker; its DoWork fetches raw items into _autoPayRequest on a pool thread, and its completion
 * handler wraps them as myAutoPayRequest rows on the UI thread. The IsSelected flag on those rows
 * drives the button states and decides what ProcessCards passes to a StatusWindow, together with a
 * processor picked from Location.Processors or comboProcessor. The SetFaps methods load
 * credentials into the shared App.fa object from the same processor list.
 */
#region Using Statements

using System;
using System.Collections.Generic;
using System.Dynamic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.ComponentModel;
using Velsatro.Financial.Processing;
using Microsoft.Win32;
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;

#endregion

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for PendingChargesWindow.xaml
    /// </summary>
    public partial class PendingChargesWindow : Window
    {
        #region Public Data Members

        /// <summary>
        /// Backs AutoPayRequests under the name "AutoPayRequests". Because this is a dependency
        /// property, bindings are notified only when a new array is assigned. That is why the code
        /// below builds fresh arrays and refreshes the list's default view after flipping
        /// IsSelected on existing rows.
        /// </summary>
        public static DependencyProperty AutoPayRequestProperty = DependencyProperty.Register("AutoPayRequests", typeof(myAutoPayRequest[]), typeof(PendingChargesWindow));

        public static DependencyProperty ContractListItemsProperty = DependencyProperty.Register("ContractListItems", typeof(_ContractListItem[]), typeof(PendingChargesWindow));

        public static DependencyProperty FailedRequestsProperty = DependencyProperty.Register("FailedRequests", typeof(myAutoPayRequest[]), typeof(PendingChargesWindow));

        /// <summary>
        /// Backs Location. Its LocationId scopes the pending-item query, its Processors and
        /// ProcessorType decide which processor is used, and its LocationCode is embedded in
        /// generated EFT check numbers.
        /// </summary>
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(_Location), typeof(PendingChargesWindow));

        public static RoutedCommand AddCommentCommand = new RoutedCommand();
        public static RoutedCommand SendTextMessageCommand = new RoutedCommand();
        /// <summary>
        /// When this is true at the moment a fetch completes, _worker_RunWorkerCompleted selects
        /// every NEW, uncancelled, unprocessed row and starts ProcessCards straight away. The
        /// completion handler resets the flag before processing, so a later reload does not process
        /// again.
        /// </summary>
        public bool AutoProcess;

        /// <summary>
        /// Set only when an autopay batch reports that it changed something. On close it makes the
        /// owning MainWindow reload its facility units.
        /// </summary>
        public bool IsDirty;

        /// <summary>
        /// The rows shown in the list. Window_Loaded treats null as "not loaded yet" and starts a
        /// fetch. A caller that assigns rows before the window loads skips that fetch.
        /// </summary>
        public myAutoPayRequest[] AutoPayRequests
        {
            get { return (myAutoPayRequest[])GetValue(AutoPayRequestProperty); }
            set
            {
                SetValue(AutoPayRequestProperty,
                    value);
            }
        }

        public _ContractListItem[] ContractListItems
        {
            get { return (_ContractListItem[])GetValue(ContractListItemsProperty); }
            set
            {
                SetValue(ContractListItemsProperty,
                    value);
            }
        }

        public myAutoPayRequest[] FailedRequests
        {
            get { return (myAutoPayRequest[])GetValue(FailedRequestsProperty); }
            set
            {
                SetValue(FailedRequestsProperty,
                    value);
            }
        }

        public _Location Location
        {
            get { return (_Location)GetValue(LocationProperty); }
            set
            {
                SetValue(LocationProperty, value);
            }
        }

        #endregion

        #region Private Data Members

        /// <summary>
        /// Carries the raw service result from _worker_DoWork to _worker_RunWorkerCompleted. The
        /// completion handler always sets it back to null, so a fetch that fails and only logs
        /// leaves it null rather than holding stale rows.
        /// </summary>
        private _AutoPayRequest[] _autoPayRequest;
        /// <summary>
        /// Copied from Location on the UI thread before each RunWorkerAsync. DoWork then reads a
        /// plain Guid instead of touching a dependency property, which WPF does not allow from a
        /// worker thread.
        /// </summary>
        private Guid _locationId;

        /// <summary>
        /// Loads pending autopay items. Its handlers are attached in the constructor and detached
        /// in Window_Closing.
        /// </summary>
        private BackgroundWorker _worker;
        /// <summary>
        /// Sends gate commands held in an AutoPayComponentObject passed as the worker argument.
        /// </summary>
        private BackgroundWorker _workerGate;
        /// <summary>
        /// Reads an AutoPayComponentObject batch. Its completion handler applies the batch results
        /// to the list.
        /// </summary>
        private BackgroundWorker _workerAutoPays;
        /// <summary>
        /// Created in Window_Loaded and used in Window_Closing to post a page view, so closing
        /// relies on the window having loaded first.
        /// </summary>
        private ApplicationInsightWindow aiw;

        #endregion

        #region Constructor(s)

        /// <summary>
        /// 
        /// </summary>
        public PendingChargesWindow()
        {
            // Builds the XAML controls such as listDocs, comboProcessor and the buttons. The
            // handlers below all rely on these existing.
            InitializeComponent();

            IsDirty = false;
            AutoProcess = false;

            // Each worker is wired exactly once here. Window_Closing unhooks and disposes them,
            // and only when none is busy.
            _worker = new BackgroundWorker();
            _worker.DoWork += _worker_DoWork;
            _worker.RunWorkerCompleted += _worker_RunWorkerCompleted;

            _workerGate = new BackgroundWorker();
            _workerGate.DoWork += _workerGate_DoWork;
            _workerGate.RunWorkerCompleted += _workerGate_RunWorkerCompleted;

            _workerAutoPays = new BackgroundWorker();
            _workerAutoPays.DoWork += _workerAutoPays_DoWork;
            _workerAutoPays.RunWorkerCompleted += _workerAutoPays_RunWorkerCompleted;
        }
        #endregion

        #region Getstuff

        /// <summary>
        /// Loads App.fa credentials from the first processor of this location whose Description
        /// contains "ACH" (a case-sensitive match), then returns. With no match App.fa keeps
        /// whatever it had. This method has no try block, so a GatewayId that new Guid cannot parse
        /// throws to the caller.
        /// </summary>
        public void SetFapsACH()
        {
            if (Location.Processors != null && Location.Processors.Length > 0)
            {
                foreach (_Processor processor in Location.Processors)
                {
                    if (processor.Description.Contains("ACH") && processor.LocationId == Location.LocationId)
                    {
                        App.fa.SetAuthenticationData(new Guid(processor.GatewayId), processor.MerchantId,
                            processor.DeviceId, processor.TransCenterId, processor.RetailId, processor.BankId,
                            processor.AchDeviceId);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same lookup as SetFapsCreditCard's sibling, but matching "Credit" in the Description. It
        /// waits two seconds before applying the first match, then stops looking. Any failure, such
        /// as an unparsable GatewayId, is logged instead of thrown.
        /// </summary>
        public void SetFapsCreditCard()
        {
            try
            {
                if (Location.Processors != null && Location.Processors.Length > 0)
                {
                    foreach (_Processor processor in Location.Processors)
                    {
                        if (processor.Description.Contains("Credit") && processor.LocationId == Location.LocationId)
                        {
                            Thread.Sleep(2000);
                            App.fa.SetAuthenticationData(new Guid(processor.GatewayId), processor.MerchantId,
                                processor.DeviceId, processor.TransCenterId, processor.RetailId, processor.BankId,
                                processor.AchDeviceId);
                            break;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                App.LogError(exc);
            }
        }
        #region Get Remote stuff

        /// <summary>
        /// _worker_DoWork
        /// Performs the work for retreiving the pending autopay items in the background
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread and asks the service for the pending items of the single
            // location in _locationId. Failures are only logged, which leaves _autoPayRequest null
            // for the completion handler.
            try
            {
                _autoPayRequest = App.estClient.GetPendingAutoPayItemsFor(new[] { _locationId }, App.RegistrationAuthorization);
            }
            catch (Exception loadPayException)
            {
                App.LogError(loadPayException);
            }
        }

        /// <summary>
        /// _worker_RunWorkerCompleted
        /// The background worker has completed, attach the results to the window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {

            // Clearing the list first means a fetch that produced nothing leaves the list empty
            // instead of showing the previous rows.
            AutoPayRequests = null;

            if (_autoPayRequest != null)
            {
                // Rows are gathered into a new list and turned into an array, so the assignment
                // below replaces the property value and refreshes the binding.
                var autoPayRequests = new List<myAutoPayRequest>();

                foreach (var autoPayRequest in _autoPayRequest)
                {
                    autoPayRequests.Add(new myAutoPayRequest(false, autoPayRequest));
                }
                AutoPayRequests = autoPayRequests.ToArray();
            }

            // Reset so the next fetch starts from null.
            _autoPayRequest = null;

            // The automatic path. Rows are selected, the view is refreshed, and the same
            // ProcessCards path as the Process button runs without user input.
            if (AutoProcess)
            {
                if (AutoPayRequests != null)
                {
                    foreach (myAutoPayRequest request in AutoPayRequests)
                    {
                        // Only rows whose Status is exactly "NEW" and that are neither cancelled
                        // nor processed are selected. For example, a "NEW" row with IsProcessed
                        // true stays unselected.
                        if (request != null && request.AutoPayRequest.Status == "NEW" & request.AutoPayRequest.IsCancelled == false && request.AutoPayRequest.IsProcessed == false)
                        {
                            request.IsSelected = true;
                        }
                    }
                }

                // The rows' IsSelected changed in place, so the default collection view is
                // refreshed to show the new check states.
                var view = CollectionViewSource.GetDefaultView(listDocs.ItemsSource) as ListCollectionView;
                if (view != null) view.Refresh();

                App.WaitCursorChange(true);

                // Lets the UI repaint the selection before ProcessCards opens the status window.
                App.DoEvents();

                // Cleared before ProcessCards so a reload triggered while processing cannot start
                // a second automatic run.
                AutoProcess = false;

                ProcessCards();
            }

            // Runs on both paths, after the plain WaitCursorChange call that precedes
            // RunWorkerAsync.
            App.WaitCursorChange(true);
        }

        #endregion

        #region AutoPay Routines
        #region Autopay Local Work Area

        /// <summary>
        /// _workerAutoPays_DoWork
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _workerAutoPays_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The as cast yields null for any argument that is not an AutoPayComponentObject.
                // Any exception in this handler is logged.
                var componentObject = e.Argument as AutoPayComponentObject;
            }
            catch (Exception exception)
            {
                App.LogError(exception);
            }
        }

        /// <summary>
        /// _workerAutoPays_RunWorkerCompleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _workerAutoPays_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Any exception here, including a missing result, is caught and logged, and the
                // list is left as it was.
                AutoPayComponentObject result = e.Result as AutoPayComponentObject;

                myAutoPayRequest[] theRequests = null;
                theRequests = result.autoPayRequests;
                // Each row's ResultString is copied into its service Status before the batch is
                // checked for changes.
                foreach (myAutoPayRequest request in theRequests)
                {
                    request.AutoPayRequest.Status = request.ResultString;
                }

                // Only a batch that reports bDidSomething marks the window dirty and rebuilds the
                // list.
                if (result.bDidSomething)
                {
                    IsDirty = true;

                    App.WaitCursorChange();
                    List<_AutoPayRequest> requests = new List<_AutoPayRequest>();
                    foreach (myAutoPayRequest request in AutoPayRequests)
                    {
                        requests.Add(request.AutoPayRequest);
                    }

                    // Keeps only the batch rows that are still unprocessed and reselects them so
                    // they can be retried. For example, in a batch of three where two were
                    // processed, one row remains and it is selected.
                    List<myAutoPayRequest> filteredRequests = new List<myAutoPayRequest>();
                    foreach (myAutoPayRequest request in theRequests)
                    {
                        if (!(request.AutoPayRequest.IsProcessed))
                        {
                            request.IsSelected = true;
                            filteredRequests.Add(request);
                        }
                    }
                    // Replaces the whole list with the filtered batch rows, so rows that were not
                    // in the batch drop out of the view.
                    AutoPayRequests = filteredRequests.ToArray();
                    App.WaitCursorChange(true);
                }
            }
            catch (Exception exception)
            {
                App.LogError(exception);
            }
        }

        /// <summary>
        /// _workerGate_DoWork
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _workerGate_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on a pool thread. On a successful AddCommands call the command array is set to
            // null to mark the commands as sent. Exceptions are not caught here; BackgroundWorker
            // hands them to the completion handler through e.Error.
            var componentObject = e.Argument as AutoPayComponentObject;
            if ((componentObject.gateCommands != null) && (componentObject.gateCommands.Length > 0))
            {
                var responsy = App.estClient.AddCommands(componentObject.gateCommands, App.RegistrationAuthorization);
                if (responsy.Success)
                {
                    componentObject.gateCommands = null;
                }
            }
        }
        /// <summary>
        /// _workerGate_RunWorkerCompleted
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _workerGate_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // lets check for commands that need to be sent and try once more
            App.ProcessPendingGateCommands();
        }

        #endregion
        #endregion



        #endregion

        #region GUI Stuff

        #region Buttons List

        /// <summary>
        /// Button_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's Tag must hold a contract Guid. The first contract the service
            // returns opens in a non-modal ContractDetailWindow owned by the main window, which
            // also supplies the billing plans. Any failure, including an empty contract array,
            // ends in App.LogError.
            try
            {
                _Contract[] contracts = App.estClient.GetContracts((Guid)((Button)sender).Tag, true, false,
                    App.RegistrationAuthorization);
                var window = new ContractDetailWindow
                {
                    Owner = Application.Current.MainWindow,
                    contractDetailControl = { BillingPlans = ((MainWindow)Application.Current.MainWindow).billingPlansList },
                    Location = Location,
                    Contract = contracts[0]
                };
                window.Show();
            }
            catch (Exception exception)
            {
                App.LogError(exception);
            }
        }

        #endregion


        #region Buttons

        /// <summary>
        /// buttonClear_Click
        /// /// 
        /// /// Removes the items in the pending charges list without processing them
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            // After a confirmation that defaults to No, it flags every selected row IsCancelled
            // and sends the whole list to UpdatePendingAutoPayItem in one call. The service call
            // and reload happen only if at least one row was flagged.
            bool bDirty = false;
            try
            {
                MessageBoxResult res = App.MessageBoxShow(
                    "Remove the selected entries from the list without processing the charges? ",
                    FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question,
                    MessageBoxResult.No);
                if (res == MessageBoxResult.Yes)
                {
                    List<_AutoPayRequest> requested = new List<_AutoPayRequest>();
                    foreach (myAutoPayRequest request in AutoPayRequests)
                    {
                        if (request != null)
                        {
                            // Every non-null row goes into the update, selected or not. Unselected
                            // rows are therefore resent with their current values.
                            requested.Add(request.AutoPayRequest);
                            if (request.IsSelected)
                            {
                                request.AutoPayRequest.IsCancelled = true;
                                bDirty = true;
                            }
                        }
                    }

                    if (bDirty)
                    {
                        App.WaitCursorChange();

                        var responsy = App.estClient.UpdatePendingAutoPayItem(requested.ToArray(), App.RegistrationAuthorization);
                        // On failure the first error description is shown, and the method returns
                        // before the reload and before EnableButtons.
                        if (!responsy.Success)
                        {
                            App.WaitCursorChange(true);

                            App.MessageBoxShow(responsy.ErrorDescription[0]);

                            return;
                        }

                        // Copied on the UI thread for _worker_DoWork, which then reloads the list
                        // so it reflects the server after the cancellation.
                        _locationId = Location.LocationId;

                        _worker.RunWorkerAsync();
                    }
                }
                // Runs whether the user answered Yes or No, recomputing the button states from the
                // current selection.
                EnableButtons();
            }
            catch (Exception exception)
            {
                App.LogError(exception);
            }
        }

        /// <summary>
        /// buttonClearAll_Click
        /// Unselects all pending items in the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClearAll_Click(object sender, RoutedEventArgs e)
        {
            // Unselects every non-null row and refreshes the view so the check boxes update. The
            // three action buttons are then disabled even if the list was null.
            if (AutoPayRequests != null)
            {
                foreach (myAutoPayRequest request in AutoPayRequests)
                {
                    if (request != null)
                    {
                        request.IsSelected = false;
                    }
                }

                var view = CollectionViewSource.GetDefaultView(listDocs.ItemsSource) as ListCollectionView;
                if (view != null) view.Refresh();
            }

            EnableAllButtons(false);
        }

        /// <summary>
        /// buttonClose_Click
        /// Closes the pending charges window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            // If a batch changed data, the owning MainWindow reloads its units; Owner must
            // therefore be a MainWindow.
            if (IsDirty)
            {
                ((MainWindow)Owner).LoadFacilityUnits(false);
            }

            // Credentials are reloaded into App.fa through SetFaps when the location has
            // processors and App.fa exists. This pauses the calling thread two seconds for each
            // matching processor.
            if ((Location.Processors != null) && (Location.Processors.Length > 0))
            {
                if (App.fa != null)
                {
                    SetFaps();
                }
            }
            // The main window is focused before this window closes. Closing still passes through
            // Window_Closing, which can cancel it while a worker is busy.
            Application.Current.MainWindow.Focus();
            Close();
        }

        /// <summary>
        /// buttonProcess_Click
        /// Processes the selected items in the pending charges list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonProcess_Click(object sender, RoutedEventArgs e)
        {
            // The button stays disabled while ProcessCards runs. When ProcessCards shows the
            // StatusWindow modally, that means until the dialog closes, which blocks repeat clicks
            // during a batch.
            buttonProcess.IsEnabled = false;
            ProcessCards();
            buttonProcess.IsEnabled = true;
        }

        private void ButtonProcess_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // A double click still raises the normal click, so this only adds a warning on top of
            // whatever the first click started.
            App.MessageBoxShow("Please click the Process button only once to prevent multiple charges on your auto payments.", "Warning", MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// buttonProcessEftFile_Click
        /// Processes a transaction return or rejection file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonProcessEftFile_Click(object sender, RoutedEventArgs e)
        {
            // Asks for either a returned-payment (NSF) file or a rejection file and gets its
            // entries from td. Each entry is matched to a transaction by reference number.
            // Returned entries post a returned check unless already handled; rejected entries post
            // a reversal. Every failure is shown per entry and the loop continues. An entry with
            // no reference asks whether to skip it or stop the whole import. Entries applied
            // before a stop stay applied.
            ProcessEftFileWindow filePopUp = new ProcessEftFileWindow
            {
                Owner = this
            };

            try
            {
                if (filePopUp.ShowDialog() == true)
                {
                    TD td = new TD();
                    if (filePopUp.bNsfFile)
                    {
                        List<TD.EftTransactionReturn> returnedEfts = new List<TD.EftTransactionReturn>();
                        // FileMode.Open requires an existing file; otherwise it throws and the
                        // outer catch logs the error. The stream stays open while every entry is
                        // sent to the service.
                        using (FileStream nsfFileToRead = new FileStream(filePopUp.fileLocation, FileMode.Open))
                        {
                            returnedEfts = td.ReadEftReturnedFile(nsfFileToRead);

                            if (returnedEfts != null && returnedEfts.Count > 0)
                            {
                                foreach (TD.EftTransactionReturn returnedEft in returnedEfts)
                                {
                                    if (!string.IsNullOrEmpty(returnedEft.ReferenceNumber))
                                    {
                                        _TransactionParent transactionReturned = App.estClient.GetTransactionByReference(returnedEft.ReferenceNumber, App.RegistrationAuthorization);
                                        if (transactionReturned != null)
                                        {
                                            // A transaction counts as already handled if any of
                                            // its child transactions is Reversed or NSF. In that
                                            // case nothing is posted and the unit name is shown
                                            // instead.
                                            bool bAlreadyReturned = transactionReturned.Transactions.Any(tran => tran.Transaction.Reversed);
                                            bool bAlreadyNSF = transactionReturned.Transactions.Any(tran => tran.Transaction.NSF);
                                            if (!bAlreadyReturned && !bAlreadyNSF)
                                            {
                                                var respo = App.estClient.ProcessReturnedCheck(transactionReturned.Parent.TransactionId, App.RegistrationAuthorization);
                                                if (respo.Success == false)
                                                {
                                                    App.MessageBoxShow("Unable to return check for transaction: " + transactionReturned.Parent.TransactionId.ToString("D"));
                                                }
                                            }
                                            else
                                            {
                                                // Only the first contract returned is used, to name
                                                // the unit in the message.
                                                _Contract[] contracts = App.estClient.GetContracts(transactionReturned.Parent.ContractId, true, false, App.RegistrationAuthorization);
                                                string unitName = contracts[0].Unit.Name;
                                                App.MessageBoxShow("EFT has already been returned! Unit: " + unitName);
                                            }
                                        }
                                        else
                                        {
                                            App.MessageBoxShow("Unable to find transaction linked to reference: " + returnedEft.ReferenceNumber);
                                        }
                                    }
                                    else
                                    {
                                        // Yes skips this entry and No ends the import. Any other
                                        // result falls through, and the loop moves to the next
                                        // entry just as with Yes.
                                        MessageBoxResult result = App.MessageBoxShow("Reference number was empty or not given, continue?",
                                            "Bad Reference", MessageBoxButton.YesNo, MessageBoxImage.Error);
                                        if (result == MessageBoxResult.Yes)
                                        {
                                            continue;
                                        }
                                        else if (result == MessageBoxResult.No)
                                        {
                                            // Leaving here disposes the file stream through the
                                            // using block. Entries processed earlier in the loop
                                            // are not undone.
                                            return;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                App.MessageBoxShow("Unable to read file or find any return entries");
                            }
                        }
                        
                    }
                    else if (filePopUp.bRejectFile)
                    {
                        // Rejection entries follow the same loop as returns but are not checked
                        // for earlier reversals. Each match posts ProcessReverseTransaction on the
                        // parent transaction.
                        List<TD.EftTransactionRejected> rejectedEfts = new List<TD.EftTransactionRejected>();
                        using (FileStream rejectFileToRead = new FileStream(filePopUp.fileLocation, FileMode.Open))
                        {
                            rejectedEfts = td.ReadEftRejectedFile(rejectFileToRead);
                            if (rejectedEfts != null && rejectedEfts.Count > 0)
                            {
                                foreach (TD.EftTransactionRejected rejectedEft in rejectedEfts)
                                {
                                    if (!string.IsNullOrEmpty(rejectedEft.ReferenceNumber))
                                    {
                                        _TransactionParent transactionRejected = App.estClient.GetTransactionByReference(rejectedEft.ReferenceNumber, App.RegistrationAuthorization);
                                        if (transactionRejected != null)
                                        {
                                            var respo = App.estClient.ProcessReverseTransaction(transactionRejected.Parent.TransactionId, App.RegistrationAuthorization);
                                            if (respo.Success == false)
                                            {
                                                App.MessageBoxShow("Unable to reverse transaction: " + transactionRejected.Parent.TransactionId.ToString("D"));
                                            }
                                        }
                                        else
                                        {
                                            App.MessageBoxShow("Unable to find transaction linked to reference: " + rejectedEft.ReferenceNumber);
                                        }
                                    }
                                    else
                                    {
                                        MessageBoxResult result = App.MessageBoxShow("Reference number was empty or not given, continue?",
                                            "Bad Reference", MessageBoxButton.YesNo, MessageBoxImage.Error);
                                        if (result == MessageBoxResult.Yes)
                                        {
                                            continue;
                                        }
                                        else if (result == MessageBoxResult.No)
                                        {
                                            return;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                App.MessageBoxShow("Unable to read file or find any rejection entries");
                            }
                        }
                    }
                    else
                    {
                        // Reached when the dialog closed with true but set neither file-type flag.
                        App.MessageBoxShow("Unknown file type");
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }

        }

        /// <summary>
        /// buttonValriviaEft_Click
        /// Generates a transaction return or rejection file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonValriviaEft_Click(object sender, RoutedEventArgs e)
        {
            // Builds an EFT output file from the selected rows whose contract is flagged AutoPay
            // in the main window. For each one the live balance is checked. A balance of zero or
            // less cancels the request and adds a comment. Otherwise, for an ACH contract outside
            // preview mode, a payment is posted through the service and its EFT line is kept. In
            // preview mode nothing is posted and each line uses "Preview Mode" as its check
            // number. Rows that cannot form a valid line are listed at the end.
            var filePopUp = new GenerateEFTFileWindow();
            // Topmost keeps the setup dialog above this window and the main window.
            filePopUp.Topmost = true;

            Mouse.OverrideCursor = Cursors.AppStarting;

            var unitsWithError = new List<string>();

            try
            {
                // Only contracts flagged AutoPay are candidates. If there are none, the method
                // stops before the dialog is shown.
                List<_ContractListItem> contracts =
                    ((MainWindow)Application.Current.MainWindow).Contracts.Where(c => c.AutoPay).ToList();

                if (contracts == null || contracts.Count == 0)
                {
                    App.MessageBoxShow("Unable to retrieve contracts on autopay from main window");
                    return;
                }

                // The busy cursor is cleared while the user fills in the dialog, then set again
                // for the export loop.
                Mouse.OverrideCursor = null;

                if (filePopUp.ShowDialog() == true)
                {
                    Mouse.OverrideCursor = Cursors.AppStarting;

                    if (AutoPayRequests != null && AutoPayRequests.Length > 0)
                    {
                        TD td = new TD();
                        List<TD.EftTransaction> eftTransactions = new List<TD.EftTransaction>();

                        foreach (myAutoPayRequest req in AutoPayRequests)
                        {
                            // Unselected rows, and rows whose ContractId is not among the AutoPay
                            // contracts, are skipped without a message.
                            if (req.IsSelected == true)
                            {
                                _ContractListItem contractListItem = contracts.FirstOrDefault(c => c.ContractId == req.AutoPayRequest.ContractId);
                                if (contractListItem != null)
                                {
                                    // The balance is fetched from the service rather than taken
                                    // from the row, so a payment made since the list loaded is
                                    // taken into account.
                                    var outstandingBalance = App.estClient.GetContractBalance(contractListItem.ContractId, App.RegistrationAuthorization);

                                    // For example, a balance of 0.00 or -5.00 cancels the request,
                                    // while 0.01 continues to the charge path.
                                    if (outstandingBalance <= 0.00m)
                                    {
                                        req.IsSelected = false;
                                        req.AutoPayRequest.Status = "Not Charged";
                                        req.AutoPayRequest.IsCancelled = true;
                                        req.ResultString = "Customer no longer has an outstanding balance. Cancelled";
                                        // The comment records the balance seen at this moment,
                                        // stamped with local time and the current employee's name
                                        // and id.
                                        _Comment cancelComment = new _Comment
                                        {
                                            Timestamp = DateTime.SpecifyKind(DateTime.Now, DateTimeKind.Local),
                                            User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                                            UserId = App.CurrentEmployee.EmployeeId,
                                            ContractId = req.AutoPayRequest.ContractId,
                                            Comment = string.Format("Autopayment was cancelled due to contract balance being $0.00 or less. Balance at time of autopayment attempt: ${0}", outstandingBalance.ToString())
                                        };

                                        // The comment and the cancelled request are saved; neither
                                        // response is checked.
                                        App.estClient.UpdateComments(new[] { cancelComment }, App.RegistrationAuthorization);
                                        App.estClient.UpdatePendingAutoPayItem(new[] { req.AutoPayRequest }, App.RegistrationAuthorization);
                                    }
                                    else
                                    {
                                        var contract =
                                            App.estClient.GetContracts(contractListItem.ContractId, true, false,
                                                App.RegistrationAuthorization)[0];
                                        // A row whose routing number is still the "Auto CC" marker
                                        // ends the whole export with a message. Payments already
                                        // posted for earlier rows stay posted, and no file is
                                        // written.
                                        if (req.AutoPayRequest.AutoPayItem.RoutingNumber != "Auto CC")
                                        {
                                            // Only contracts whose autopay type is ACH produce EFT
                                            // lines. Other types are skipped without a message.
                                            if (contract.AutoPayType == EnumAutoPayTypes.ACH)
                                            {
                                                if (filePopUp.PreviewMode == false)
                                                {
                                                    // create a new cart for the ProcessPayment function to use. Set it up with everything it needs
                                                    var cart = CreateEmptyCart();

                                                    // Asks the service for a new check-payment
                                                    // transaction with Guid.Empty. Its TransactionId and
                                                    // OrderId identify this payment in the cart and in
                                                    // the check number.
                                                    Response_PayTran response = App.estClient.GetPaymentTransaction(Guid.Empty, EnumTransactionTypes.PaymentCheck, App.RegistrationAuthorization);
                                                    cart.Payment.ContractId = contractListItem.ContractId;
                                                    cart.Payment.CheckTransaction = response.TransactionId;
                                                    cart.Payment.CheckProcessed = true;
                                                    cart.TransactionCart.Contract = contract;
                                                    cart.TransactionCart.ContractId = contractListItem.ContractId;

                                                    if (response.Success)
                                                    {
                                                        // Pads the order id to six digits. For example,
                                                        // OrderId 42 becomes "000042" and 12345 becomes
                                                        // "012345"; ids of six or more digits are used
                                                        // unchanged.
                                                        string orderNumber = response.OrderId.ToString();
                                                        switch (orderNumber.Length)
                                                        {
                                                            case 1:
                                                                orderNumber = "00000" + orderNumber;
                                                                break;
                                                            case 2:
                                                                orderNumber = "0000" + orderNumber;
                                                                break;
                                                            case 3:
                                                                orderNumber = "000" + orderNumber;
                                                                break;
                                                            case 4:
                                                                orderNumber = "00" + orderNumber;
                                                                break;
                                                            case 5:
                                                                orderNumber = "0" + orderNumber;
                                                                break;
                                                        }

                                                        // The check number is today's date as yyyyMMdd, then
                                                        // the LocationCode, then the padded order id, for
                                                        // example eight date digits followed by the code and
                                                        // "000042". The same string becomes the EFT line's
                                                        // check number, the payment status text and the
                                                        // processor transaction id.
                                                        string uniqueCheckNumber = DateTime.Today.ToString("yyyyMMdd") + Location.LocationCode + orderNumber;
                                                        cart.Payment.CheckPayment.m_CheckNumber = uniqueCheckNumber;
                                                        cart.Payment.CheckBalance = req.AutoPayRequest.Balance;

                                                        // The payee name is the business name for business
                                                        // contracts. Otherwise it is the non-empty
                                                        // BillingName, or else FirstName plus a space plus
                                                        // LastName.
                                                        TD.EftTransaction eftTransaction = td.CreateEftTransaction(req.AutoPayRequest.AutoPayItem.AccountNumber, req.AutoPayRequest.Balance, req.AutoPayRequest.AutoPayItem.RoutingNumber,
                                                            req.AutoPayRequest.ContractItem.Business ? req.AutoPayRequest.ContractItem.BusinessName : !string.IsNullOrEmpty(req.AutoPayRequest.AutoPayItem.BillingName) ? req.AutoPayRequest.AutoPayItem.BillingName : req.AutoPayRequest.AutoPayItem.FirstName + " " + req.AutoPayRequest.AutoPayItem.LastName,
                                                            uniqueCheckNumber);
                                                        // A line is valid only with a non-empty account
                                                        // number, routing number and name, and an amount
                                                        // above zero.
                                                        if (!string.IsNullOrEmpty(eftTransaction.AccountNumber) && !string.IsNullOrEmpty(eftTransaction.RoutingNumber) && eftTransaction.Amount > 0.00m && !string.IsNullOrEmpty(eftTransaction.NameOnCheck))
                                                        {
                                                            // Order matters: status and processor id are stored,
                                                            // the payment is posted, follow-up processing runs,
                                                            // the request is marked processed, and only then is
                                                            // the line kept. A line therefore reaches the file
                                                            // only once its payment is recorded.
                                                            App.estClient.UpdatePaymentStatus(response.TransactionId, "EFT: " + uniqueCheckNumber, "", App.RegistrationAuthorization);
                                                            App.estClient.UpdateProcessorTransactionId(response.TransactionId, uniqueCheckNumber, App.RegistrationAuthorization);
                                                            var responseSaveTransaction = App.estClient.ProcessPayment(cart, false, App.RegistrationAuthorization);
                                                            if (responseSaveTransaction.Success)
                                                            {
                                                                App.estClient.ProcessPaymentAftermath(contractListItem.ContractId, App.RegistrationAuthorization);
                                                                req.AutoPayRequest.IsProcessed = true;
                                                                App.estClient.UpdatePendingAutoPayItem(new[] { req.AutoPayRequest }, App.RegistrationAuthorization);
                                                                eftTransactions.Add(eftTransaction);
                                                            }
                                                            else
                                                            {
                                                                App.MessageBoxShow("Unable to process payment in Storage Commander. Unit: " + contractListItem.UnitName);
                                                                // Stopping here still saves the file for rows that
                                                                // were already recorded earlier in this loop.
                                                                break;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // An invalid line marks the payment transaction's
                                                            // status as an error and adds the unit to the error
                                                            // list. No payment is posted.
                                                            App.estClient.UpdatePaymentStatus(response.TransactionId, "Error creating EFT Transaction", string.Empty, App.RegistrationAuthorization);
                                                            unitsWithError.Add(req.AutoPayRequest.ContractItem.UnitName);
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // A failed transaction request ends the export. No
                                                        // file is written, even for rows already posted
                                                        // earlier in the loop.
                                                        App.MessageBoxShow("Unable to create payment transaction for contract: " + contractListItem.ContractId);
                                                        return;
                                                    }
                                                }
                                                else
                                                {
                                                    // Preview uses a longer name chain. When BillingName
                                                    // is empty and both autopay first and last names are
                                                    // empty, the contract entity's first and last names
                                                    // are used instead.
                                                    TD.EftTransaction eftTransaction = td.CreateEftTransaction(req.AutoPayRequest.AutoPayItem.AccountNumber, req.AutoPayRequest.Balance, req.AutoPayRequest.AutoPayItem.RoutingNumber,
                                                        req.AutoPayRequest.ContractItem.Business ? req.AutoPayRequest.ContractItem.BusinessName : !string.IsNullOrEmpty(req.AutoPayRequest.AutoPayItem.BillingName) ? req.AutoPayRequest.AutoPayItem.BillingName
                                                                : string.IsNullOrEmpty(req.AutoPayRequest.AutoPayItem.FirstName + req.AutoPayRequest.AutoPayItem.LastName) ? contract.Entity.FirstName + " " + contract.Entity.LastName
                                                                    : req.AutoPayRequest.AutoPayItem.FirstName + " " + req.AutoPayRequest.AutoPayItem.LastName
                                                        , "Preview Mode");
                                                    if (!string.IsNullOrEmpty(eftTransaction.AccountNumber) && !string.IsNullOrEmpty(eftTransaction.RoutingNumber) && eftTransaction.Amount > 0.00m && !string.IsNullOrEmpty(eftTransaction.NameOnCheck))
                                                    {
                                                        eftTransactions.Add(eftTransaction);
                                                    }
                                                    else
                                                    {
                                                        unitsWithError.Add(req.AutoPayRequest.ContractItem.UnitName);
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            App.MessageBoxShow("Error. Routing number is still set to \"Auto CC\". Unit: " + contractListItem.UnitName);
                                            return;
                                        }
                                    }
                                }
                            }
                        }

                        // Lines from either mode go to CreateEftOutputFile with the originator
                        // values entered in the dialog, and the user chooses where to save the
                        // text. Cancelling the save dialog discards the text, while payments
                        // already posted remain.
                        if (eftTransactions.Count > 0)
                        {
                            string eftFile = td.CreateEftOutputFile(eftTransactions, filePopUp.origIdNumber, filePopUp.facName,
                                filePopUp.institutionTransitNumber, filePopUp.origAcctNumber, filePopUp.fileCreationNumber);
                            var saveFileDialog = new SaveFileDialog
                            {
                                Filter = "Text File (*.txt)|*.txt",
                                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop)
                            };
                            if (saveFileDialog.ShowDialog() == true)
                            {
                                File.WriteAllText(saveFileDialog.FileName, eftFile);
                            }
                        }
                        else
                        {
                            App.MessageBoxShow("No transactions were found to export!");
                        }

                        // Lists every unit whose line could not be formed, one per line, after the
                        // file step, whether or not a file was saved.
                        if (unitsWithError.Count > 0)
                        {
                            string errorUnits = "The following units were unable to be processed in the EFT file and no payments were recorded in their ledger: \n";
                            foreach (string unit in unitsWithError)
                            {
                                errorUnits += "\n" + unit;
                            }
                            errorUnits += "\n\nPlease check the tenant's EFT credentials and contact Technical Support for assistance";
                            App.MessageBoxShow(errorUnits, "EFT Units in Error", MessageBoxButton.OK, MessageBoxImage.Error);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The cursor is reset here and again in finally, so an exception never leaves the
                // busy cursor showing.
                App.LogError(ex);
                Mouse.OverrideCursor = null;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }

            Mouse.OverrideCursor = null;

        }

        /// <summary>
        /// For every AutoPay contract with ACH type, it regenerates a bank token through scPay and
        /// saves the returned PayerIdentifier and processor id as the contract's autopay token. Any
        /// exception resets the cursor and is logged.
        /// </summary>
        private void buttonResetSCPayAch_Click(object sender, RoutedEventArgs e)
        {
            _Processor processor = null;
            try
            {
                Mouse.OverrideCursor = Cursors.AppStarting;

                if (Location.Processors != null)
                {
                    // Counts processors of the pay type used by scPay. With more than one of them
                    // the combo selection is used; with exactly one among several, that one is
                    // taken directly. A location with a single processor takes it only if it has
                    // that type.
                    if (Location.Processors.Length > 1)
                    {
                        int iCnt = 0;
                        foreach (_Processor processor1 in Location.Processors)
                        {
                            if (processor1.ProcessorType == EnumProcessorTypes.StorageCommanderPay)
                            {
                                iCnt++;
                            }
                        }

                        if (iCnt > 1)
                        {
                            processor = comboProcessor.SelectedItem as _Processor;
                        }
                        else
                        {
                            processor = Location.Processors.FirstOrDefault(pro => pro.ProcessorType == EnumProcessorTypes.StorageCommanderPay);
                        }
                    }
                    else if (Location.Processors.Length == 1)
                    {
                        processor = Location.Processors.FirstOrDefault(pro => pro.ProcessorType == EnumProcessorTypes.StorageCommanderPay);
                    }

                    List<_ContractListItem> contracts = ((MainWindow)Application.Current.MainWindow).Contracts.Where(c => c.AutoPay).ToList();

                    if (contracts == null || contracts.Count == 0)
                    {
                        App.MessageBoxShow("Unable to retrieve contracts on autopay from main window");
                        return;
                    }

                    foreach (var contractListItem in contracts)
                    {
                        var contract =
                            App.estClient.GetContracts(contractListItem.ContractId, true, false,
                                App.RegistrationAuthorization)[0];

                        // A contract whose lookup has an empty id is reported and skipped; the
                        // loop continues with the next contract.
                        if (contract != null && contract.ContractId != Guid.Empty)
                        {
                            if (contract.AutoPayType == EnumAutoPayTypes.ACH)
                            {
                                var scPay = new StorageCommanderPay
                                {
                                    LanguagePreferenceMerchant = Location.DefaultCulture
                                };

                                // The processor's MerchantId authenticates scPay. Debug mode is
                                // switched on for the test merchant id or when the app itself runs
                                // in debug.
                                scPay.SetAuthenticationData(processor.MerchantId);

                                if (processor.MerchantId == "StorageCommander-TestMerchant")
                                {
                                    scPay.IsDebug = true;
                                }

                                if (App.IsDebug)
                                    scPay.IsDebug = true;

                                //Add check info to the processor's checks.
                                scPay.m_checks = new Velsatro.Financial.Processing.Check
                                {
                                    m_AccountClass = (Velsatro.Financial.Processing.AccountClass)contract.AutoPayInfo.AccountClass,
                                    m_AccountNumber = contract.AutoPayInfo.AccountNumber,
                                    m_AccountType = (Velsatro.Financial.Processing.AccountType)contract.AutoPayInfo.AccountType,
                                    m_BankNumber = contract.AutoPayInfo.BankNumber,
                                    m_CheckNumber = "ACH",
                                    m_RoutingNumber = contract.AutoPayInfo.RoutingNumber,
                                    m_FirstName = string.IsNullOrEmpty(contract.AutoPayInfo.FirstName) ? contract.Entity.FirstName : contract.AutoPayInfo.FirstName,
                                    m_LastName = string.IsNullOrEmpty(contract.AutoPayInfo.LastName) ? contract.Entity.LastName : contract.AutoPayInfo.LastName,
                                    m_CompanyName = contract.Entity.IsBusiness ? (string.IsNullOrEmpty(contract.AutoPayInfo.BusinessName) ? contract.Entity.BusinessName : contract.AutoPayInfo.BusinessName) : String.Empty

                                };

                                // The check data above falls back to the contract entity's names
                                // when the autopay record's names are empty, and uses a company
                                // name only for business entities. Only a non-empty
                                // PayerIdentifier is saved; an empty one leaves the contract
                                // unchanged without a message.
                                scPay.GenerateToken();
                                if (!String.IsNullOrEmpty(scPay.PayerIdentifier))
                                {
                                    contract.AutoPayInfo.Token = scPay.PayerIdentifier;
                                    contract.AutoPayInfo.ProcessorId = processor.ProcessorId;
                                    var responsy = App.estClient.UpdateAutoPayInfo(contract.ContractId, contract.AutoPayInfo, EnumAutoPayTypes.ACH, App.RegistrationAuthorization);
                                    if (!responsy.Success)
                                    {
                                        App.MessageBoxShow("Unable to update autopay for unit: " + contract.Unit.Name);
                                    }
                                }
                            }
                        }
                        else
                        {
                            App.MessageBoxShow("Unable to acquire autopay information for unit: " + contractListItem.UnitName);
                            continue;
                        }
                    }

                    // Shown after the loop whether or not some contracts failed; failures were
                    // reported one by one above.
                    App.MessageBoxShow("Complete!");

                    Mouse.OverrideCursor = null;
                }
                else
                {
                    App.MessageBoxShow("Unable to find any Storage Commander Pay processors");
                    return;
                }
            }
            catch (Exception exc)
            {
                Mouse.OverrideCursor = null;
                App.LogError(exc);
            }
            Mouse.OverrideCursor = null;
        }

        /// <summary>
        /// buttonSelectAll_Click
        /// Selects every item in the list
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSelectAll_Click(object sender, RoutedEventArgs e)
        {
            // Selects every non-null row, refreshes the view, then enables the three action
            // buttons even when the list is null or empty.
            if (AutoPayRequests != null)
            {
                foreach (myAutoPayRequest request in AutoPayRequests)
                {
                    if (request != null)
                    {
                        request.IsSelected = true;
                    }
                }
            }

            var view = CollectionViewSource.GetDefaultView(listDocs.ItemsSource) as ListCollectionView;
            if (view != null) view.Refresh();

            EnableAllButtons(true);
        }
        #endregion

        /// <summary>
        /// checkSelected_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkSelected_Click(object sender, RoutedEventArgs e)
        {
            // Any check-box click recomputes the button states from the whole list.
            EnableButtons();
        }

        /// <summary>
        /// When the location's type is the one SetFaps looks for, SetFaps runs once for each
        /// processor of that same type. With two such processors the credentials are applied twice,
        /// and each run sleeps two seconds per match.
        /// </summary>
        private void comboProcessor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (Location.Processors != null && Location.Processors.Length > 0)
            {
                foreach (_Processor processor in Location.Processors)
                {
                    if (Location.ProcessorType == EnumProcessorTypes.FirstAmerican && processor.ProcessorType == EnumProcessorTypes.FirstAmerican)
                    {
                        SetFaps();
                    }
                }
            }
        }

        /// <summary>
        /// Builds a payment-mode cart with every nested object allocated: transaction cart, both
        /// shopping carts, check, credit and debit payment buckets, and move-out options set to no
        /// balance option. The ACH branch of the EFT export fills in the contract, check
        /// transaction and check number afterwards.
        /// </summary>
        private _CartContainer CreateEmptyCart()
        {
            _CartContainer cart = new _CartContainer
            {
                TransactionCart = new _TransactionCart
                {
                    EngineMode = EnumTransactionEngineMode.Payment,
                    IsCalculated = false,
                    Cart = new _ShoppingCart()
                }
            };
            cart.Payment = new _PaymentBucket
            {
                CheckPayment = new ESTServices.Check { m_AccountType = ESTServices.AccountType.Checking }, // just set the account type and never leave these fields null
                CreditCardPayment = new ESTServices.CreditCard(),
                DebitCardPayment = new ESTServices.DebitCard()
            };
            cart.ShoppingCart = new _ShoppingCart();
            cart.TransactionCart.MoveOutOptions = new _MoveOutOptions { BalanceOption = EnumMoveOutBalanceOptions.None };
            return cart;
        }

        /// <summary>
        /// EnableAllButtons
        /// </summary>
        /// <param name="Enable"></param>
        private void EnableAllButtons(bool Enable)
        {
            // Switches the three selection-dependent buttons together; the EFT, reset and
            // processor controls are left as they are.
            if (Enable)
            {
                buttonProcess.IsEnabled = true;
                buttonClear.IsEnabled = true;
                buttonClearAll.IsEnabled = true;
            }
            else
            {
                buttonProcess.IsEnabled = false;
                buttonClear.IsEnabled = false;
                buttonClearAll.IsEnabled = false;
            }

        }

        /// <summary>
        /// EnableButtons
        /// </summary>
        private void EnableButtons()
        {
            // Enables the three action buttons when at least one row is selected, stopping at the
            // first selected row. It expects AutoPayRequests to be loaded with no null rows.
            bool bEnable = false;

            foreach (myAutoPayRequest request in AutoPayRequests)
            {
                if (request.IsSelected)
                {
                    bEnable = true;
                    break;
                }
            }

            buttonProcess.IsEnabled = bEnable;
            buttonClear.IsEnabled = bEnable;
            buttonClearAll.IsEnabled = bEnable;
        }
        /// <summary>
        /// GetContractBalance
        /// </summary>
        /// <param name="ContractId"></param>
        /// <returns></returns>
        private decimal GetContractBalance(Guid ContractId)
        {
            // Returns the cached Balance of the first matching row in the main window's contract
            // list. It returns zero when that list is null or has no match, so a zero result does
            // not distinguish a paid-up contract from an unknown one.
            if (((MainWindow)Application.Current.MainWindow).Contracts != null)
            {
                foreach (_ContractListItem listItem in ((MainWindow)Application.Current.MainWindow).Contracts)
                {
                    if (listItem.ContractId == ContractId)
                    {
                        return listItem.Balance;
                    }
                }
            }
            return decimal.Zero;
        }


        /// <summary>
        /// ProcessCards
        /// Takes the selected cards in the window, creates a processing window and closes this window
        /// </summary>
        private void ProcessCards()
        {
            // If a window named windowProcessingAutoStatus is already open, it is restored and
            // focused and nothing else happens. Otherwise the method requires a combo choice when
            // the combo lists several processors, gathers the eligible selected rows, picks a
            // processor and opens a StatusWindow owned by this window.
            bool dirty = false;

            // Check to see if a function window is already active
            #region Check for existing windows

            foreach (Window w in Application.Current.Windows)
            {
                if (w.Name == "windowProcessingAutoStatus")
                {
                    // If they are clicking on process again, don't do anything
                    dirty = true;
                    w.WindowState = WindowState.Normal;
                    w.Focus();
                    break;
                }
            }

            #endregion

            if (!dirty)
            {
                List<myAutoPayRequest> requests = new List<myAutoPayRequest>();

                // A combo with several items forces the user to choose. The drop-down is opened to
                // prompt for a choice and the method returns without processing.
                if (comboProcessor.Items.Count > 1) // This location has multiple processors, the user should decide which one to use
                {
                    if (comboProcessor.SelectedIndex < 0 || comboProcessor.SelectedItem == null)
                    {
                        App.MessageBoxShow("Please select a credit card processor from the list.");
                        comboProcessor.IsDropDownOpen = true;
                        comboProcessor.Focus();
                        return;
                    }
                }

                foreach (myAutoPayRequest pendingPayment in AutoPayRequests)
                {
                    if (pendingPayment.IsSelected)
                    {
                        // Only selected rows that are unprocessed, uncancelled and have a Balance
                        // above zero are sent. For example, a selected row with balance 0 is
                        // silently left out.
                        if (!pendingPayment.AutoPayRequest.IsProcessed && (
                                               !pendingPayment.AutoPayRequest.IsCancelled && (pendingPayment.AutoPayRequest.Balance > decimal.Zero)))
                        {
                            requests.Add(pendingPayment);
                        }
                    }
                }

                // The status window receives the filtered rows, the current employee's name and
                // id, and this location.
                StatusWindow statusWindow = new StatusWindow
                {
                    AutoPayRequests = requests.ToArray(),
                    User = App.CurrentEmployee.Entity.FirstName + " " + App.CurrentEmployee.Entity.LastName,
                    UserId = App.CurrentEmployee.EmployeeId,
                    Location = Location,
                    Owner = this
                };

                // The processor is chosen by the first matching rule. A location of the type
                // tested here uses App.GetProcessorFromLocation. Several processors use the combo
                // selection. One processor uses the first entry with the same location id and
                // type, and Processor stays unset if none matches. No processors falls back to
                // App.GetProcessorFromLocation.
                if (Location.ProcessorType == EnumProcessorTypes.Cayan)
                {
                    statusWindow.Processor = App.GetProcessorFromLocation(Location);
                    statusWindow.originalProcessor = statusWindow.Processor;
                }
                else if (Location.Processors != null && Location.Processors.Length > 1)
                {
                    statusWindow.Processor = comboProcessor.SelectedItem as _Processor;
                    statusWindow.originalProcessor = statusWindow.Processor;
                }
                else if (Location.Processors != null && Location.Processors.Length > 0)
                {
                    foreach (_Processor tempProcessor in Location.Processors)
                    {
                        if (tempProcessor.LocationId == Location.LocationId && tempProcessor.ProcessorType == Location.ProcessorType)
                        {
                            statusWindow.Processor = tempProcessor;
                            statusWindow.originalProcessor = statusWindow.Processor;
                            break;
                        }
                    }
                }
                else
                {
                    // otherwise grab the processor from the location stuff
                    statusWindow.Processor = App.GetProcessorFromLocation(Location);
                    statusWindow.originalProcessor = statusWindow.Processor;
                }


                statusWindow.Owner = this;
                App.DoEvents();

                // With AllowActionsDuringAutopay off, the status window is modal and ProcessCards
                // returns only after it closes. With it on, ProcessCards returns at once, and the
                // window-name check above is what prevents a second status window.
                if (Properties.Settings.Default.AllowActionsDuringAutopay == false)
                {
                    statusWindow.ShowDialog();
                }
                else
                {
                    statusWindow.Show();
                }
            }
        }

        /// <summary>
        /// SetFaps
        /// Set up the FirstAmerican object.
        /// </summary>
        private void SetFaps()
        {
            // Applies App.fa credentials for every processor of this location with the matching
            // type, waiting two seconds before each, so the last match applied stays in effect.
            // Any failure is reported through App.LogError with a fixed message instead of the
            // exception.
            try
            {
                if ((Location.Processors != null) && (Location.Processors.Length > 0))
                {
                    foreach (_Processor processor in Location.Processors)
                    {
                        if ((processor.LocationId == Location.LocationId) && (processor.ProcessorType == EnumProcessorTypes.FirstAmerican))
                        {
                            Thread.Sleep(2000);
                            App.fa.SetAuthenticationData(new Guid(processor.GatewayId), processor.MerchantId,
                                processor.DeviceId, processor.TransCenterId, processor.RetailId, processor.BankId,
                                processor.AchDeviceId);
                        }
                    }
                }
            }
            catch (Exception)
            {
                App.LogError("Error loading First American credentials. Please check the formatting of each credential, close Storage Commander and try again. \n\nIf this error persists please call Technical Support.", false);
            }
        }

        /// <summary>
        /// Window_Closing
        /// Cancels the close if the background worker is still busy
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Closing is refused while any of the three workers runs, so no completion handler
            // runs against a closed window. Once all are idle each worker is unhooked, disposed
            // and nulled. A page view is then posted, and if the owning MainWindow flags pending
            // documents the user is offered that list. The flag is cleared whatever the answer.
            if ((_worker != null && _worker.IsBusy) || (_workerGate != null && _workerGate.IsBusy) || (_workerAutoPays != null && _workerAutoPays.IsBusy))
            {
                e.Cancel = true;
                return;
            }
            if (_worker != null)
            {
                if (!_worker.IsBusy)
                {
                    _worker.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                    _worker.DoWork -= _worker_DoWork;
                    _worker.Dispose();
                    _worker = null;
                }
                else
                {
                    e.Cancel = true;
                }
            }

            if (_workerGate != null)
            {
                if (!_workerGate.IsBusy)
                {
                    _workerGate.DoWork -= _workerGate_DoWork;
                    _workerGate.RunWorkerCompleted -= _workerGate_RunWorkerCompleted;
                    _workerGate.Dispose();
                    _workerGate = null;
                }
                else
                {
                    e.Cancel = true;
                }
            }

            if (_workerAutoPays != null)
            {
                if (!_workerAutoPays.IsBusy)
                {
                    _workerAutoPays.DoWork -= _workerAutoPays_DoWork;
                    _workerAutoPays.RunWorkerCompleted -= _workerAutoPays_RunWorkerCompleted;
                    _workerAutoPays.Dispose();
                    _workerAutoPays = null;
                    // The main window is focused once the last worker is released.
                    Application.Current.MainWindow.Focus();
                }
                else
                {
                    e.Cancel = true;
                }
            }
            // aiw must have been created by Window_Loaded before the window closes.
            aiw.PostPageView();

            if (((MainWindow)Owner)._hasDocuments)
            {
                MessageBoxResult result = App.MessageBoxShow(
                    "There are pending documents at this location.  Would you like to review the pending documents list?",
                    "Pending Documents Found", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No);
                if (result == MessageBoxResult.Yes)
                {
                    ((MainWindow)Owner).ShowPendingDocWindow();
                }
                ((MainWindow)Owner)._hasDocuments = false;
            }
        }

        /// <summary>
        /// Window_Loaded
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // The icon is copied from Owner, so the window needs an owner before it loads.
            Icon = Owner.Icon;
            aiw = new ApplicationInsightWindow("Pending Charges");

            // Location is checked before anything reads it. Returning here leaves the list empty
            // and the processor combo untouched.
            if (Location == null)
            {
                App.MessageBoxShow("The location is not set.  Processing cannot take place.");
                return;
            }

            // Rows supplied by the caller skip the fetch; only a null list starts _worker.
            if (AutoPayRequests == null)
            {
                App.WaitCursorChange();
                _locationId = Location.LocationId;

                _worker.RunWorkerAsync();
            }

            PanelProcessorSelection.Visibility = Visibility.Hidden;

            if (Location != null)
            {
                // A location without a processor list gets a single processor built from its own
                // settings, unless its type is None. Later code that walks Location.Processors
                // then finds it.
                if (Location.Processors == null || Location.Processors.Length == 0)
                {
                    if (Location.ProcessorType != EnumProcessorTypes.None)
                        Location.Processors = new[] { App.GetProcessorFromLocation(Location) };
                }
            }

            if (comboProcessor.Items != null)
            {
                // For one fixed facility id the processor panel is always shown. The saved
                // DefaultProcessor setting is matched by Description, and with no setting or no
                // match the first item is selected.
                if (App.RegistrationAuthorization.FacilityId == Guid.Parse("470450C0-7846-4550-8526-63424BD2D5A4"))
                {
                    PanelProcessorSelection.Visibility = Visibility.Visible;
                    if (string.IsNullOrEmpty(Properties.Settings.Default.DefaultProcessor))
                    {
                        comboProcessor.SelectedIndex = 0;
                    }
                    else
                    {
                        foreach (_Processor processor in comboProcessor.Items)
                        {
                            if (processor.Description == Properties.Settings.Default.DefaultProcessor)
                            {
                                comboProcessor.SelectedValue = processor.Description;
                            }
                        }

                        // Falls back to the first item when no Description matched the saved
                        // setting.
                        if (comboProcessor.SelectedValue == null)
                        {
                            comboProcessor.SelectedIndex = 0;
                        }
                    }
                }
                else if (comboProcessor.Items.Count > 1 && Location.ProcessorType != EnumProcessorTypes.StorageCommanderPay)
                {
                    PanelProcessorSelection.Visibility = Visibility.Visible;
                    if (string.IsNullOrEmpty(Properties.Settings.Default.DefaultProcessor))
                    {
                        comboProcessor.SelectedIndex = 0;
                    }
                    else
                    {
                        foreach (_Processor processor in comboProcessor.Items)
                        {
                            if (processor.Description == Properties.Settings.Default.DefaultProcessor)
                            {
                                comboProcessor.SelectedValue = processor.Description;
                            }
                        }

                        if (comboProcessor.SelectedValue == null)
                        {
                            comboProcessor.SelectedIndex = 0;
                        }
                    }
                }
                else if (comboProcessor.Items.Count == 1)
                {
                    // A single processor is selected automatically while the panel stays hidden,
                    // so ProcessCards never asks for a choice.
                    comboProcessor.SelectedIndex = 0;
                }
            }

            // The two EFT buttons become visible only for these two fixed company ids. For every
            // other company they keep their default visibility.
            if (App.RegistrationAuthorization.CompanyId == new Guid("AB98163C-D63D-4D4C-932B-F2B708C8DE0F") || App.RegistrationAuthorization.CompanyId == new Guid("0D1634F5-1E27-497E-AD2E-D4FCEE728039"))
            {
                buttonValriviaEft.Visibility = Visibility.Visible;
                buttonProcessEftFile.Visibility = Visibility.Visible;
            }

            // The reset button is shown only when the location uses the pay type handled by
            // buttonResetSCPayAch_Click and the current employee has this fixed id.
            if (Location.ProcessorType == EnumProcessorTypes.StorageCommanderPay)
            {
                if (App.CurrentEmployee.EmployeeId == Guid.Parse("4ab260dd-b484-416e-a630-398028574b1e"))
                {   // Just the Devs
                    buttonResetSCPayAch.Visibility = Visibility.Visible;
                }
            }
        }

        #endregion
    }
}
