using System;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.DataContracts;
using Microsoft.ApplicationInsights.Extensibility;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// The program's one telemetry client (App._applicationInsightHelper). Its connection comes
    /// from the Application Insights configuration (ApplicationInsights.config beside the program,
    /// or the APPLICATIONINSIGHTS_CONNECTION_STRING environment variable); with none set, telemetry
    /// is turned off.
    /// </summary>
    public class ApplicationInsightHelper
    {
        private readonly TelemetryClient _client;

        public ApplicationInsightHelper()
        {
            TelemetryConfiguration configuration = TelemetryConfiguration.CreateDefault();
            configuration.DisableTelemetry = string.IsNullOrEmpty(configuration.InstrumentationKey);
            _client = new TelemetryClient(configuration);
        }

        /// <summary>
        /// Ties every later item to the employee who logged in.
        /// </summary>
        public void SetAuthenticatedUserId(Guid employeeId, string employeeName)
        {
            _client.Context.User.AuthenticatedUserId = employeeId.ToString();
            _client.Context.GlobalProperties["EmployeeName"] = employeeName;
        }

        /// <summary>
        /// Records one window as a page view, opened at <paramref name="opened"/> and shown for
        /// <paramref name="duration"/>.
        /// </summary>
        public void TrackPageView(string pageName, DateTimeOffset opened, TimeSpan duration)
        {
            _client.TrackPageView(new PageViewTelemetry(pageName) { Timestamp = opened, Duration = duration });
        }
    }
}
