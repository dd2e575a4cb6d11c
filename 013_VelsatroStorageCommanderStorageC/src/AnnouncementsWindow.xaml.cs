/*
 * Shows announcement content in a hosted WinForms browser and closes it after the configured
 * number of seconds, unless the user opened it or the countdown is disabled. A one-second timer
 * counts elapsedTimeMilliseconds toward maxTimeMilliseconds and shows the seconds left on the
 * close button. Moving the mouse onto the window restarts the count.
 */
using System;
using System.Diagnostics;
using System.Windows;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class AnnouncementsWindow
    {
        private int elapsedTimeMilliseconds;
        private bool IsPageLoaded;
        private bool IsUserInitiated;
        private int maxTimeMilliseconds = 15000;
        private System.Windows.Forms.Timer timerAutoClose = new System.Windows.Forms.Timer();

        public AnnouncementsWindow(bool IsUserInitiated2 = false)
        {
            InitializeComponent();

            maxTimeMilliseconds = App.announcementSettings.TimeToDisplay * 1000;
            timerAutoClose.Interval = 1000;
            timerAutoClose.Tick += TimerAutoClose_Tick;
            IsUserInitiated = IsUserInitiated2;
        }

        private void browser_Navigating(object sender, System.Windows.Forms.WebBrowserNavigatingEventArgs e)
        {
            // The first non-blank navigation is the announcement itself, so it only sets
            // IsPageLoaded. Later navigations, such as clicked links, are cancelled and opened in
            // an external browser process.
            if (!e.Url.ToString().Equals("about:blank", StringComparison.InvariantCultureIgnoreCase))
                if (IsPageLoaded)
                {
                    Process.Start(@"C:\Program Files (x86)\Microsoft\Edge\Application\msedge.exe", e.Url.ToString());

                    // Cancel event before it processes (opens in IE)
                    e.Cancel = true;
                }
                else
                {
                    IsPageLoaded = true;
                }
        }

        private void TimerAutoClose_Tick(object sender, EventArgs e)
        {
            if (elapsedTimeMilliseconds < maxTimeMilliseconds)
            {
                elapsedTimeMilliseconds += 1000;
                // E.g. with a max of 15000, the first tick shows "Close... (14)"; the window
                // closes on the first tick after elapsed reaches the max.
                buttonClose.Content = "Close... (" + ((maxTimeMilliseconds - elapsedTimeMilliseconds) / 1000) + ")";
            }
            else
            {
                this.Close();
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (!App.announcementSettings.DisableCountdown && !IsUserInitiated)
            {
                timerAutoClose.Start();
            }
            else
            {
                timerAutoClose.Enabled = false;
                buttonClose.Content = "Close";
            }
        }

        private void Window_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            // Restarts the count with triple the configured time, e.g. 15 seconds becomes 45.
            maxTimeMilliseconds = 3 * App.announcementSettings.TimeToDisplay * 1000;
            elapsedTimeMilliseconds = 0;
        }

        private void Window_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
        }
    }
}
