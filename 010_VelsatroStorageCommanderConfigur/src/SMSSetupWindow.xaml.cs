/*
 * Backs a dialog that edits a location's text-message settings. The provider combo relabels and
 * shows or hides a shared set of fields, and the test buttons send a sample text or voice call
 * using the credentials typed into the boxes. OK and closing copy the auto-review checkbox and the
 * extra Twilio keys back onto Location. The caller must set Location before the window loads,
 * because the load, selection, test and close handlers all read it. Loading switches the process
 * to TLS 1.2 and shows or hides the extra Twilio rows from Location's saved provider, not from the
 * combo. Exceptions in the service and test handlers go to App.LogError and are not rethrown.
 */
using Velsatro.StorageCommander.ConfigurationManager.ESTServices;
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Security.Authentication;
using System.Text;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

namespace Velsatro.StorageCommander.ConfigurationManager {
    /// <summary>
    /// Interaction logic for SMSSetupWindow.xaml
    /// </summary>
    public partial class SMSSetupWindow : Window {

        /// <summary>
        /// The location being edited acts as the dialog's shared state. Handlers read its id,
        /// business name and saved provider, and write the auto-review flag and Twilio keys onto
        /// it.
        /// </summary>
        public ESTServices._Location Location {
            get { return (ESTServices._Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }
        /// <summary>
        /// Registered with empty metadata, so the value is null until the caller assigns it.
        /// </summary>
        public static DependencyProperty LocationProperty =
            DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(SMSSetupWindow),
                new PropertyMetadata());

        public SMSSetupWindow() {
            InitializeComponent();
        }

        /// <summary>
        /// Asks for confirmation with No as the default button, then asks the service to mark the
        /// location's cell numbers as textable, authorized by App.RegistrationAuthorization. On
        /// failure, only the first ErrorDescription entry is shown.
        /// </summary>
        private void buttonEnableCell_Click(object sender, RoutedEventArgs e) {
            try {
                if (MessageBox.Show("Enable texting on all cell phone numbers?",
                    this.FindResource("ApplicationTitle").ToString(), MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes) {
                    var response = App.estClient.SetCellPhonesToTextable(this.Location.LocationId, App.RegistrationAuthorization);
                    if (response.Success) {
                        MessageBox.Show("Texting was successfully enabled on all cell phone numbers.");
                    } else {
                        App.MessageBoxShow(response.ErrorDescription[0]);
                    }
                }
            }
            catch (Exception ex) {
                // Exceptions, including any from the service call, are logged rather than shown,
                // so the user may see no message at all.
                App.LogError(ex);
            }
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e) {
            DialogResult = true;
            // The checkbox is copied only on OK; closing another way leaves
            // AutoSendPodiumMoveInReview as it was.
            this.Location.AutoSendPodiumMoveInReview = checkAutoMIReview.IsChecked.Value;
            this.Close();
        }

        /// <summary>
        /// Sends one test text using the typed credentials, not the saved ones. Fields are checked
        /// in order, and the method stops at the first empty one and focuses it.
        /// </summary>
        private void buttonTest_Click(object sender, RoutedEventArgs e) {
            try {
                if (string.IsNullOrEmpty(textboxAccount.Text)) {
                    MessageBox.Show("Account Number/Username is required.");
                    textboxAccount.Focus();
                    return;
                }
                // From is required only when Twilio is selected; with StorageCollections selected,
                // an empty From passes this check.
                if (string.IsNullOrEmpty(textboxFromNumber.Text) && (ESTServices.EnumTextMessageProviders)comboSMSProvider.SelectedItem == ESTServices.EnumTextMessageProviders.Twilio) {
                    MessageBox.Show("The From number is required.");
                    textboxFromNumber.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(textboxTo.Text)) {
                    MessageBox.Show("The To number is required.");
                    textboxTo.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(textboxToken.Text)) {
                    MessageBox.Show("Account Token/Password number is required.");
                    textboxToken.Focus();
                    return;
                }
                // Shows an app-wide busy cursor while the synchronous send runs; the cursor stays
                // until OverrideCursor is set back to null.
                Mouse.OverrideCursor = Cursors.AppStarting;

                switch ((ESTServices.EnumTextMessageProviders)comboSMSProvider.SelectedItem) {
                    case ESTServices.EnumTextMessageProviders.Twilio:
                        var accountSID = textboxAccount.Text;
                        var authToken = textboxToken.Text;
                        // TwilioClient.Init sets credentials for the Twilio library as a whole, so
                        // the Create call below uses the SID and token just typed.
                        Twilio.TwilioClient.Init(accountSID, authToken);
                        // Create sends synchronously and returns the message resource. A non-null
                        // ErrorMessage on it is shown; otherwise success is reported.
                        var message = Twilio.Rest.Api.V2010.Account.MessageResource.Create(from: new Twilio.Types.PhoneNumber(textboxFromNumber.Text), to: new Twilio.Types.PhoneNumber(textboxTo.Text),
                            body: string.Format("This is a test message from {0}.", this.Location.LocationInfo.BusinessName));

                        Mouse.OverrideCursor = null;

                        if (message.ErrorMessage != null) {
                            MessageBox.Show(message.ErrorMessage);
                        }
                        else {
                            MessageBox.Show("Message successfully sent.");
                        }
                        break;
                    case ESTServices.EnumTextMessageProviders.StorageCollections:
                        var username = textboxAccount.Text;
                        var password = textboxToken.Text;
                        // Authenticates with the typed username and password, and the text goes to
                        // the single To number.
                        var scObject = new StorageCollectionsLib.StorageCollectionsClass(username, password);
                        var toNumbers = new string[] { textboxTo.Text };
                        var msg = string.Format("This is a test message from {0}.", this.Location.LocationInfo.BusinessName);
                        // TextAlert returns a job id; a value above zero counts as an accepted
                        // job, and zero or less as a failure.
                        var jobId = scObject.TextAlert(toNumbers, msg);
                        if (jobId > 0) {
                            var jobResult = scObject.GetJobDetails(jobId, StorageCollectionsLib.StorageCollectionsClass.EnumJobType.Text);
                            var counter = 0;
                            // After the first status read, this polls up to five more times, one
                            // second apart, and stops early on Finished or Error. The UI thread is
                            // blocked throughout, so a slow job shows whatever the sixth read
                            // returned, about five seconds in.
                            while (jobResult != "Finished" && jobResult != "Error" && counter < 5) {
                                Thread.Sleep(1000);
                                counter++;
                                jobResult = scObject.GetJobDetails(jobId, StorageCollectionsLib.StorageCollectionsClass.EnumJobType.Text);
                            }
                            Mouse.OverrideCursor = null;
                            // The raw status string is the result shown: Finished, Error, or an
                            // in-progress status if the polls ran out.
                            MessageBox.Show(jobResult, "Text Message Result");
                        }
                        else {
                            MessageBox.Show("Job failed.", "Text Message Result");
                        }
                        break;
                }
            }
            catch (Exception msgex) {
                // Clears the cursor before logging so a failed send does not leave it busy; the
                // user sees no message from this path.
                Mouse.OverrideCursor = null;
                App.LogError(msgex);
            }
        }

        /// <summary>
        /// Starts a test voice call for StorageCollections only; with any other provider, the same
        /// field checks run but no call is made.
        /// </summary>
        private void buttonTextToVoice_Click(object sender, RoutedEventArgs e) {
            try {
                if (string.IsNullOrEmpty(textboxAccount.Text)) {
                    MessageBox.Show("Account Number/Username is required.");
                    textboxAccount.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(textboxFromNumber.Text) && (ESTServices.EnumTextMessageProviders)comboSMSProvider.SelectedItem == ESTServices.EnumTextMessageProviders.Twilio) {
                    MessageBox.Show("The From number is required.");
                    textboxFromNumber.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(textboxTo.Text)) {
                    MessageBox.Show("The To number is required.");
                    textboxTo.Focus();
                    return;
                }
                if (string.IsNullOrEmpty(textboxToken.Text)) {
                    MessageBox.Show("Account Token/Password number is required.");
                    textboxToken.Focus();
                    return;
                }
                Mouse.OverrideCursor = Cursors.AppStarting;
                if ((ESTServices.EnumTextMessageProviders)comboSMSProvider.SelectedItem ==
                    ESTServices.EnumTextMessageProviders.StorageCollections) {
                    var username = textboxAccount.Text;
                    var password = textboxToken.Text;
                    var scObject = new StorageCollectionsLib.StorageCollectionsClass(username, password);
                    var toNumbers = new string[] { textboxTo.Text };
                    // The greeting is passed as UTF-8 bytes, and the same array fills both byte
                    // arguments of TextToVoice.
                    var msg = Encoding.UTF8.GetBytes(string.Format("This is a voice to text test from {0}", this.Location.LocationInfo.BusinessName));
                    var jobId = scObject.TextToVoice(toNumbers, msg, msg);
                    if (jobId > 0) {
                        var jobResult = scObject.GetJobDetails(jobId, StorageCollectionsLib.StorageCollectionsClass.EnumJobType.Text);
                        var counter = 0;
                        // Unlike the text test, this loop stops early only on Finished, so an
                        // Error status still waits through all five one-second polls.
                        while (jobResult != "Finished" && counter < 5) {
                            Thread.Sleep(1000);
                            counter++;
                            jobResult = scObject.GetJobDetails(jobId, StorageCollectionsLib.StorageCollectionsClass.EnumJobType.Text);
                        }
                        Mouse.OverrideCursor = null;
                        // An Error status shows a wait-for-the-call notice instead of the status;
                        // any other status, such as Finished, is shown as is.
                        if (jobResult != "Error") {
                            MessageBox.Show(jobResult, "Text Message Result");
                        }
                        else {
                            MessageBox.Show("Please allow up to 30 seconds \nfor the phone call", "Voice to Text");
                        }
                    }
                    else {
                        MessageBox.Show("Job failed.", "Text Message Result");
                    }
                }
            }
            catch (Exception msgex) {
                Mouse.OverrideCursor = null;
                App.LogError(msgex);
            }
        }
        /// <summary>
        /// Rearranges the shared labels and inputs for the chosen provider. Each branch sets only
        /// the controls it names, so a control a branch leaves alone keeps whatever the previous
        /// choice gave it.
        /// </summary>
        private void comboSMSProvider_SelectionChanged(object sender, SelectionChangedEventArgs e) {

            if ((ESTServices.EnumTextMessageProviders)comboSMSProvider.SelectedItem == ESTServices.EnumTextMessageProviders.StorageCollections) {
                this.labelAccount.Content = "Username: ";
                this.labelToken.Content = "Password: "; ;
                // The move-in review checkbox is made visible by the Podium branch and hidden
                // here.
                this.checkAutoMIReview.Visibility = Visibility.Hidden;
                // From stays visible but disabled here, which is also what later makes the Twilio
                // branch run its restore block.
                this.textboxFromNumber.IsEnabled = false;
                this.textboxFromNumber.Visibility = Visibility.Visible;
                this.buttonTest.Visibility = Visibility.Visible;
                this.buttonTextToVoice.Visibility = Visibility.Visible;
                this.textboxTo.Visibility = Visibility.Visible;
                this.labelNumberTo.Visibility = Visibility.Visible;
                this.labelToken.Visibility = Visibility.Visible;
                this.textboxToken.Visibility = Visibility.Visible;
                this.buttonEnableCell.Visibility = Visibility.Visible;
                this.tbTwilioSetup.Visibility = Visibility.Visible;
                this.buttonTextToVoice.IsEnabled = true;
                this.textTooltip.Visibility = Visibility.Visible;
                this.textboxTo.IsEnabled = true;
                labelFrom.Visibility = Visibility.Visible;               
            }
            else if ((ESTServices.EnumTextMessageProviders)comboSMSProvider.SelectedItem == ESTServices.EnumTextMessageProviders.Twilio) {
                // A disabled or hidden From box means another provider was the last choice, so the
                // Twilio labels and controls are restored only in that case.
                if (this.textboxFromNumber.IsEnabled == false || this.textboxFromNumber.Visibility != Visibility.Visible) {
                    this.textboxFromNumber.IsEnabled = true;
                    this.textboxFromNumber.Visibility = Visibility.Visible;
                    this.buttonTest.Visibility = Visibility.Visible;
                    this.buttonTextToVoice.Visibility = Visibility.Visible;
                    this.textboxTo.Visibility = Visibility.Visible;
                    this.labelNumberTo.Visibility = Visibility.Visible;
                    this.labelAccount.Visibility = Visibility.Visible;
                    this.labelToken.Visibility = Visibility.Visible;
                    this.textboxAccount.Visibility = Visibility.Visible;
                    this.textboxToken.Visibility = Visibility.Visible;
                    this.buttonEnableCell.Visibility = Visibility.Visible;
                    this.tbTwilioSetup.Visibility = Visibility.Visible;
                    this.buttonTextToVoice.IsEnabled = false;
                    this.checkAutoMIReview.Visibility = Visibility.Hidden;
                    this.labelAccount.Content = "Account SID: ";
                    this.labelToken.Content = "Account Token: ";
                    this.textTooltip.Visibility = Visibility.Visible;
                    this.textboxTo.IsEnabled = true;
                    labelFrom.Visibility = Visibility.Visible;
                }                
                // Runs on every Twilio selection, even when the restore block is skipped. It
                // checks Location's TextMessageProvider rather than the combo, so the extra key
                // rows follow that property.
                EvaluateTextMessageProvider();
            }
            else if ((ESTServices.EnumTextMessageProviders)comboSMSProvider.SelectedItem == ESTServices.EnumTextMessageProviders.Podium) {
                // From is emptied before being hidden, so a number typed for another provider does
                // not remain in the box.
                this.textboxFromNumber.Text = string.Empty;
                this.textboxFromNumber.Visibility = Visibility.Hidden;
                this.buttonTextToVoice.Visibility = Visibility.Hidden;
                this.buttonTest.Visibility = Visibility.Hidden;
                this.checkAutoMIReview.Visibility = Visibility.Visible;
                this.labelAccount.Content = "Location Id: ";
                this.labelToken.Content = "Token: ";
                this.labelToken.Visibility = Visibility.Visible;
                this.textboxToken.Visibility = Visibility.Visible;
                this.textboxTo.Visibility = Visibility.Visible;
                this.labelNumberTo.Visibility = Visibility.Visible;
                this.buttonEnableCell.Visibility = Visibility.Visible;
                this.tbTwilioSetup.Visibility = Visibility.Visible;
                // Reloads the checkbox from Location each time this provider is picked, which
                // discards any unsaved tick; OK writes the checkbox back.
                checkAutoMIReview.IsChecked = this.Location.AutoSendPodiumMoveInReview;
                this.textTooltip.Visibility = Visibility.Collapsed;
                // To stays visible but disabled for this provider.
                this.textboxTo.IsEnabled = false;
                labelFrom.Visibility = Visibility.Collapsed;
            }
            else if ((ESTServices.EnumTextMessageProviders)comboSMSProvider.SelectedItem == ESTServices.EnumTextMessageProviders.OneLocal) {
                // Only the account box is used here, relabeled API Key; the token, To number, test
                // buttons and enable-texting button are hidden.
                this.textboxFromNumber.Text = string.Empty;
                this.textboxFromNumber.Visibility = Visibility.Hidden;
                this.buttonTextToVoice.Visibility = Visibility.Hidden;
                this.buttonTest.Visibility = Visibility.Hidden;
                this.checkAutoMIReview.Visibility = Visibility.Hidden;
                this.labelAccount.Visibility = Visibility.Visible;
                this.labelAccount.Content = "API Key: ";
                this.labelToken.Visibility = Visibility.Hidden;
                this.textTooltip.Visibility = Visibility.Collapsed;
                this.textboxTo.Visibility = Visibility.Hidden;
                labelFrom.Visibility = Visibility.Collapsed;
                this.textboxAccount.Visibility = Visibility.Visible;
                this.textboxToken.Visibility = Visibility.Hidden;
                this.buttonEnableCell.Visibility = Visibility.Hidden;
                this.textTooltip.Visibility = Visibility.Hidden;
                this.labelNumberTo.Visibility = Visibility.Hidden;
                this.tbTwilioSetup.Visibility = Visibility.Hidden;
            }
            else if ((ESTServices.EnumTextMessageProviders)comboSMSProvider.SelectedItem == ESTServices.EnumTextMessageProviders.None) {
                // Choosing None only disables the voice button; every other control keeps the
                // state left by the previous choice.
                this.buttonTextToVoice.IsEnabled = false;
            }   
        }

        /// <summary>
        /// Collapses the extra Twilio key rows, rather than hiding them, so they take no layout
        /// space.
        /// </summary>
        private void DisableTwilioSettings() {
            labelAppId.Visibility = Visibility.Collapsed;
            textboxAppId.Visibility = Visibility.Collapsed;
            labelApiKey.Visibility = Visibility.Collapsed;
            textboxApiKey.Visibility = Visibility.Collapsed;
            labelSecretKey.Visibility = Visibility.Collapsed;
            textboxSecretKey.Visibility = Visibility.Collapsed;
        }

        private void EnableTwilioSettings() {
            labelAppId.Visibility = Visibility.Visible;
            textboxAppId.Visibility = Visibility.Visible;
            labelApiKey.Visibility = Visibility.Visible;
            textboxApiKey.Visibility = Visibility.Visible;
            labelSecretKey.Visibility = Visibility.Visible;
            textboxSecretKey.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Does nothing while Location is null; otherwise it shows the extra key rows only when the
        /// saved provider is Twilio.
        /// </summary>
        private void EvaluateTextMessageProvider() {
            if (this.Location != null) {
                if (this.Location.TextMessageProvider == EnumTextMessageProviders.Twilio) {
                    EnableTwilioSettings();
                }
                else {
                    DisableTwilioSettings();
                }
            }
        }

        /// <summary>
        /// Opens the link's absolute URI with Process.Start and marks the event handled so it stops
        /// routing.
        /// </summary>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e) {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        /// <summary>
        /// Runs on every close, OK or not, and copies the three extra Twilio key boxes onto
        /// Location whether or not the rows were visible.
        /// </summary>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            this.Location.TwilioApiKey = textboxApiKey.Text;
            this.Location.TwilioAppID = textboxAppId.Text;
            this.Location.TwilioSecretKey = textboxSecretKey.Text;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // Sets the extra key rows from the saved provider as soon as the window opens.
            EvaluateTextMessageProvider();
            // ServicePointManager is process-wide, so assigning this single flag limits later
            // connections that use it anywhere in the process to TLS 1.2, before any test send.
            System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
        }
    }
}
