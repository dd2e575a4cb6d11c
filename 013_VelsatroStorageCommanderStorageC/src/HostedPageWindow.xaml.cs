/*
 * Loads a hosted page in a WinForms browser and polls it every five seconds for a hidden token
 * element. When the token value contains a "code":200 marker, the token and brand values go into
 * public fields for the caller and the dialog closes with true. Any other non-empty token stops
 * polling and shows an error. The caller must set hostedPageUrl before the window loads, or
 * nothing is navigated.
 */
using System;
using System.Windows;
using System.Windows.Threading;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class HostedPageWindow
    {
        private DispatcherTimer _hostedPageTimer;
        public string brandText = string.Empty;
        public string hostedPageUrl = string.Empty;
        public string tokenText = string.Empty;

        public HostedPageWindow()
        {
            InitializeComponent();
        }

        private void browser_DocumentCompleted(Object sender, System.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
        {
            // don't do anything. we have to do this because the function isn't available in web browser without Windows Forms
        }

        /// <summary>
        /// Each level is checked because the document, body or element may not exist yet while the
        /// page loads. An empty token value simply waits for the next tick.
        /// </summary>
        private void HostedPageTimer_Tick(object sender, EventArgs e)
        {
            var theDoc = browser.Document;

            if (theDoc != null)
            {
                if (theDoc.Body != null)
                {
                    if (theDoc.Body.InnerText != null)
                    {
                        if (theDoc.GetElementById("token") != null)
                        {
                            if (!string.IsNullOrEmpty(theDoc.GetElementById("token").GetAttribute("value")))
                            {
                                // we have the element, we can parse it for token
                                var token = theDoc.GetElementById("token").GetAttribute("value");
                                if (!string.IsNullOrEmpty(token))
                                {
                                    if (token.Contains("\"code\":200"))
                                    {
                                        tokenText = token;
                                        // Polling stops before the brand check, so a missing brand
                                        // only shows a message; the dialog still closes with true
                                        // and an empty brandText.
                                        _hostedPageTimer.Stop();

                                        brandText = theDoc.GetElementById("brand").GetAttribute("value");
                                        if (string.IsNullOrEmpty(brandText))
                                            System.Windows.Forms.MessageBox.Show(
                                                "Token text was acquired, but brand text was not. Unable to generate token. \n\nPlease contact Technical Support");

                                        this.DialogResult = true;
                                        Close();
                                    }
                                    else
                                    {
                                        App.MessageBoxShow(
                                            "Unable to retrieve token from TD Bank. Please close this window and try again");
                                        _hostedPageTimer.Stop();
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        private void StartTimer()
        {
            try
            {
                // Navigation starts first; the first tick comes five seconds later, by which time
                // the page may have loaded.
                browser.Navigate(hostedPageUrl);

                // The timer and its handlers are created once per window, so a repeated start adds
                // no second Tick handler. The Closed handler stops polling whenever the window
                // closes.
                if (_hostedPageTimer == null)
                {
                    // create and start the timer

                    _hostedPageTimer = new DispatcherTimer
                    {
                        Interval = new TimeSpan(0, 0, 5)
                    };
                    _hostedPageTimer.Tick += HostedPageTimer_Tick;
                    Closed += (s, args) => _hostedPageTimer.Stop();
                }
                _hostedPageTimer.Start();
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrEmpty(hostedPageUrl))
            {
                App.MessageBoxShow("Error acquiring hosted page URL. Please contact Technical Support");
                return;
            }

            StartTimer();
        }
    }
}
