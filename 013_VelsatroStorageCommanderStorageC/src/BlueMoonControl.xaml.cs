/*
 * Previews a lease contract. The preview button checks that BlueMoonSettings reports success and
 * has at least one selected property and document, then asks the service for a preview PDF of the
 * Cart and writes it to the temp folder, named by the session id. It shows the file on the
 * customer-facing window when both related settings are on, and with the system's default handler
 * otherwise, then closes the hosting window. UserControl_Loaded preselects the property when only
 * one exists. The signature-cancelled handler returns the customer window to transactions, centers
 * the mouse pointer on the control and reports the preview complete.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Runtime.InteropServices;
using System.IO;
using System.Printing;
using System.Windows.Annotations.Storage;
using System.Windows.Xps;
using System.Windows.Xps.Packaging;
using System.ComponentModel;
using System.Security;
using System.Security.Permissions;
using System.Windows.Input;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for BlueMoonControl.xaml
    /// </summary>
    public partial class BlueMoonControl : UserControl
    {
        public BlueMoonControl()
        {
            InitializeComponent();
        }

        #region Dependency Properties

        /// <summary>
        /// Must be set before the control loads, since UserControl_Loaded reads its PropertyList.
        /// </summary>
        public static DependencyProperty BlueMoonSettingsProperty = DependencyProperty.Register("BlueMoonSettings", typeof(ESTServices.BlueMoonSettings), typeof(BlueMoonControl));
        public static DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(ESTServices._TransactionCart), typeof(BlueMoonControl));

        public ESTServices.BlueMoonSettings BlueMoonSettings
        {
            get { return (ESTServices.BlueMoonSettings)GetValue(BlueMoonSettingsProperty); }
            set { SetValue(BlueMoonSettingsProperty, value); }
        }
        public ESTServices._TransactionCart Cart
        {
            get { return (ESTServices._TransactionCart)GetValue(CartProperty); }
            set { SetValue(CartProperty, value); }
        }

        #endregion

        #region Event Handling/Processing

        /// <summary>
        /// With no customer window open, only the pointer move and message happen.
        /// </summary>
        private void BlueMoonControl_Signature_Cancelled(object sender, RoutedEventArgs e)
        {
            CustomerWindow customerwindow = (CustomerWindow)App.FindCustomerWindow();
            if(customerwindow != null)
            {
                customerwindow.SwitchContent(CustomerWindow.ScreenContent.Transactions);
            }

            SetMouseToCenterWindow();

            App.MessageBoxShow(App.GetTopParent(this), "Contract Preview Complete.");
        }

        private void buttonPreview_Click(object sender, RoutedEventArgs e)
        {
            // Saved so every exit path can restore the cursor.
            Cursor cursor = this.Cursor;

            try
            {
                this.Cursor = Cursors.AppStarting;

                // A null or unsuccessful settings object skips to the else branch, which shows its
                // ErrorMessage or a fixed fallback text.
                if (this.BlueMoonSettings != null && this.BlueMoonSettings.Success)
                {
                    bool propertyOk = false;
                    bool docOk = false;

                    // Step through property list
                    foreach (ESTServices.BlueMoonPropertyListItem b in this.BlueMoonSettings.PropertyList )
                    {
                        // Only whether some item is selected matters, so the loop stops at the
                        // first one.
                        if(b.IsSelected)
                        {
                            propertyOk = true;
                            break;
                        }
                    }

                    // Step through Document list
                    foreach (ESTServices.BlueMoonFormListItem l in this.BlueMoonSettings.DocumentList)
                    {
                        if (l.IsSelected)
                        {
                            docOk = true;
                            break;
                        }
                    }

                    // Make sure its ok
                    if( !propertyOk )
                    {
                        // The property check runs first, so at most one prompt is shown per click.
                        App.MessageBoxShow("Please select a property.");
                        return ;
                    }

                    if (!docOk)
                    {
                        App.MessageBoxShow("Please select at least one document.");
                        return;
                    }

                    // The whole settings object goes to the service, including the selection flags
                    // the user set.
                    ESTServices.Response_Lease response = App.estClient.GetLeasePreview(Cart, BlueMoonSettings, App.RegistrationAuthorization);

                    // Only the first error description is shown.
                    if (!response.Success)
                    {
                        this.Cursor = cursor;
                        App.MessageBoxShow(response.ErrorDescription[0]);
                        return;
                    }

                    if (response.Document != null && response.Document.Length > 0)
                    {
                        try
                        {
                            // Check if temp file exists
                            if (File.Exists(App.sTempFolder + BlueMoonSettings.ActiveSessionId + ".pdf"))
                            {
                                // The path is sTempFolder, the session id and ".pdf" joined
                                // directly, so sTempFolder must end with a separator. Each preview
                                // in the same session replaces the same file.
                                File.Delete(App.sTempFolder + BlueMoonSettings.ActiveSessionId + ".pdf");
                            }

                            using (FileStream file = new FileStream(App.sTempFolder + BlueMoonSettings.ActiveSessionId + ".pdf", FileMode.Create))
                            {
                                file.Write(response.Document, 0, response.Document.Length);
                                file.Close();
                            }

                            // Both settings must be on for the customer window to be used.
                            if (Properties.Settings.Default.CustomerWindowContract &&
                                Properties.Settings.Default.CustomerWindowEnabled)
                            {
                                CustomerWindow customerwindow = (CustomerWindow)App.FindCustomerWindow();
                                if (customerwindow != null)
                                {
                                    // Switch
                                    customerwindow.SwitchContent(CustomerWindow.ScreenContent.Contract);
                                }
                                else
                                {
                                    // If no customer window exists, one is started on the Contract
                                    // screen and looked up again. If it is still missing, nothing
                                    // is shown, but the host window below still closes.
                                    App.StartCustomerWindow(CustomerWindow.ScreenContent.Contract);
                                    customerwindow = (CustomerWindow)App.FindCustomerWindow();
                                }

                                // Show contract on screen
                                if (customerwindow != null)
                                {
                                    ((CustomerDocumentControl)customerwindow.contentMain.Content).IsPreview = true;
                                    ((CustomerDocumentControl)customerwindow.contentMain.Content).DocumentItem = null;
                                    ((CustomerDocumentControl)customerwindow.contentMain.Content).IsBlueMoon = true;
                                    ((DevExpress.Xpf.DocumentViewer.DocumentViewerControl)((CustomerDocumentControl)customerwindow.contentMain.Content).pdfViewer).OpenDocument(App.sTempFolder + BlueMoonSettings.ActiveSessionId + ".pdf");
                                    ((CustomerDocumentControl)customerwindow.contentMain.Content).documentPath = App.sTempFolder + BlueMoonSettings.ActiveSessionId + ".pdf";
                                    ((CustomerDocumentControl)customerwindow.contentMain.Content).Cart = new ESTServices._CartContainer() { TransactionCart = this.Cart };
                                    ((CustomerDocumentControl)customerwindow.contentMain.Content).DocumentName = "Move-In Contract";
                                }
                            }
                            else
                            {
                                // Opens the PDF with whatever program the system associates with
                                // the file.
                                System.Diagnostics.Process.Start(App.sTempFolder + BlueMoonSettings.ActiveSessionId + ".pdf");
                            }


                            // Close BlueMoonControl
                            Window parent = App.GetTopParent(this);
                            // Reached only after the file was written and handed off for display.
                            parent.Close();
                        }
                        catch (Exception exc)
                        {
                            // The test is on the exact type. A plain IOException, such as a locked
                            // file, is dropped with no log or message and leaves the window open.
                            // Subclasses such as FileNotFoundException are logged.
                            if (exc.GetType() != typeof(IOException))
                            {
                                this.Cursor = cursor;
                                App.LogError(exc);
                            }
                        }
                    }
                    else
                    {
                        this.Cursor = cursor;
                        App.MessageBoxShow("The lease document is empty. Please retry or contact Technical Support.");
                    }
                }
                else
                {
                    this.Cursor = cursor;
                    App.MessageBoxShow(this.BlueMoonSettings != null ? this.BlueMoonSettings.ErrorMessage : "Unable to retrieve basic document BlueMoonSettings.");
                }
            }
            catch (Exception exc)
            {
                // Unexpected errors are logged but not shown to the user.
                this.Cursor = cursor;
                App.LogError(exc);
            }
            finally
            {
                this.Cursor = cursor;
            }
        }

        #endregion

        #region Function & Methods


        /// <summary>
        /// Converts the control's center to screen coordinates, pumps pending UI work, then moves
        /// the system pointer there.
        /// </summary>
        private void SetMouseToCenterWindow()
        {
            Point ClickSpot = this.PointToScreen(new Point(this.Width / 2, this.Height / 2));
            App.DoEvents();
            SetCursorPos((int)ClickSpot.X, (int)ClickSpot.Y);
        }

        /// <summary>
        /// Win32 call taking screen pixel coordinates. Its return value is not checked by the
        /// caller.
        /// </summary>
        [DllImport("User32.dll")]
        private static extern bool SetCursorPos(int X, int Y);

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Skipped in the designer, where BlueMoonSettings is not supplied.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                // With exactly one property, the chooser is hidden and that property preselected,
                // so the preview check passes without a choice.
                if (this.BlueMoonSettings.PropertyList != null && this.BlueMoonSettings.PropertyList.Length == 1)
                {
                    this.groupProperties.Visibility = Visibility.Collapsed;
                    this.BlueMoonSettings.PropertyList[0].IsSelected = true;
                }
            }
        }

        #endregion
    }
}
