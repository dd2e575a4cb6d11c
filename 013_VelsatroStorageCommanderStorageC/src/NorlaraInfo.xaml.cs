/*
 * Loads the check scanner's stored product data from application settings, writes it back and
 * saves the settings. When IsAutoClose is set, the window then closes itself. Callers set
 * IsAutoClose and IsQuiet before showing it. Closing clears formsHost's hosted child.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Velsatro.StorageCommander.StorageCommanderV5.Properties;
using System.Runtime.CompilerServices;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class NorlaraInfo : Window
    {
        /// <summary>
        /// When true, the window closes at the end of Window_Loaded.
        /// </summary>
        public bool IsAutoClose = false;
        /// <summary>
        /// When true, the "cannot be located" message is not shown.
        /// </summary>
        public bool IsQuiet = false;

        public NorlaraInfo()
        {
            // Builds the controls declared in NorlaraInfo.xaml, including formsHost, which the
            // Closing handler relies on.
            InitializeComponent();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Detaches the hosted child before the window goes away.
            formsHost.Child = null;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                string deviceProductData = "                                                          ";
                bool bExists = false;

                //Find the Norlara STX
                if (Settings.Default.MagtekNorlaraSTX.Length > 0)
                {
                    // A non-empty stored setting replaces the space-filled starting value.
                    deviceProductData = Settings.Default.MagtekNorlaraSTX;
                }
                if (deviceProductData.Length == 0)
                {
                    if (!IsQuiet) { App.MessageBoxShow("The Magtek-Norlara STX check scanner cannot be located.  Please check the data cable and power cord."); }
                    Close();
                    return;
                }
                // bExists is never set to true here, so the setting is written back and saved on
                // every load.
                if (!bExists)
                { 
                    Settings.Default.MagtekNorlaraSTX = deviceProductData;
                    Settings.Default.Save();
                }

                string serialNumber = new string('\0', 4096);
                string firmwareVersion = new string('\0', 20);

                if (IsAutoClose)
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
    }
}
