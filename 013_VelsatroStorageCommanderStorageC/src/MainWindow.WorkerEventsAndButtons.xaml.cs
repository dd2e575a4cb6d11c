/*
 * Runs the main window's background loads and its command and button handlers. Each
 * BackgroundWorker pair splits the work: DoWork runs off the UI thread, calls the service client
 * or an HTTP endpoint, and leaves its result in a window field such as _gaugeData, _quickListData,
 * _workorders, _alerts or the _has* flags. The matching RunWorkerCompleted runs on the UI thread,
 * moves that field into a bound property or control, clears the field where it is a data object,
 * and calls App.WaitCursorChange(true). The route and control handlers open dialogs, edit
 * contracts through App.estClient, and reuse some tool windows that are already open. Most
 * handlers catch every exception and log it, so a failure ends only that one action.
 */
using QuaneniaSoftware.Windows.Controls;
using Velsatro.Financial.Processing;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Velsatro.StorageCommander.StorageCommanderV5.Misc;
using Velsatro.StorageCommander.StorageCommanderV5.Misc.Alerts;
using Newtonsoft.Json;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class MainWindow : Window
    {
        #region Worker Events


        /// <summary>
        /// Fetches the signature list for the location passed as the worker argument, then sends
        /// one status request for each signature sent within the last 15 days. Nothing is returned
        /// to the completed handler; results appear only in the log.
        /// </summary>
        private void _workerDocusign_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var workerSW = Stopwatch.StartNew();
                // ServicePointManager is process-wide, so this sets TLS 1.2 for every later
                // WebClient connection in the app, not just this one.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
                using (var WebClientClientConnection = new System.Net.WebClient())
                {
                    WebClientClientConnection.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json";
                    // e.Argument must be non-null here; a null argument throws, and the outer
                    // catch logs it, so no signatures are checked.
                    string url = "https://api.service.example/api/Signatures?loc=" + e.Argument.ToString();
                    if (App.IsDebug)
                    {
                        url += "&dbg=apisupport";
                    }

                    using (var reader = new StreamReader(WebClientClientConnection.OpenRead(url)))
                    {
                        var strResult = reader.ReadToEnd();
                        // An empty body skips the loop, and a body that deserializes to null or to
                        // an empty list does the same.
                        if (!string.IsNullOrEmpty(strResult))
                        {
                            var returnTypes = JsonConvert.DeserializeObject<List<DocuSignObject>>(strResult);

                            if (returnTypes != null && returnTypes.Count > 0)
                            {
                                foreach (DocuSignObject alert in returnTypes)
                                {
                                    // TimeSpan.Days truncates, so a signature sent 15 days and 23
                                    // hours ago still passes and one sent 16 days ago does not. A
                                    // SendDate in the future gives a negative count and also
                                    // passes.
                                    if ((DateTime.UtcNow - alert.SendDate).Days <= 15)
                                    {
                                        // This inner try isolates each signature, so a failed
                                        // status call is logged with its URL and the loop moves on
                                        // to the next signature.
                                        try
                                        {
                                            using (var WebClientClientConnection2 = new System.Net.WebClient())
                                            {
                                                WebClientClientConnection.Headers[System.Net.HttpRequestHeader.ContentType] = "application/json";
                                                // url is reused, so the WebException log below shows
                                                // the status URL that failed, not the list URL.
                                                url = "https://api.service.example/api/Signatures/Status?loc=" + e.Argument?.ToString() + "&employeeId=" + App.CurrentEmployee.EmployeeId.ToString() + "&signatureId=" + alert.SignatureID.ToString();
                                                if (App.IsDebug)
                                                {
                                                    url += "&dbg=apisupport";
                                                }

                                                using (var reader2 = WebClientClientConnection2.OpenRead(url))
                                                {
                                                    // The response body is read to the end and then
                                                    // discarded; only the request itself matters to this
                                                    // method.
                                                    new StreamReader(reader2).ReadToEnd();
                                                }
                                            }
                                        }
                                        catch (System.Net.WebException ex2)
                                        {
                                            App.Log("Error while checking pending DocuSign signatures: " + ex2.Message + Environment.NewLine + url);
                                        }
                                        catch (Exception ex)
                                        {
                                            App.LogError(ex);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Timing is logged only in debug builds, and it covers the whole method, including
                // every status call.
                if (App.IsDebug)
                {
                    workerSW.Stop();
                    App.Log("_workerDocusign_DoWork took: " + workerSW.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + " seconds");
                    workerSW.Restart();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Only resets the wait cursor. Unlike the other completed handlers, it has no try block.
        /// </summary>
        private void _workerDocusign_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            App.WaitCursorChange(true);
        }

        /// <summary>
        /// Chooses and configures the FirstAmerican processor object for a location. It hands that
        /// object to the completed handler through e.Result. e.Argument must be an ObjectFAPS;
        /// anything else makes faps null, and the NullReferenceException is logged below with
        /// e.Result left unset.
        /// </summary>
        private void _workerFAPS_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ObjectFAPS faps = e.Argument as ObjectFAPS;
                ESTServices._Location location = faps.location;
                var fa = faps.processor;
                // Stays null, and so becomes a null result, when the location has no processors or
                // none of them matches both the location and the FirstAmerican type.
                FirstAmerican selectedFa = null;

                if (location.Processors != null)
                {
                    // Both branches pick the first processor whose LocationId matches and whose
                    // type is FirstAmerican. They differ only in how GatewayId is parsed.
                    if (location.Processors.Length == 1)
                    {
                        foreach (ESTServices._Processor processor in location.Processors)
                        {
                            if (processor.LocationId == location.LocationId)
                            {
                                if (processor.ProcessorType == ESTServices.EnumProcessorTypes.FirstAmerican)
                                {
                                    if (fa == null)
                                    {
                                        // The configured port is raised to at least 9999. For
                                        // example, 8000 becomes 9999 and 12000 stays 12000.
                                        selectedFa = new FirstAmerican(Properties.Settings.Default.fapsPort < 9999 ? (ushort)9999 : (ushort)Properties.Settings.Default.fapsPort);
                                    }
                                    else
                                    {
                                        selectedFa = fa;
                                    }

                                    // Clears any credentials already held by a reused instance
                                    // before the new ones are set. If parsing fails below, the
                                    // object is left with these cleared values.
                                    selectedFa.SetAuthenticationData(Guid.Empty, null, null, null, null, null, null);
                                    Guid gatewayId;
                                    if (!Guid.TryParse(processor.GatewayId, out gatewayId))
                                    {
                                        // An unparsable GatewayId still returns the object, but
                                        // with its authentication data cleared.
                                        break;
                                    }
                                    selectedFa.SetAuthenticationData(gatewayId, processor.MerchantId, processor.DeviceId,
                                        processor.TransCenterId, processor.RetailId, processor.BankId, processor.AchDeviceId);

                                    break;
                                }
                            }
                        }
                    }
                    else if (location.Processors.Length > 1)
                    {
                        foreach (ESTServices._Processor processor in location.Processors)
                        {
                            if (processor.LocationId == location.LocationId)
                            {
                                if (processor.ProcessorType == ESTServices.EnumProcessorTypes.FirstAmerican)
                                {
                                    if (fa == null)
                                    {
                                        selectedFa = new FirstAmerican(Properties.Settings.Default.fapsPort < 9999 ? (ushort)9999 : (ushort)Properties.Settings.Default.fapsPort);
                                    }
                                    else
                                    {
                                        selectedFa = fa;
                                    }

                                    selectedFa.SetAuthenticationData(Guid.Empty, null, null, null, null, null, null);
                                    // new Guid throws FormatException on a malformed GatewayId.
                                    // The catch below logs it, and no result is set.
                                    selectedFa.SetAuthenticationData(new Guid(processor.GatewayId), processor.MerchantId, processor.DeviceId,
                                        processor.TransCenterId, processor.RetailId, processor.BankId, processor.AchDeviceId);

                                    break;
                                }
                            }
                        }
                    }
                }
                // Set only when no exception occurred. A thrown exception leaves e.Result null.
                e.Result = selectedFa;
            }
            catch (Exception ex)
            {
                App.Log(ex.ToString());
                App.LogError("Error starting First American class on startup", true);
            }
        }

        /// <summary>
        /// Replaces App.fa only when DoWork produced an object, so a failed or empty run keeps the
        /// previous instance.
        /// </summary>
        private void _workerFAPS_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (e.Result != null)
                {
                    App.fa = e.Result as FirstAmerican;
                }
                App.WaitCursorChange(true);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Requests gauge figures for the current facility only when _GetGaugeData is set. The
        /// response replaces _gaugeData, which the completed handler reads.
        /// </summary>
        private void _workerGauges_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                var workerSW = Stopwatch.StartNew();
                if (_GetGaugeData)
                {
                    _gaugeData = new ESTServices._GaugeData();
                    if (_gaugeData != null)
                    {
                        // Only the facility stored in settings is queried, even though LocationId
                        // is an array.
                        _gaugeData.LocationId = new[] { Properties.Settings.Default.CurrentFacility };
                        _gaugeData.ShowAgingVsPrepaid = true;
                        _gaugeData.ShowAutoCCSaturation = true;
                        _gaugeData.ShowContactConversion = true;
                        _gaugeData.ShowContactSource = true;
                        _gaugeData.ShowInsuranceSaturation = true;
                        _gaugeData.ShowNetRentalActivity = true;
                        _gaugeData.ShowOccupancy = true;
                        // The service returns a new object that replaces the request object held
                        // in the same field.
                        _gaugeData = App.estClient.UpdateGaugeInformation(_gaugeData, App.RegistrationAuthorization);
                        if (App.IsDebug)
                        {
                            workerSW.Stop();
                            App.Log("UpdateGaugeInformation took: " + workerSW.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + " seconds");
                            workerSW.Restart();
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
        /// Publishes the gauge data, or clears it when no facility is selected. Before publishing,
        /// it scales the aging/prepaid gauge.
        /// </summary>
        private void _workerGauges_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (CurrentFacility == null)
                {
                    GaugeData = null;
                    _gaugeData = null;
                }
                else
                {
                    if (_gaugeData != null)
                    {
                        // Rounds the larger of AgingTotal and negated PrepaidTotal up to the next
                        // multiple of 1000, always strictly above it. For example, aging 4250 and
                        // prepaid -3000 give max 4250, plus 1000 is 5250, minus a remainder of 250
                        // is 5000. An exact 4000 becomes 5000.
                        gaugeAgingPrepaid.Maximum = (double)((decimal.Add(Math.Max(_gaugeData.AgingTotal, _gaugeData.PrepaidTotal * -1), 1000)) -
                                                           (decimal.Remainder(decimal.Add(Math.Max(_gaugeData.AgingTotal, _gaugeData.PrepaidTotal * -1), 1000), 1000)));
                        // Above 10000, the gauge switches to thousands. A maximum of 25000 becomes
                        // 25 with ticks like " 25k". A maximum of exactly 10000 stays unscaled.
                        if (gaugeAgingPrepaid.Maximum > 10000)
                        {
                            gaugeAgingPrepaid.TickStringFormat = " {0:G}k";
                            gaugeAgingPrepaid.Maximum = gaugeAgingPrepaid.Maximum / 1000;

                            // The totals are divided by the same 1000 so the needles still line up
                            // with the scaled maximum.
                            _gaugeData.AgingTotal = _gaugeData.AgingTotal / 1000;
                            _gaugeData.PrepaidTotal = _gaugeData.PrepaidTotal / 1000;
                        }
                        else
                        {
                            gaugeAgingPrepaid.TickStringFormat = " {0:G}";
                        }
                    }

                    GaugeData = _gaugeData;
                    // Clearing the field after handing the data to GaugeData means a later run
                    // starts without a stale object.
                    _gaugeData = null;
                }
                App.WaitCursorChange(true);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Checks only locations that have at least one processor. When none of them is a
        /// StorageCommanderPay processor, it flags the pay button and loads that location's general
        /// alerts into _alerts.
        /// </summary>
        private void _workerGeneralAlerts_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                ESTServices._Location location = e.Argument as ESTServices._Location;
                if (location != null && location.Processors != null && location.Processors.Length > 0)
                {
                    var anyExist = location.Processors.Any(p => p.ProcessorType == ESTServices.EnumProcessorTypes.StorageCommanderPay);
                    if (!anyExist)
                    {
                        // This handler only ever sets the flag to true. It never resets it.
                        _showSCPayButton = true;
                        using (var client = new HttpClient())
                        {
                            var url = string.Format("https://api.service.example/api/Alerts/Type?type=General&loc={0}&UserID={1}&clientOnly=true", location.LocationId.ToString(), App.CurrentEmployee.EmployeeId.ToString());
                            // Blocking on .Result is acceptable here because DoWork runs on a
                            // worker thread, not the UI thread.
                            HttpResponseMessage response = client.GetAsync(url).Result;
                            if (response.IsSuccessStatusCode)
                            {
                                var responseContent = response.Content.ReadAsStringAsync().Result;
                                _alerts = JsonConvert.DeserializeObject<Alert[]>(responseContent);
                            }
                            else
                            {
                                App.Log(string.Format("Error retrieving general alerts. Status code: {0}, Reason: {1}", response.StatusCode.ToString(), response.ReasonPhrase));
                                // An empty array, rather than null, keeps the completed handler
                                // from opening the alerts dialog after a failed request.
                                _alerts = new Alert[0];
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
                // A thrown exception also leaves _alerts empty, so no dialog appears.
                _alerts = new Alert[0];
            }
        }

        /// <summary>
        /// Applies the pay-button flag and shows the general alerts modally when any were loaded.
        /// </summary>
        private void _workerGeneralAlerts_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (_showSCPayButton)
                {
                    buttonSCPay.Visibility = Visibility.Visible;
                }
                else
                {
                    // Hidden, unlike Collapsed, keeps the button's layout space, so the
                    // surrounding layout does not shift.
                    buttonSCPay.Visibility = Visibility.Hidden;
                }
                if (_alerts != null && _alerts.Length > 0)
                {
                    GeneralAlertsWindow ga = new GeneralAlertsWindow();
                    ga.Alerts = _alerts;
                    ga.Location = CurrentFacility;
                    ga.Owner = this;

                    // ShowDialog blocks here, so the wait-cursor reset below runs only after the
                    // user closes the alerts window.
                    ga.ShowDialog();
                }
                App.WaitCursorChange(true);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Asks the service whether _locationId has pending automatic payments and pending notices.
        /// It stores the answers in _hasCharges and _hasDocuments for the completed handler.
        /// </summary>
        private void _workerPending_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                var workerSW = Stopwatch.StartNew();
                // Each service call is timed separately. The stopwatch is restarted after each log
                // so the next figure covers only the next call.
                _hasCharges = App.estClient.HasPendingAutoPayItems(new Guid[] { _locationId }, App.RegistrationAuthorization);
                if (App.IsDebug)
                {
                    workerSW.Stop();
                    App.Log("HasPendingAutoPayItems took: " + workerSW.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + " seconds");
                    workerSW.Restart();
                }
                ESTServices._QueueListItem[] notices = App.estClient.GetPendingNotices(new Guid[] { _locationId }, false, App.RegistrationAuthorization);
                if (App.IsDebug)
                {
                    workerSW.Stop();
                    App.Log("GetPendingNotices took: " + workerSW.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + " seconds");
                    workerSW.Restart();
                }
                if (notices != null && notices.Length > 0)
                {
                    // _hasDocuments is only ever set to true here. The completed handler resets it
                    // after asking the user.
                    _hasDocuments = true;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }

        }

        /// <summary>
        /// Detaches and disposes the pending worker, then asks the user about pending payments and
        /// documents at most once per location for each kind. It tracks which locations it has
        /// already asked about in the two guidsLocationsPrompted sets.
        /// </summary>
        private void _workerPending_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // The worker is released only when it is no longer busy. Setting the field to null
                // drops this window's reference to the disposed worker.
                if (_workerPending != null && !_workerPending.IsBusy)
                {
                    _workerPending.DoWork -= _workerPending_DoWork;
                    _workerPending.RunWorkerCompleted -= _worker_RunWorkerCompleted;
                    _workerPending.Dispose();
                    _workerPending = null;
                }
                if (_hasCharges && !guidsLocationsPromptedForPendingAutopays.Contains(_locationId))
                {
                    // The location is recorded before the prompt, so answering No still suppresses
                    // the payments question for this location later.
                    guidsLocationsPromptedForPendingAutopays.Add(_locationId);
                    if (App.MessageBoxShow("There are pending automatic payments at this location.  Would you like to review the pending automatic payments list?",
                         "Pending Automatic Payments Found", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No)
                         == MessageBoxResult.Yes)
                    {
                        // If the user opens the payments list, the documents question is skipped
                        // this time. _hasDocuments stays true, and the location is not added to
                        // the documents set, so a later completion can still ask about documents.
                        ShowPendingChargesWindows(false);
                    }
                    else if (_hasDocuments && !guidsLocationsPromptedForPendingDocuments.Contains(_locationId))
                    {
                        guidsLocationsPromptedForPendingDocuments.Add(_locationId);
                        if (App.MessageBoxShow("There are pending documents at this location.  Would you like to review the pending documents list?",
                              "Pending Documents Found", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No)
                              == MessageBoxResult.Yes)
                        {
                            ShowPendingDocWindow();
                        }
                        _hasDocuments = false;
                    }
                }
                else if (_hasDocuments && !guidsLocationsPromptedForPendingDocuments.Contains(_locationId))
                {
                    guidsLocationsPromptedForPendingDocuments.Add(_locationId);
                    if (App.MessageBoxShow("There are pending documents at this location.  Would you like to review the pending documents list?",
                          "Pending Documents Found", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No)
                          == MessageBoxResult.Yes)
                    {
                        ShowPendingDocWindow();
                    }
                    _hasDocuments = false;
                }
                App.WaitCursorChange(true);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Fills _quickListData for the current facility with every quick-list section turned on,
        /// only when _GetQuickViewData is set.
        /// </summary>
        private void _workerQuick_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (_GetQuickViewData)
                {

                    _quickListData = new ESTServices._QuickListData();
                    if (_quickListData != null)
                    {
                        _quickListData.ShowContactsList = true;
                        _quickListData.ShowLateContracts = true;
                        _quickListData.ShowReservations = true;
                        _quickListData.ShowScheduledMoveouts = true;
                        _quickListData.ShowTodaysReceipts = true;
                        _quickListData.ShowToDoItems = true;
                        _quickListData.Locations = new[] { Properties.Settings.Default.CurrentFacility };
                        var workerSW = Stopwatch.StartNew();
                        _quickListData = App.estClient.UpdateQuickListInformation(_quickListData, App.RegistrationAuthorization);
                        if (App.IsDebug)
                        {
                            workerSW.Stop();
                            App.Log("UpdateQuickListInformation took: " + workerSW.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + " seconds");
                            workerSW.Restart();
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
        /// Publishes the quick-list data, reapplies grouping and sorting to the lists, and rebuilds
        /// the receipt summaries. It clears everything when no facility is selected.
        /// </summary>
        private void _workerQuick_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (CurrentFacility == null)
                {
                    _quickListData = null;
                    QuickListData = null;
                    ReceiptsByAccount = null;
                    ReceiptsByCategory = null;
                }
                else
                {
                    if (_quickListData != null)
                    {
                        QuickListData = _quickListData;

                        // The cast to ListCollectionView throws if the default view is another
                        // kind. The outer catch logs it, and the remaining steps, including hiding
                        // textLoadingData, are skipped. A null ItemsSource gives a null view,
                        // which is skipped.
                        ListCollectionView mView = (ListCollectionView)CollectionViewSource.GetDefaultView(listToDo.ItemsSource);
                        if (mView != null)
                        {
                            // The to-do list is always grouped by Category. Clearing first stops
                            // groups from being added again on every refresh.
                            mView.GroupDescriptions.Clear();
                            mView.GroupDescriptions.Add(new PropertyGroupDescription("Category"));
                        }
                        mView = (ListCollectionView)CollectionViewSource.GetDefaultView(listLate.ItemsSource);
                        if (mView != null)
                        {
                            mView.SortDescriptions.Clear();
                            // The sort for each list follows its radio buttons. When none of them
                            // is checked, the sort is cleared and the list keeps its source order.
                            if (radioSortPT.IsChecked.GetValueOrDefault())
                            {
                                mView.SortDescriptions.Add(new SortDescription("PaidThrough", ListSortDirection.Descending));
                            }
                        }

                        mView = (ListCollectionView)CollectionViewSource.GetDefaultView(listSchedMoveOut.ItemsSource);
                        if (mView != null)
                        {
                            mView.SortDescriptions.Clear();
                            if (radioSortMODate.IsChecked.GetValueOrDefault())
                            {
                                mView.SortDescriptions.Add(new SortDescription("MovedOut", ListSortDirection.Ascending));
                            }
                        }
                        mView = (ListCollectionView)CollectionViewSource.GetDefaultView(listReservations.ItemsSource);
                        if (mView != null)
                        {
                            mView.SortDescriptions.Clear();
                            if (radioSortResvMIDate.IsChecked.GetValueOrDefault())
                            {
                                mView.SortDescriptions.Add(new SortDescription("MovedIn", ListSortDirection.Ascending));
                            }
                            else if (radioSortResvName.IsChecked.GetValueOrDefault())
                            {
                                // The name sort adds LastName then FirstName, so people with the
                                // same last name are ordered by first name.
                                mView.SortDescriptions.Add(new SortDescription("LastName", ListSortDirection.Ascending));
                                mView.SortDescriptions.Add(new SortDescription("FirstName", ListSortDirection.Ascending));
                            }
                        }
                        mView = (ListCollectionView)CollectionViewSource.GetDefaultView(listWaiting.ItemsSource);
                        if (mView != null)
                        {
                            mView.SortDescriptions.Clear();
                            if (radioSortCDate.IsChecked.GetValueOrDefault())
                            {
                                mView.SortDescriptions.Add(new SortDescription("FollowUp", ListSortDirection.Ascending));
                            }
                            else if (radioSortCName.IsChecked.GetValueOrDefault())
                            {
                                // Dotted property paths sort on fields of the nested Contact
                                // object.
                                mView.SortDescriptions.Add(new SortDescription("Contact.LastName", ListSortDirection.Ascending));
                                mView.SortDescriptions.Add(new SortDescription("Contact.FirstName", ListSortDirection.Ascending));
                            }
                        }

                        // Both summaries are built from the same TodaysReceipts collection just
                        // published through QuickListData.
                        ReceiptsByAccount = SummarizeByAccount(QuickListData.TodaysReceipts);
                        ReceiptsByCategory = SummarizeByCategory(QuickListData.TodaysReceipts);

                        _quickListData = null;
                    }
                    else
                    {
                        // With a facility selected but no data returned, the summaries are cleared
                        // while the previous QuickListData is left as it was.
                        ReceiptsByAccount = null;
                        ReceiptsByCategory = null;
                    }
                }
                textLoadingData.Visibility = Visibility.Hidden;
                App.WaitCursorChange(true);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }

        }

        /// <summary>
        /// Loads work orders for the facility stored in settings, only when _GetWorkOrders is set.
        /// </summary>
        private void _workerWorkOrders_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                if (_GetWorkOrders)
                {
                    var workerSW = Stopwatch.StartNew();
                    _workorders = App.estClient.GetWorkOrders(Properties.Settings.Default.CurrentFacility, App.RegistrationAuthorization);
                    if (App.IsDebug)
                    {
                        workerSW.Stop();
                        App.Log("GetWorkOrders took: " + workerSW.Elapsed.TotalSeconds.ToString("F2", CultureInfo.InvariantCulture) + " seconds");
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void _workerWorkOrders_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // This assigns even a null _workorders. Because the field is cleared after each
                // completion, a later run with _GetWorkOrders off or a failed call passes null to
                // the control.
                workOrderViewControl.WorkOrders = _workorders;
                _workorders = null;
                App.WaitCursorChange(true);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        #endregion

        #region Route Executes

        private void About(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                About windowAbout = new About();
                windowAbout.Owner = this;
                windowAbout.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Opens the comment dialog for whatever the command came from. A menu item's tag must be a
        /// contract; otherwise the original source's content must be a contact or a contract list
        /// item.
        /// </summary>
        private void AddAComment(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(MenuItem)) //From a Top Contract
                {
                    if (((MenuItem)sender).Tag != null && ((MenuItem)sender).Tag.GetType() == typeof(ESTServices._Contract))
                    {
                        AddComment scompanion = new AddComment();
                        scompanion.Owner = this;
                        scompanion.Contract = (ESTServices._Contract)((MenuItem)sender).Tag;
                        scompanion.ShowDialog();
                    }
                }
                else if (((ListBoxItem)e.OriginalSource).Content.GetType() == typeof(ESTServices._Contact)) //From a Contact
                {
                    AddComment scompanion = new AddComment();
                    scompanion.Owner = this;
                    scompanion.Contact = (ESTServices._Contact)((ListBoxItem)e.OriginalSource).Content;
                    scompanion.ShowDialog();
                }
                else if (((ListBoxItem)e.OriginalSource).Content.GetType() == typeof(ESTServices._ContractListItem))
                {
                    AddComment scompanion = new AddComment();
                    scompanion.Owner = this;
                    scompanion.ContractListItem = (ESTServices._ContractListItem)((ListBoxItem)e.OriginalSource).Content;
                    scompanion.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }


        /// <summary>
        /// Adjusts the contract carried in a menu item's tag. Every other sender, a missing tag, or
        /// a tag of another type passes null to AdjustContract instead.
        /// </summary>
        private void Adjustment(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                if (sender.GetType() == typeof(MenuItem))
                {
                    if (((MenuItem)sender).Tag != null)
                    {
                        if (((MenuItem)sender).Tag.GetType() == typeof(ESTServices._Contract))
                        {
                            AdjustContract((ESTServices._Contract)((MenuItem)sender).Tag);
                            return;
                        }
                    }
                    AdjustContract(null);
                }
                else
                {
                    AdjustContract(null);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Reloads the full contract for the selected customer list item and adjusts the first one
        /// returned. With no selection, or an empty result array, an exception is thrown and
        /// logged, and nothing opens.
        /// </summary>
        private void AdjustmentList(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                var retArray = App.estClient.GetContracts(((ESTServices._ContractListItem)listCustomers.SelectedItem).ContractId, true, false, App.RegistrationAuthorization);
                if (retArray != null)
                {
                    AdjustContract(retArray[0]);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Opens the merchandise adjustment window without blocking. SalesMode false puts it in
        /// adjustment mode rather than sales mode, using the window's current products list.
        /// </summary>
        private void AdjustMerchandise(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                AdjustMerchandiseWindow scompanion = new AdjustMerchandiseWindow();
                scompanion.Owner = this;
                scompanion.merchandiseControl.LoadShoppingCartItems(products);
                scompanion.Location = CurrentFacility;
                scompanion.SalesMode = false;
                scompanion.Show();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Keeps the advanced search window to a single instance. It finds an open one by its Name,
        /// restores it from minimized and focuses it, and only otherwise creates a new window.
        /// </summary>
        private void AdvancedSearch(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                bool bWindowExists = false;
                foreach (Window mWindow in Application.Current.Windows)
                {
                    if (mWindow.Name == "windowAdvancedSearch")
                    {
                        bWindowExists = true;
                        mWindow.WindowState = WindowState.Normal;
                        mWindow.Focus();
                    }
                }
                if (!bWindowExists)
                {
                    AdvancedSearchWindow scompanion = new AdvancedSearchWindow();
                    scompanion.Locations = App.CurrentEmployee.Locations;
                    scompanion.Owner = this;
                    scompanion.Show();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Uses the same single-instance lookup as AdvancedSearch, by the window Name
        /// "windowAuctions". A new window is given the current facility and the loaded contracts.
        /// </summary>
        private void Auctions(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                bool bWindowExists = false;
                foreach (Window mWindow in Application.Current.Windows)
                {
                    if (mWindow.Name == "windowAuctions")
                    {
                        bWindowExists = true;
                        mWindow.WindowState = WindowState.Normal;
                        mWindow.Focus();
                    }
                }
                if (!bWindowExists)
                {
                    AuctionWindow scompanion = new AuctionWindow();
                    scompanion.Location = CurrentFacility;
                    scompanion.CreateSortableContractlist(contracts);
                    scompanion.Owner = this;
                    scompanion.Show();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void BackupDatabase(object sender, System.Windows.Input.ExecutedRoutedEventArgs e)
        {
            try
            {
                BackupDatatbaseWindow scompanion = new BackupDatatbaseWindow();
                scompanion.Owner = this;
                scompanion.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion

        #region Controls

        /// <summary>
        /// Opens the unit mini list so that its bottom edge sits at the click. For example, a click
        /// at screen Y 800 with a window Height of 300 puts Top at 500.
        /// </summary>
        private void Border_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                var miniListBox = new UnitMiniList
                {
                    Location = CurrentFacility,
                    Items = spaces,
                };

                var p = e.GetPosition(this);
                // GetPosition is relative to this window, so it is converted to screen coordinates
                // before it is used for Top and Left.
                p = PointToScreen(p);

                miniListBox.Top = p.Y - miniListBox.Height;
                miniListBox.Left = p.X;
                miniListBox.Owner = this;
                miniListBox.Title = FindResource("ApplicationTitle").ToString() + " - Unit List";
                miniListBox.ShowDialog();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Ends the current call view by clearing the contact and turning off directions on the
        /// facility control.
        /// </summary>
        private void buttonCancelCall_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                contactCtrl.Contact = null;
                facilityLocationCtrl.EnableDirections = false;
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// Cancels the reservation on the button's tag, but only when App.IsUserAllowedAccess
        /// grants the fixed permission identifier. Otherwise it shows an access-denied message. A
        /// tag that is not a contract list item does nothing.
        /// </summary>
        private void buttonCancelReservation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ESTServices._ContractListItem item = (((Button)sender).Tag as ESTServices._ContractListItem);
                if (item != null)
                {
                    if (App.IsUserAllowedAccess(Guid.Parse("720FCD1F-15A4-4E95-A4E4-9417E76C53C7")))
                    {
                        CancelReservation(item.ContractId);
                    }
                    else
                    {
                        App.MessageBoxShow(this, "You do not have access to cancel reservations", "Access Denied", MessageBoxButton.OK, MessageBoxImage.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// After confirmation, reloads the contract, sets MovedOut to DateTime.MaxValue, and saves
        /// it. On success the unit list is reloaded; on failure the first error description is
        /// shown.
        /// </summary>
        private void buttonCancelScheduledMO_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                if (App.MessageBoxShow("Cancel the scheduled move-out for this contract?",
                       "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) ==
                       MessageBoxResult.Yes)
                {
                    ESTServices._ContractListItem item = (((Button)sender).Tag as ESTServices._ContractListItem);
                    if (item != null)
                    {
                        var aContractResults = App.estClient.GetContracts(item.ContractId, true, false, App.RegistrationAuthorization);
                        if (aContractResults != null && aContractResults.Length > 0)
                        {
                            // The contract is fetched fresh before the update, so the save sends
                            // the server's current copy with only MovedOut changed.
                            aContractResults[0].MovedOut = DateTime.MaxValue;
                            var result = App.estClient.UpdateContract(aContractResults[0], App.RegistrationAuthorization);
                            if (result.Success)
                            {
                                LoadFacilityUnits(false);
                            }
                            else
                            {
                                // Only the first error description is shown, so ErrorDescription
                                // must hold at least one entry on failure.
                                App.MessageBoxShow(result.ErrorDescription[0]);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonChangeLocks_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                ChangeMultipleLocks();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                textboxSearchContract.Text = "";
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        /// <summary>
        /// The tag is passed through as ESTServices._ContractListItem, so any other tag reaches
        /// EditContract as null.
        /// </summary>
        private void buttonContract_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                EditContract(((Button)sender).Tag as ESTServices._ContractListItem);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void buttonContract_PreviewMouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (e.ClickCount > 1)
                {
                    // ClickCount is 2 on the second press of a double-click. The first press still
                    // goes through, so the contract opens only once.
                    e.Handled = true; // Don't pass the click along when double-clicking
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion
    }
}
