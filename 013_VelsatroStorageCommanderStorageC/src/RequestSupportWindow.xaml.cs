/*
 * Builds and sends a support request email. On load it fills the subject from the application
 * title and the current facility's name, and takes the recipient from the first corporate
 * location's support email. On send it builds an HTML body from the user's notes and a block of
 * environment, version, gate and user details. It can attach the last seven days of event-log
 * entries as EventLog.html, and it mails everything through App.EmailToCustomer for the owner's
 * current facility. The owner must be a MainWindow, and a page view is posted on close through the
 * ApplicationInsightWindow created at load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for RequestSupportWindow.xaml
    /// </summary>
    public partial class RequestSupportWindow : Window
    {
        private ApplicationInsightWindow aiw;

        public RequestSupportWindow()
        {
            InitializeComponent();
        }

        #region Event Handlers

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Used only to report whether the current Windows user is in the built-in
            // Administrators role.
            WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());

            StringBuilder attachment = new StringBuilder();
            StringBuilder body = new StringBuilder(String.Format("<br></br>{0}<br></br>", textboxNotes.Text));
            string clientVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            string gateName = string.Empty;
            string gatePath = string.Empty;
            string scUser = string.Empty;
            string serviceVersion = string.Empty;

            // The gate fields and the current-user field are filled only when
            // RegistrationAuthorization is set. Otherwise they are sent as empty strings.
            if(App.RegistrationAuthorization != null)
            {
                gateName = App.GetGateName();
                gatePath = App.GetGatePath();
                if(App.CurrentEmployee != null && App.CurrentEmployee.Entity != null)
                {
                    scUser = string.Format("{0} {1}", App.CurrentEmployee.Entity.FirstName, App.CurrentEmployee.Entity.LastName);
                }
            }

            // An exception from the service is logged and the service version is sent empty.
            Version vService = null;
            try { vService = App.estClient.ServiceVersion(); } catch (Exception ex) { App.LogError(ex); }
            if(vService != null)
            {
                serviceVersion = vService.ToString();
            }

            // Every value goes under a fixed HTML label, so an empty gate or user still appears,
            // with a blank value.
            body.Append(String.Format("<br></br><b>OS Version: </b>{0}<br><b>Processor Count: </b>{1}<br><b>User: </b>{2}<br><b>Machine: </b>{3}<br><b>Is Administrator: </b>{4}<br><b>Client Version: </b>{5}<br><b>Service Version: </b>{6}<br><b>Gate: </b>{7}<br><b>Gate Path: </b>{8}<br><b>Current SC User: </b>{9}<br>",
                Environment.OSVersion, Environment.ProcessorCount, Environment.UserName, Environment.MachineName,
                principal.IsInRole(WindowsBuiltInRole.Administrator).ToString(), clientVersion, serviceVersion, gateName, gatePath,
                scUser));

            // A null checkbox state counts as unchecked.
            if (checkIncludeLog.IsChecked.GetValueOrDefault())
            {
                attachment.Append("<br><br><br><br><b>Event Log</b><br>");

                bool sourceExists = false;
                // SourceExists can throw SecurityException when the process lacks rights to search
                // the logs. That case is logged, and the log section keeps only its heading.
                try { sourceExists = EventLog.SourceExists("Storage Commander"); } catch (System.Security.SecurityException ex) { App.LogError(ex); }
                if (sourceExists)
                {
                    // Search the last week's data for Storage Commander log entries
                    foreach (EventLog el in EventLog.GetEventLogs())
                    {
                        // Entries are chosen by log name, not filtered by source. Each entry's
                        // Source is written into the attachment.
                        if (el.Log == "Velsatro Software")
                        {
                            foreach (EventLogEntry ele in el.Entries)
                            {
                                // The cutoff is recomputed from the current time for each entry.
                                // For a request sent at 14:00, entries from 14:00 seven days
                                // earlier onward qualify.
                                if (ele.TimeGenerated >= DateTime.Now.AddDays(-7))
                                {
                                    attachment.Append(String.Format("<br><br><b>Date/Time: </b>{0}<br><b>Source: </b>{1}<br><b>Message: </b>{2}<br>",
                                        ele.TimeGenerated.ToString(), ele.Source, ele.Message));
                                }
                            }
                        }
                    }
                }
            }

            try
            {
                bool sent = false;
                // The attachment is non-empty exactly when the log box was checked, because the
                // heading is appended before any source check. It is then sent as one UTF-8 file
                // named EventLog.html, even when it holds no entries.
                if (attachment.Length > 0)
                {
                    sent = App.EmailToCustomer(((MainWindow)Owner).CurrentFacility, textboxTo.Text, textboxSubject.Text, body.ToString(),
                            new byte[][] { Encoding.UTF8.GetBytes(attachment.ToString()) },
                            new string[] { "EventLog.html" }, true, true);
                }
                else
                {
                    sent = App.EmailToCustomer(((MainWindow)Owner).CurrentFacility, textboxTo.Text, textboxSubject.Text, body.ToString(),
                            null, null, true, true);
                }

                // The window closes only on a true result. A false result leaves it open with its
                // contents.
                if (sent)
                {
                    App.MessageBoxShow("Message Successfully Sent!", this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.OK, MessageBoxImage.Information);
                    Close();
                }
                else
                {
                    App.MessageBoxShow("Error sending email.");
                }
            }
            catch(Exception ex)
            {
                App.LogError(ex);
            }
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            aiw.PostPageView();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            try
            {
                aiw = new ApplicationInsightWindow("Request Support");

                Icon = Owner.Icon;

                // Fails if the owner is not a MainWindow or has no current facility. The catch
                // below logs the error and skips the recipient lookup, while aiw has already been
                // created.
                textboxSubject.Text = this.FindResource("ApplicationTitle").ToString() + " Support Request-" + ((MainWindow)Owner).CurrentFacility.LocationInfo.BusinessName;

                ESTServices._Location[] locations = App.estClient.GetLocations(null, true, false, ESTServices.EnumLocationTypes.Corporate, App.RegistrationAuthorization);
                if (locations != null && locations.Length > 0)
                {
                    // Only the first corporate location's support email is used. When no location
                    // is returned, the To box keeps its current text.
                    textboxTo.Text = locations[0].SupportEmail;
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
