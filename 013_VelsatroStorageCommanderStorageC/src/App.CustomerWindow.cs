/*
 * Manages a single customer window. FindCustomerWindow looks it up among the application's open
 * windows, and StartCustomerWindow reuses that window or creates and shows one before switching
 * its content. StopCustomerWindow closes it, and both Start and Stop log exceptions instead of
 * throwing them.
 */
using System;
using System.Linq;
using System.Windows;
using Velsatro.StorageCommander.StorageCommanderV5.Properties;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// The customer-facing second screen.
    /// </summary>
    public partial class App
    {
        /// <summary>
        /// The open customer window, or null.
        /// </summary>
        public static Window FindCustomerWindow()
        {
            // When more than one is open, the first in Application.Current.Windows is returned.
            return Application.Current.Windows.OfType<CustomerWindow>().FirstOrDefault();
        }

        /// <summary>
        /// Shows the customer window (at CustomerWindowLeft/Top, on the second screen) with the
        /// given content, when the customer window is enabled.
        /// </summary>
        public static void StartCustomerWindow(CustomerWindow.ScreenContent content)
        {
            try
            {
                // With the setting off nothing is opened, and a window that is already open is
                // left as it is.
                if (!Settings.Default.CustomerWindowEnabled)
                {
                    return;
                }
                CustomerWindow customerWindow = (CustomerWindow)FindCustomerWindow();
                if (customerWindow == null)
                {
                    customerWindow = new CustomerWindow();
                    // Manual placement is needed for Left and Top to take effect.
                    customerWindow.WindowStartupLocation = WindowStartupLocation.Manual;
                    customerWindow.Left = Settings.Default.CustomerWindowLeft;
                    customerWindow.Top = Settings.Default.CustomerWindowTop;
                    customerWindow.ShowInTaskbar = false;
                    customerWindow.Show();
                }
                // This runs for new and reused windows alike, so repeated calls only swap the
                // content.
                customerWindow.SwitchContent(content);
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        public static void StopCustomerWindow()
        {
            try
            {
                Window customerWindow = FindCustomerWindow();
                if (customerWindow != null)
                {
                    customerWindow.Close();
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }
    }
}
