/*
 * Fills an About window with version and environment details when it loads. It shows the running
 * assembly's version, the database, gate and signed-in user, the service version reported by
 * App.estClient, and the file versions of two libraries in the application directory. An
 * ApplicationInsightWindow tracker named "About" is created on load, and its page view is posted
 * when the window closes, so Closing depends on Loaded having created it. Any exception during
 * loading is logged through App.LogError, and fields filled before the failure keep their values.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using AppInsights = Microsoft.ApplicationInsights;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    public partial class About : Window
    {
        /// <summary>
        /// Assigned as the first step of Window_Loaded and read by Window_Closing.
        /// </summary>
        ApplicationInsightWindow aiw = null;

        public About()
        {
            InitializeComponent();
        }

        private void Hyperlink_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
        {
            // The link address is passed to Process.Start as a plain string, which opens it with
            // the shell's default handler.
            Process.Start(e.Uri.ToString());
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            aiw.PostPageView();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                aiw = new ApplicationInsightWindow("About");

                Version version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                textVersion.Text = version.ToString();
                // Database, gate and user fields are filled only when registration details exist;
                // otherwise they keep their XAML defaults.
                if (App.RegistrationAuthorization != null)
                {
                    textDb.Text = App.RegistrationAuthorization.DatabaseName;
                    // A database name containing "//" is shown as "Cloud-Based" instead of the raw
                    // value.
                    if (textDb.Text.Contains("//")){
                        textDb.Text = "Cloud-Based";
                    }
                    textGate.Text = App.GetGateName();
                    textGatePath.Text = App.GetGatePath();
                    // This default stays unless both the employee and its Entity are present.
                    textUser.Text = "Not Logged In";
                    if (App.CurrentEmployee != null && App.CurrentEmployee.Entity != null)
                    {
                        textUser.Text = string.Format("{0} {1}", App.CurrentEmployee.Entity.FirstName, App.CurrentEmployee.Entity.LastName);
                    }
                }

                Version serviceVersion = App.estClient.ServiceVersion();
                // A null service version leaves the field at its default text.
                if (serviceVersion != null)
                {
                    textServiceVersion.Text = serviceVersion.ToString();
                }

                string sFinFile = AppDomain.CurrentDomain.BaseDirectory + @"\Velsatro.Financial.Processing.dll";
                // A missing library is logged through App.LogError before the version read is
                // attempted.
                if (!System.IO.File.Exists(sFinFile)) { App.LogError("Unable to locate Financial Library version", true);  }
                if (!string.IsNullOrEmpty(sFinFile))
                {
                    FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(sFinFile);
                    textFinancial.Text = fvi.FileVersion;
                }

                string sGateFile = AppDomain.CurrentDomain.BaseDirectory + @"\Velsatro.Interact.Gates.dll";
                if (!System.IO.File.Exists(sGateFile)) { App.LogError("Unable to locate Gate Library version", true); }
                if (!string.IsNullOrEmpty(sGateFile))
                {
                    FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(sGateFile);
                    textGateLibrary.Text = fvi.FileVersion;
                }
            }
            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
    }
}
