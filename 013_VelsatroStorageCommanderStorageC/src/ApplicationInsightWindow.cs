using System;
using System.Diagnostics;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Page-view telemetry for one window. A window creates it when it loads and calls
    /// PostPageView when it closes, so the view is recorded with the time the window was open.
    /// Nothing is sent unless the current facility has the ApplicationInsights feature on, the
    /// same test ApiLogObject makes.
    /// </summary>
    public class ApplicationInsightWindow
    {
        private readonly string _pageName;
        private readonly DateTimeOffset _opened;
        private readonly Stopwatch _watch;

        public ApplicationInsightWindow(string pageName)
        {
            _pageName = pageName;
            _opened = DateTimeOffset.Now;
            _watch = Stopwatch.StartNew();
        }

        /// <summary>
        /// Sends the page view through App._applicationInsightHelper. Errors are logged and never
        /// reach the closing window.
        /// </summary>
        public void PostPageView()
        {
            try
            {
                MainWindow mainWindow = App.Current.MainWindow as MainWindow;
                if (mainWindow != null && mainWindow.CurrentFacility != null && App.IsFeatureEnabled(mainWindow.CurrentFacility, App.FeatureCodes.ApplicationInsights))
                {
                    App._applicationInsightHelper.TrackPageView(_pageName, _opened, _watch.Elapsed);
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
    }
}
