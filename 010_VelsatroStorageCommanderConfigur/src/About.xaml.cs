/*
 * Fills the About window's text fields when it loads: the running assembly's version, the
 * registered database name and signed-in employee, the version reported by the service client, and
 * the file versions of two libraries in the application folder. A clicked hyperlink is opened
 * through the shell. Every lookup runs in one try block on the UI thread.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;

namespace Velsatro.StorageCommander.ConfigurationManager
{
	public partial class About : Window
	{       
        public About()
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// Passes the link's URI to Process.Start, which opens it with the program the system
        /// associates with it.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            System.Diagnostics.Process.Start(e.Uri.ToString());
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {           
            try
            {
                Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                this.textVersion.Text = version.ToString();

                // The database and user fields are filled only when a registration exists;
                // otherwise they keep their XAML values.
                if (App.RegistrationAuthorization != null)
                {
                    this.textDb.Text = App.RegistrationAuthorization.DatabaseName;
                    // A database name containing "//" is shown as "Cloud-Based" instead of the raw
                    // value.
                    if (this.textDb.Text.Contains("//"))
                    {
                        this.textDb.Text = "Cloud-Based";
                    }
                    this.textUser.Text = "Not Logged In";
                    if (App.CurrentEmployee != null && App.CurrentEmployee.Entity != null)
                    {
                        this.textUser.Text = string.Format("{0} {1}", App.CurrentEmployee.Entity.FirstName, App.CurrentEmployee.Entity.LastName);
                    }
                }

                // This is a synchronous service call on the UI thread; a null version leaves the
                // field as it was.
                Version ver = App.estClient.ServiceVersion();
                if (ver != null)
                {
                    this.textServiceVersion.Text = ver.ToString();
                }

                //Financial Library
                string location = AppDomain.CurrentDomain.BaseDirectory + @"\Velsatro.Financial.Processing.dll";
                // Each path is the base directory plus the file name. A missing file only shows a
                // message, and since location is never empty the version lookup below still runs.
                if (!System.IO.File.Exists(location))
                {
                    App.MessageBoxShow("Unable to locate Financial Library version");
                }
                if (!string.IsNullOrEmpty(location))
                {
                    System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(location);
                    this.textFinancial.Text = versionInfo.FileVersion;

                }

                //Gate Library
                location = AppDomain.CurrentDomain.BaseDirectory + @"\Velsatro.Interact.Gates.dll";
                if (!System.IO.File.Exists(location))
                {
                    App.MessageBoxShow("Unable to locate Gate Library version");
                }
                if (!string.IsNullOrEmpty(location))
                {
                    System.Diagnostics.FileVersionInfo versionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(location);
                    this.textGateLibrary.Text = versionInfo.FileVersion;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as reading version info for a missing file, is logged and
                // ends the method, so fields after the failing step stay unfilled.
                App.LogError(ex);
            }
        }
	}
}
