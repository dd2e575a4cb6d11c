/*
 * Edits a location's e-signature credentials (client ID, user ID and private key), saves them
 * through App.estClient.UpdateLocation, and can test them with a JalmeVan token request. Location
 * must be set before the window loads. Window_Loaded copies its stored values into the text boxes
 * and then clears Dirty and PrivateKeyDirty, because filling the boxes raises the TextChanged
 * handlers that set those flags. During activation the flags decide whether typed text or stored
 * Location values are used. When the Base64 box is checked, the private key is encoded once after
 * an edit, when the key box loses focus.
 */
using JalmeVan;
using System;
using System.Windows;
using System.Windows.Controls;
using MessageBox = System.Windows.Forms.MessageBox;
using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;


namespace Velsatro.StorageCommander.ConfigurationManager
{
    public partial class DocuSignSetupWindow : Window
    {
        /// <summary>
        /// The edited location record, written in place by OK and sent whole to the service.
        /// </summary>
        public static DependencyProperty LocationProperty = DependencyProperty.Register("Location", typeof(ESTServices._Location), typeof(DocuSignSetupWindow));
        /// <summary>
        /// Set by the client ID and private key edit handlers. During activation it chooses the
        /// typed IDs over the stored ones.
        /// </summary>
        public static DependencyProperty DirtyProperty = DependencyProperty.Register("Dirty", typeof(bool), typeof(DocuSignSetupWindow));
        /// <summary>
        /// Set only by private key edits. It chooses the typed key over
        /// Location.ESignaturePrivateKey during activation.
        /// </summary>
        public static DependencyProperty PrivateKeyDirtyProperty = DependencyProperty.Register("PrivateKeyDirty", typeof(bool), typeof(DocuSignSetupWindow));

        public ESTServices._Location Location
        {
            get { return (ESTServices._Location)GetValue(LocationProperty); }
            set { SetValue(LocationProperty, value); }
        }

        public bool Dirty
        {
            get { return (bool)GetValue(DirtyProperty); }
            set { SetValue(DirtyProperty, value); }
        }

        public bool PrivateKeyDirty
        {
            get { return (bool)GetValue(PrivateKeyDirtyProperty); }
            set { SetValue(PrivateKeyDirtyProperty, value); }
        }

        /// <summary>
        /// True after a key edit that has not yet been Base64-encoded. It stops a second focus loss
        /// from encoding the already encoded text again.
        /// </summary>
        private bool privateKeyEncodePending;

        public DocuSignSetupWindow()
        {
            InitializeComponent();
        }

        private void ButtonOK_Click(object sender, RoutedEventArgs e)
        {
            Guid parsedId;
            // Blank ID fields pass this check and only non-blank ones must parse as GUIDs. For
            // example, "abc" in either box stops the save.
            if ((!string.IsNullOrEmpty(textClientId.Text) && !Guid.TryParse(textClientId.Text, out parsedId)) || (!string.IsNullOrEmpty(textUserId.Text) && !Guid.TryParse(textUserId.Text, out parsedId)))
            {
                System.Windows.MessageBox.Show("Error: Client ID and User ID must be valid GUIDs!");
                return;
            }
            // A blank box leaves the stored value as it is, so clearing a field does not erase a
            // saved credential.
            if (!string.IsNullOrEmpty(textClientId.Text))
                Location.ESignatureClientId = new Guid(textClientId.Text);
            if (!string.IsNullOrEmpty(textUserId.Text))
                Location.ESignatureUserId = new Guid(textUserId.Text);
            // The key is saved exactly as shown in the box, which means Base64 text if it was
            // encoded on focus loss.
            if (!string.IsNullOrEmpty(textPrivateKey.Text))
                Location.ESignaturePrivateKey = textPrivateKey.Text;

            Velsatro.Web.Security.RegistrationAuthorization myRegistration = App.RegistrationAuthorization;
            // Sends the whole location along with the application's registration authorization.
            // The window closes right after this call returns.
            App.estClient.UpdateLocation(Location, myRegistration);
            // Close the window
            Close();            
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            if (Location != null)
            {
                // Guid.Empty counts as not set, so the box stays blank rather than showing a zero
                // GUID.
                if (Location.ESignatureClientId != Guid.Empty)
                    textClientId.Text = Location.ESignatureClientId.ToString();

                if (Location.ESignatureUserId != Guid.Empty)
                    textUserId.Text = Location.ESignatureUserId.ToString();

                if (!string.IsNullOrEmpty(Location.ESignaturePrivateKey))
                    textPrivateKey.Text = Location.ESignaturePrivateKey;
            }

            // Initialize these flags after all fields loaded
            Dirty = false;
            PrivateKeyDirty = false;
        }

        private void ButtonAccountActivation_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // These checks require non-whitespace values, while the save path accepts blank
                // fields.
                if (string.IsNullOrWhiteSpace(textClientId.Text))
                {
                    System.Windows.MessageBox.Show("Error: You must add a Client ID!");
                    return;
                }

                if (string.IsNullOrWhiteSpace(textUserId.Text))
                {
                    System.Windows.MessageBox.Show("Error: You must add a User ID!");
                    return;
                }

                if (string.IsNullOrWhiteSpace(textPrivateKey.Text))
                {
                    System.Windows.MessageBox.Show("Error: You must add a Private Key!");
                    return;
                }

                // The facility's own email is required even when a more specific address is found
                // below.
                if (string.IsNullOrWhiteSpace(Location.LocationInfo.Email))
                {
                    System.Windows.MessageBox.Show("Error: You must add an email address to your facility!");
                    return;
                }

                var currentEmail = string.Empty;

                // Make sure that the currentEmail isn't blank before we go on.
                // Get the user email
                if (!string.IsNullOrWhiteSpace(Location.ESignEmail))
                {
                    currentEmail = Location.ESignEmail;
                }
                else if (!string.IsNullOrWhiteSpace(Location.EmailReplyTo))
                {
                    currentEmail = Location.EmailReplyTo;
                }
                else {
                    currentEmail = Location.LocationInfo.Email;
                }

                if (!string.IsNullOrEmpty(textClientId.Text) && !string.IsNullOrEmpty(textUserId.Text) && !string.IsNullOrEmpty(textPrivateKey.Text))
                {
                    JalmeVan.JalmeVan myDocuSign = new JalmeVan.JalmeVan();
                    // With Dirty set, both IDs come from the text boxes even if only the key was
                    // edited. Otherwise the stored GUIDs are sent as strings.
                    myDocuSign.clientId = Dirty ? textClientId.Text : Location.ESignatureClientId.ToString();
                    myDocuSign.userId = Dirty ? textUserId.Text : Location.ESignatureUserId.ToString();
                    // Uses the box text only after a key edit. Otherwise the stored key is sent as
                    // it is.
                    myDocuSign.privateKey = PrivateKeyDirty ? textPrivateKey.Text : Location.ESignaturePrivateKey;
                    myDocuSign.facilityEmail = currentEmail;
                    // Test transactions run only after a token request succeeds.
                    var result = myDocuSign.getAccessToken();
                    if (result.resultSuccess)
                    {
                        try
                        {
                            var testResult = myDocuSign.initiateTestTransactions();
                            if (testResult)
                            {
                                MessageBox.Show("Account setup successful.", "Success", MessageBoxButtons.OK);
                            }
                            else
                            {
                                MessageBox.Show("Failed to setup new account. Please contact Technical Support.", "Failed", MessageBoxButtons.OK);
                            }
                        }
                        catch (Exception ex)
                        {
                            // A failed test transaction is logged and no message is shown.
                            App.LogError(ex);
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please ensure all DocuSign credentials have been filled in before activating a new account", "Missing Credentials", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            catch (Exception ex)
            {
                // Any other failure, including one raised by the token request, is logged without
                // a message to the user.
                App.LogError(ex);
            }
        }

        private void textPrivateKey_TextChanged(object sender, TextChangedEventArgs e)
        {
            // A key edit marks both dirty flags and schedules encoding for the next focus loss.
            Dirty = true;
            PrivateKeyDirty = true;
            privateKeyEncodePending = true;
        }

        private void textClientId_TextChanged(object sender, TextChangedEventArgs e)
        {
            Dirty = true;
        }

        private void textPrivateKey_LostFocus(object sender, RoutedEventArgs e)
        {
            if( PrivateKeyDirty && privateKeyEncodePending )
            {
                // Encodes only when the Base64 box is checked. The UTF-8 bytes of the text become
                // Base64, e.g. "abc" becomes "YWJj".
                if (checkBase64.IsChecked.GetValueOrDefault())
                {
                    var text2encode = textPrivateKey.Text;
                    var result = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(text2encode));
                    textPrivateKey.Text = result;
                    // Setting Text above raises TextChanged again, which sets this flag back to
                    // true. Clearing it afterwards stops the next focus loss from encoding the
                    // text twice.
                    privateKeyEncodePending = false;
                }
            }
        }
    }
}
