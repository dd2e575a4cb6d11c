/*
 * Edits the e-mail settings of one location record and lets the user send a test message with
 * them. The caller assigns location before showing the window. Window_Loaded binds it as
 * DataContext and copies the stored password into the password box, and buttonOK_Click copies the
 * password back before closing with a true DialogResult. buttonTest_Click builds a MimeKit message
 * from the form fields, then connects, optionally logs in and sends through a MailKit SmtpClient.
 * It stops at the first stage that fails, showing a message box and writing a log entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using MailKit.Net.Smtp;
using MailKit;
using MimeKit;
using MailKit.Security;

namespace Velsatro.StorageCommander.ConfigurationManager {
	/// <summary>
	/// Interaction logic for EmailSettings.xaml
	/// </summary>
	public partial class EmailSettings : Window {
        /// <summary>
        /// Must be set by the caller before the window loads, because it becomes the DataContext
        /// and receives the edited password.
        /// </summary>
        public ESTServices._Location location;

        #region form

        public EmailSettings() {
			this.InitializeComponent();
		}

        private void buttonOK_Click(object sender, RoutedEventArgs e) {
            // The password box is not bound, so its value is copied back by hand, and only on OK;
            // cancelling leaves LoginPwd untouched.
            this.location.LoginPwd = this.textboxPassword.Password;
            
            this.DialogResult = true;
            this.Close();
        }

        private void buttonTest_Click(object sender, RoutedEventArgs e)
        {
            // Each early return below resets the cursor itself, because those returns skip the
            // reset at the end of the method.
            Mouse.OverrideCursor = Cursors.AppStarting;
            bool secureConnection = checkEnableSSL.IsChecked.Value;

            try
            {
                MimeMessage message = new MimeMessage();

                message.From.Add(new MailboxAddress("Storage Commander 5", textboxEmail.Text));
                //Set the reply to
                if (!string.IsNullOrWhiteSpace(textboxEmailReplyTo.Text))
                {
                    //Set the reply to e-mail address if it exists!
                    message.ReplyTo.Add(new MailboxAddress("Storage Commander 5 Reply To", textboxEmailReplyTo.Text));

                    //Need to check if the reply to e-mail is the same as the from e-mail, otherwise the e-mail will not send
                    if(textboxEmail.Text.ToLower().Trim() == "donotreply@mailer.example")
                    {
                        //In this case the from is the do-not-reply address but the 
                        //reply to address is the users e-mail address being entered into the reply to field...
                        //The e-mail test will fail here because we are using the reply to e-mail address =
                        //to the to e-mail address
                        message.To.Add(new MailboxAddress(textboxEmailReplyTo.Text, textboxEmailReplyTo.Text));
                    }
                    else
                    {
                        message.To.Add(new MailboxAddress(textboxEmail.Text, textboxEmail.Text)); 
                    }
                }
                else
                {
                    // With no reply-to address, the test message goes back to the sender address
                    // itself.
                    message.To.Add(new MailboxAddress(textboxEmail.Text, textboxEmail.Text)); 
                }

                // A fixed do-not-reply mailbox is always added as well, so every test message has
                // two To entries.
                message.To.Add(new MailboxAddress("donotreply@mailer.example", "donotreply@mailer.example"));
                message.Subject = "Storage Commander Test E-Mail";

                message.Body = new TextPart(MimeKit.Text.TextFormat.Html)
                {
                    Text = "This is a test of the email setup."
                };


                // A null port value makes this throw, which lands in the outer catch. Port 0 means
                // unset. With SSL on it becomes 587 and connects with STARTTLS; with SSL off it
                // becomes 25 with no TLS.
                int port = intPort.Value.Value;
                if (port == 0)
                {
                    if (secureConnection) { port = 587; } else { port = 25; }
                }

                using (SmtpClient client = new SmtpClient())
                {
                    try
                    {
                        // With SSL on, port 465 uses SSL on connect and other ports require STARTTLS.
                        // With SSL off, no TLS is attempted.
                        client.Connect(textboxEmailServer.Text, port, secureConnection ? (port == 465 ? MailKit.Security.SecureSocketOptions.SslOnConnect : MailKit.Security.SecureSocketOptions.StartTls) : MailKit.Security.SecureSocketOptions.None);
                    }
                    catch (Exception ex)
                    {
                        //Need to disconnect here on an exception
                        if (client.IsConnected) { client.Disconnect(true); }
                        App.Log(ex.Message);
                        Mouse.OverrideCursor = null;
                        System.Windows.MessageBox.Show("Error: Could not connect to the email server! Please check your email server URL, email port number, and the \"Use SSL\" option");
                        // Returning here skips the login and the send; the using block still
                        // disposes the client.
                        return;
                    }


                    // Note: only needed if the SMTP server requires authentication
                    if (checkLogin.IsChecked.GetValueOrDefault())
                    {
                        // Removing XOAUTH2 stops MailKit from trying OAuth2 with what is an
                        // ordinary password, so only the password-based mechanisms the server
                        // offers are used.
                        client.AuthenticationMechanisms.Remove("XOAUTH2");

                        try
                        {
                            client.Authenticate(textboxUser.Text, textboxPassword.Password);
                        }
                        catch(Exception ex)
                        {
                            if (client.IsConnected)
                            {
                                //Need to disconnect here on an exception
                                client.Disconnect(true);
                            }
                            App.Log(ex.Message);
                            Mouse.OverrideCursor = null;
                            System.Windows.MessageBox.Show("Error: Could not log into the email server! Please check your user name and password. If your password is correct, then you may need to create an \"app password\" using your email provider.");
                            return;
                        }

                    }
                    try
                    {
                        // Reaching this point means the connect and any login succeeded, so an
                        // error here comes from sending the message itself.
                        client.Send(message);
                        Mouse.OverrideCursor = null;
                        System.Windows.MessageBox.Show("Email Successfully Sent.");
                        if (client.IsConnected) { client.Disconnect(true); }
                    }
                    catch (Exception ex)
                    {
                        if (client.IsConnected) { client.Disconnect(true); }
                        // The user sees only the innermost exception's message, while the log
                        // keeps the full exception text with its stack trace.
                        string output = ex.GetBaseException().Message.ToString();
                        App.Log(ex.ToString());
                        Mouse.OverrideCursor = null;
                        System.Windows.MessageBox.Show(output);
                    }
                }
            }
            catch (Exception emailError)
            {
                // Handles failures outside the SMTP stages, such as an address MimeKit cannot
                // parse or a null port; the cursor is then reset by the final line.
                String err = emailError.GetBaseException().Message.ToString();
                App.LogError(emailError);
                System.Windows.MessageBox.Show(err);
            }
            Mouse.OverrideCursor = null;
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Passes the link's URI to the system to open it; marking the event handled stops the
            // Hyperlink from navigating on its own.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Clearing DataContext on close drops the bindings to the location record.
            this.DataContext = null;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // Owner must be set by the caller, because its icon is reused here.
            this.Icon = this.Owner.Icon;
            this.DataContext = this.location;

            this.textboxPassword.Password = this.location.LoginPwd;

            // A stored port of 0 is shown as 25, so the form opens with the default plain SMTP
            // port instead of 0.
            if (this.location != null && this.location.EmailPort == 0)
            {
                intPort.Value = 25;
            }
		}

        #endregion

    }
}
