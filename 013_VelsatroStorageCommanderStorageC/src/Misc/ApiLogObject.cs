using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5.Misc
{
    /// <summary>
    /// Log entry posted as JSON to the logging service. Private members marked JsonProperty are
    /// serialized too, so every field below goes into the request body.
    /// </summary>
    public class ApiLogObject
    {
        #region "Constructors"

        /// <summary>
        /// Create a new instance of ApiLogObject
        /// </summary>
        /// <param name="actionType">USER_ACTION or SQL_OPERATION</param>
        /// <param name="contractId"></param>
        public ApiLogObject(string actionType, Guid contractId)
        {
            // Any failure while gathering context is logged and swallowed, leaving the unset
            // fields at their defaults (empty Guids, null strings, IsEnabled false).
            try
            {
                // Facility/Location/EmployeeId
                if (((MainWindow)App.Current.MainWindow).comboCurrentFacility != null && ((MainWindow)App.Current.MainWindow).comboCurrentFacility.SelectedItem != null)
                {
                    // LocationID stays Guid.Empty when no facility is selected; LogStatement still
                    // posts with that value in the query string.
                    LocationID = ((_DescriptionListItem)((MainWindow)App.Current.MainWindow).comboCurrentFacility.SelectedItem).Identifier;
                }
                // EmployeeID and every step after it depend on App.CurrentEmployee being set; a
                // null there skips the rest, including IsEnabled.
                EmployeeID = App.CurrentEmployee.EmployeeId;

                // Action Type
                if (!string.IsNullOrWhiteSpace(actionType))
                    ActionType = actionType;

                // MAC/AppId/SCInstanceId
                MAC = App.AppId;

                // ContractID
                if (contractId != Guid.Empty)
                    ContractID = contractId;

                // LogParentID
                LogParentID = Guid.NewGuid();

                // Program Name (SC vs. Workflow)
                ProgramName = "Storage Commander Client";

                // Set IsEnabled for AI
                if (((MainWindow)App.Current.MainWindow).CurrentFacility != null)
                    IsEnabled = App.IsFeatureEnabled(((MainWindow)App.Current.MainWindow).CurrentFacility, App.FeatureCodes.ApplicationInsights);
            }
            catch (NullReferenceException ex)
            {
                App.LogError(ex);
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        #endregion // Constructors

        #region "Public Properties"

        // ActionType
        // If StorageCommander, SQL or USER_ACTION
        [JsonProperty]
        public string ActionType { get; set; }

        // ContractID
        [JsonProperty]
        public Guid ContractID { get; set; }

        // IsEnabled - Whether App Insight has been enabled for store
        [JsonProperty]
        public bool IsEnabled { get; }

        #endregion // Public Properties

        #region "Private Properties"

        // EmployeeId
        [JsonProperty]
        private Guid EmployeeID { get; set; }

        // LocationId
        [JsonProperty]
        private Guid LocationID { get; set; }

        // LogDate
        [JsonProperty]
        private DateTime LogDate { get; set; }

        // LoggingStatement
        [JsonProperty]
        private string LoggingStatement { get; set; }

        // LogID
        [JsonProperty]
        private Guid LogID { get; set; }

        // LogParentID
        // For app session
        [JsonProperty]
        private Guid LogParentID { get; set; }

        // MAC 
        // From App.AppId
        [JsonProperty]
        private string MAC { get; set; }

        // ProgramName
        [JsonProperty]
        private string ProgramName { get; set; }

        #endregion // Private Properties

        #region "Methods"

        /// <summary>
        /// Logs a string to ClientLog db via Service API.
        /// </summary>
        /// <param name="logStatement"></param>
        public void LogStatement(string logStatement)
        {
            // Created before the try so the finally block can always dispose it.
            WebClient wc = new WebClient();
            try
            {
                // IsEnabled has no setter, so only the constructor decides whether anything is
                // ever sent.
                if(IsEnabled)
                {
                    // Set on the shared instance, so reusing one object for several statements
                    // overwrites the previous text before serializing.
                    LoggingStatement = logStatement;

                    // Populate URL
                    var url = "https://api.example/api/Logging?loc=" + LocationID.ToString("D");

                    // Add WebClient header
                    wc.Headers.Add("Content-Type", "application/json");

                    // Serialize this object to post
                    var body = JsonConvert.SerializeObject(this);

                    // Make API call
                    wc.UploadStringAsync(new Uri(url), body);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged only and never reach the caller.
                App.LogError(ex);
            }
            finally
            {
                // Cleanup WebClient
                wc.Dispose();
                // The upload is started asynchronously just above, and the client is disposed as
                // soon as this method returns.
                wc = null;
            }
        }

        #endregion
    }
}
