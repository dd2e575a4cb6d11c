/// CustomerDocumentControl.xaml.cs - logic for documentation
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Xpf.PdfViewer;
using DevExpress.Xpf.DocumentViewer;
using DevExpress.Pdf;
using System.Drawing;
using System.IO;
using System.Windows.Forms.Integration;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for CustomerDocumentControl.xaml
    /// </summary>
    public partial class CustomerDocumentControl : UserControl
    {
        /// <summary>
        /// These delegates share the (sender, RoutedEventArgs) shape of a routed handler and serve
        /// as the handler types for the three routed events declared below.
        /// </summary>
        public delegate void Signature_ErrorEventHandler(object sender, RoutedEventArgs e);
        public delegate void Signature_CancelledEventHandler(object sender, RoutedEventArgs e);
        public delegate void Signature_CompleteEventHandler(object sender, RoutedEventArgs e);

        /// <summary>
        /// Holds the images passed to and from SignatureWindow, and the signing handlers draw those
        /// images into the PDF; both buttons read it, so it has to be set before either is pressed,
        /// or the null access is caught and logged.
        /// </summary>
        public static DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(ESTServices._CartContainer), typeof(CustomerDocumentControl));
        public static DependencyProperty DocumentItemProperty = DependencyProperty.Register("DocumentItem", typeof(ESTServices._QueueItem), typeof(CustomerDocumentControl));
        public static DependencyProperty DocumentNameProperty = DependencyProperty.Register("DocumentName", typeof(string), typeof(CustomerDocumentControl));
        /// <summary>
        /// Picks which labels mark the signature and initials spots, and in the sign handler also
        /// which placement formula and extra word check apply.
        /// </summary>
        public static DependencyProperty IsBlueMoonProperty = DependencyProperty.Register("IsBlueMoon", typeof(bool), typeof(CustomerDocumentControl));
        public static DependencyProperty IsPreviewProperty = DependencyProperty.Register("IsPreview", typeof(bool), typeof(CustomerDocumentControl));

        public ESTServices._CartContainer Cart
        {
            get { return (ESTServices._CartContainer)GetValue(CartProperty); }
            set { SetValue(CartProperty, value); }
        }

        public ESTServices._QueueItem DocumentItem
        {
            get { return (ESTServices._QueueItem)GetValue(DocumentItemProperty); }
            set { SetValue(DocumentItemProperty, value); }
        }
        public string DocumentName
        {
            get { return (string)GetValue(DocumentNameProperty); }
            set { SetValue(DocumentNameProperty, value); }
        }
        public enum SignatureType
        {
            MoveIn,
            Insurance
        }
        /// <summary>
        /// The PDF that HideButtons scans on load and that each signing pass loads, stamps and then
        /// overwrites at the same path, so it must name a readable and writable PDF before the
        /// control loads.
        /// </summary>
        public string documentPath;
        public SignatureType signatureType = SignatureType.MoveIn;
        /// <summary>
        /// These two flags gate completion, so whichever handler finishes second raises
        /// Signature_Complete; HideButtons sets a flag to true ahead of time when the document has
        /// no spot for that mark.
        /// </summary>
        private bool IsSignatureDone;
        private bool IsInitiqalsDone;

        public bool IsBlueMoon
        {
            get { return (bool)GetValue(IsBlueMoonProperty); }
            set { SetValue(IsBlueMoonProperty, value); }
        }
        public bool IsPreview
        {
            get { return (bool)GetValue(IsPreviewProperty); }
            set { SetValue(IsPreviewProperty, value); }
        }

        //CONTRACT SIGNING
        public event Signature_CancelledEventHandler Signature_Cancelled
        {
            add { AddHandler(Signature_CancelledEvent, value); }
            remove { RemoveHandler(Signature_CancelledEvent, value); }
        }
        /// <summary>
        /// Bubbling routes lets any ancestor, such as the hosting window, handle these events from
        /// this control without holding a direct reference to it.
        /// </summary>
        public static RoutedEvent Signature_CancelledEvent = EventManager.RegisterRoutedEvent("Signature_Cancelled", RoutingStrategy.Bubble, typeof(Signature_CancelledEventHandler), typeof(CustomerDocumentControl));

        public event Signature_CompleteEventHandler Signature_Complete
        {
            add { AddHandler(Signature_CompleteEvent, value); }
            remove { RemoveHandler(Signature_CompleteEvent, value); }
        }
        /// <summary>
        /// Raised only once both flags are true, after the stamped PDF has been saved and the
        /// viewer has released it.
        /// </summary>
        public static RoutedEvent Signature_CompleteEvent = EventManager.RegisterRoutedEvent("Signature_Complete", RoutingStrategy.Bubble, typeof(Signature_CompleteEventHandler), typeof(CustomerDocumentControl));

        public event Signature_ErrorEventHandler Signature_Error
        {
            add { AddHandler(Signature_ErrorEvent, value); }
            remove { RemoveHandler(Signature_ErrorEvent, value); }
        }
        public static RoutedEvent Signature_ErrorEvent = EventManager.RegisterRoutedEvent("Signature_Error", RoutingStrategy.Bubble, typeof(Signature_ErrorEventHandler), typeof(CustomerDocumentControl));

        /// <summary>
        /// Both flags start false, and HideButtons, run from Loaded, may flip either one before any
        /// button is pressed.
        /// </summary>
        public CustomerDocumentControl()
        {
            InitializeComponent();
            signatureType = SignatureType.MoveIn;
            IsSignatureDone = IsInitiqalsDone = false;
            IsBlueMoon = false;
            IsPreview = false;
        }

        /// <summary>
        /// Any exception from the close command is swallowed, so this can be called whether or not
        /// the viewer has a document open.
        /// </summary>
        public void CloseDocuments()
        {
            try
            {
                this.pdfViewer.CloseDocumentCommand.Execute(null);
            }
            catch (Exception)
            {
                //do nothing
            }
        }
        /// <summary>
        /// The viewer is closed before Signature_Cancelled is raised, and the file keeps every mark
        /// already saved into it, so a cancel does not roll back an earlier signature or initials
        /// pass.
        /// </summary>
        private void buttonCancel_Click(object sender, RoutedEventArgs e)
        {
            this.pdfViewer.CloseDocumentCommand.Execute(null);
            RoutedEventArgs cancel = new RoutedEventArgs
            {
                RoutedEvent = Signature_CancelledEvent
            };
            try
            {
                this.RaiseEvent(cancel);
            }
            catch { }
        }



        /// <summary>
        /// Gets initials from the pad, then draws them at every match of the initials label, saves
        /// the result over documentPath, and either completes the process or reopens the stamped
        /// file in the viewer.
        /// </summary>
        private void buttonInitial_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // This 60 by 60 box only sets the offset of the drawing point, half its width to
                // the left of most labels or its full width for labels near the right edge.
                System.Drawing.Size s = new System.Drawing.Size(60, 60);

                SignatureWindow sw = new SignatureWindow
                {
                    Top = Properties.Settings.Default.CustomerWindowTop,
                    Left = Properties.Settings.Default.CustomerWindowLeft,
                    Cart = this.Cart,
                    TranType = SignatureWindow.SignatureType.Initials,
                    Width = 275
                };
                // Cancelling the pad returns with nothing changed.
                if (sw.ShowDialog() == true)
                {
                    // Cancelling the pad or closing it without a true result leaves the cart, the
                    // flags and the file as they were.
                    this.Cart.ContractInitials = sw.Cart.ContractInitials;
                }
                else
                {
                    return;
                }

                // These are set before the PDF is processed, so they stay set even if a later step
                // throws and the error is only logged.
                IsInitiqalsDone = true;
                this.buttonInitial.IsEnabled = false;
                // A case-insensitive, part-word forward search lets a label match inside longer
                // runs of text.
                DevExpress.Pdf.PdfTextSearchParameters searchParameters = new DevExpress.Pdf.PdfTextSearchParameters
                {
                    CaseSensitive = false,
                    Direction = DevExpress.Pdf.PdfTextSearchDirection.Forward,
                    WholeWords = false
                };

                DevExpress.Pdf.PdfDocumentProcessor processor = new DevExpress.Pdf.PdfDocumentProcessor();
                // The processor opens the file on its own, apart from the viewer, which still has
                // it open until the save below.
                processor.LoadDocument(this.documentPath);

                DevExpress.Pdf.PdfTextSearchResults searchResults;

                string[] targetSearchText;
                // IsBlueMoon documents are searched for a readable caption, and other documents
                // for a short marker string.
                if (this.IsBlueMoon)
                {
                    targetSearchText = new string[] { "Tenant Initials:" };
                }
                else
                {
                    targetSearchText = new string[] { "|.." };
                }

                foreach (string item in targetSearchText)
                {
                    searchResults = processor.FindText(item, searchParameters);
                    // Each FindText on the same processor resumes after the last match, so
                    // repeating it walks through every occurrence until the status stops being
                    // Found, and every match gets one image.
                    while (searchResults.Status == DevExpress.Pdf.PdfTextSearchStatus.Found)
                    {
                        if (searchResults.Rectangles.Count > 0)
                        {
                            DevExpress.Pdf.PdfOrientedRectangle rect = searchResults.Rectangles[0];
                            // For a match with Left 100 and CropBox.Right 612, 100 is not over
                            // 459, so x is 100 - 30 = 70; for Left 500, x is 500 - 60 = 440. With
                            // CropBox.Top 792, Top 700 and Height 12, y is 92 + 12 - 30 = 74,
                            // measured down from the top of the crop box.
                            PointF point =
                                new PointF(
                                    rect.Left > searchResults.Page.CropBox.Right * .75
                                        ? (float)(rect.Left - s.Width)
                                        : (float)(rect.Left - s.Width / 2),
                                    (float)
                                        (searchResults.Page.CropBox.Top - rect.Top + rect.Height -
                                         s.Height / 2));

                            // Rendering at 72 dpi in both directions maps one graphics unit to one
                            // PDF point, the same units the search rectangles use. The image is
                            // added to the page background, so it sits behind the existing page
                            // content.
                            DevExpress.Pdf.PdfGraphics gr = processor.CreateGraphics();
                            // Without an initials image the match is skipped, but the loop still
                            // moves on to the next match.
                            if (this.Cart.ContractInitials != null)
                            {
                                gr.DrawImage(this.Cart.ContractInitials, point);
                                gr.AddToPageBackground(searchResults.Page, 72, 72);
                            }
                        }



                        searchResults = processor.FindText(item, searchParameters);
                    }
                }

                // The viewer must release the file before SaveDocument writes to the same path.
                this.pdfViewer.CloseDocumentCommand.Execute(null);
                processor.SaveDocument(this.documentPath);
                processor.CloseDocument();
                // If the signature pass already ran, the process completes here; otherwise the
                // stamped file is reopened so the customer sees the initials and can still sign.
                if (IsSignatureDone == true)
                {
                    RoutedEventArgs complete = new RoutedEventArgs
                    {
                        RoutedEvent = Signature_CompleteEvent
                    };

                    this.RaiseEvent(complete);
                }
                else
                {
                    this.pdfViewer.OpenDocument(this.documentPath);
                }


            }
            catch (Exception ex)
            {
                // Failures are only logged and Signature_Error is not raised; if the failure comes
                // after the viewer was closed, the viewer is left without a document.
                App.LogError(ex);
            }

        }

        /// <summary>
        /// The four page and scroll handlers only forward to the viewer's own commands: the page
        /// buttons move one whole page, and the scroll buttons move one line.
        /// </summary>
        private void buttonPageDown_Click(object sender, RoutedEventArgs e)
        {
            this.pdfViewer.NextPageCommand.Execute(null);
        }

        private void buttonPageUp_Click(object sender, RoutedEventArgs e)
        {
            this.pdfViewer.PreviousPageCommand.Execute(null);
        }

        private void buttonScrollDown_Click(object sender, RoutedEventArgs e)
        {
            this.pdfViewer.ScrollCommand.Execute(DevExpress.Xpf.DocumentViewer.ScrollCommand.LineDown);
        }

        private void buttonScrollUp_Click(object sender, RoutedEventArgs e)
        {
            this.pdfViewer.ScrollCommand.Execute(DevExpress.Xpf.DocumentViewer.ScrollCommand.LineUp);
        }

        /// <summary>
        /// Uses the same flow as the initials handler, with a 40 by 40 offset box, three caption
        /// variants for IsBlueMoon, and its own placement rules.
        /// </summary>
        private void buttonSign_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                System.Drawing.Size s = new System.Drawing.Size(40, 40);

                SignatureWindow sw = new SignatureWindow
                {
                    Top = Properties.Settings.Default.CustomerWindowTop,
                    Left = Properties.Settings.Default.CustomerWindowLeft,
                    Cart = this.Cart,
                    TranType = SignatureWindow.SignatureType.MoveIn
                };
                if (sw.ShowDialog() == true)
                {
                    this.Cart.ContractSignature = sw.Cart.ContractSignature;
                }
                else
                {
                    return;
                }

                DevExpress.Pdf.PdfDocumentProcessor processor = new DevExpress.Pdf.PdfDocumentProcessor();
                DevExpress.Pdf.PdfTextSearchParameters searchParameters = new DevExpress.Pdf.PdfTextSearchParameters
                {
                    CaseSensitive = false,
                    Direction = DevExpress.Pdf.PdfTextSearchDirection.Forward,
                    WholeWords = false
                };
                processor.LoadDocument(this.documentPath);

                DevExpress.Pdf.PdfTextSearchResults searchResults;

                string[] targetSearchText;
                if (this.IsBlueMoon)
                {
                    // Each variant is searched in turn, so a template that uses more than one of
                    // these wordings gets a signature at every match.
                    targetSearchText = new string[] { "Signature Of Tenant", "Tenant's Signature", "Tenant Signature" };
                }
                else
                {
                    targetSearchText = new string[] { "|,." };
                }
                foreach (string item in targetSearchText)
                {
                    searchResults = processor.FindText(item, searchParameters);
                    while (searchResults.Status == DevExpress.Pdf.PdfTextSearchStatus.Found)
                    {
                        if (searchResults.Rectangles.Count > 0)
                        {
                            // After a match, the word before it is read; captions preceded by
                            // "require" are skipped and get no image.
                            if (this.IsBlueMoon == true)
                            {
                                //Need to find word preceding for 'require' to adjust placement
                                var w = processor.PrevWord();
                                if ((w as DevExpress.Pdf.PdfWord).Text != "require")
                                {
                                    DevExpress.Pdf.PdfOrientedRectangle rect = searchResults.Rectangles[0];
                                    // On a right-side label the image ends where the label ends:
                                    // Left 480 and Width 90 with CropBox.Right 612 gives x = 570 -
                                    // 40 = 530. Otherwise x is the label's left edge. With
                                    // CropBox.Top 792, Top 100 and Height 10, y is 692 - 20 - 5 =
                                    // 667.
                                    PointF point =
                                        new PointF(
                                            rect.Left > searchResults.Page.CropBox.Right * .75
                                                ? (float)(rect.Left + rect.Width - s.Width)
                                                : (float)rect.Left,
                                            (float)searchResults.Page.CropBox.Top - (float)rect.Top - s.Height / 2f -
                                            (float)rect.Height / 2);
                                    DevExpress.Pdf.PdfGraphics gr = processor.CreateGraphics();
                                    gr.DrawImage(this.Cart.ContractSignature, point);
                                    gr.AddToPageBackground(searchResults.Page, 72, 72);
                                }
                            }
                            else
                            {
                                DevExpress.Pdf.PdfOrientedRectangle rect = searchResults.Rectangles[0];
                                // The non-IsBlueMoon spot starts 4 units left of the marker (40 *
                                // .1): CropBox.Top 792, Top 700 and Height 12 gives y = 92 + 6 -
                                // 20 = 78.
                                PointF point = new PointF((float)(rect.Left - (s.Width * (.1))), (float)(searchResults.Page.CropBox.Top - rect.Top + (rect.Height / 2) - s.Height / 2));

                                DevExpress.Pdf.PdfGraphics gr = processor.CreateGraphics();
                                if (this.Cart.ContractSignature != null)
                                {
                                    gr.DrawImage(this.Cart.ContractSignature, point);
                                    gr.AddToPageBackground(searchResults.Page, 72, 72);
                                }
                            }
                        }

                        searchResults = processor.FindText(item, searchParameters);
                    }
                }

                this.pdfViewer.CloseDocumentCommand.Execute(null);
                processor.SaveDocument(this.documentPath);
                processor.CloseDocument();
                // Unlike the initials handler, the flag and button change only after the save
                // succeeds, so a failure earlier in this try leaves the sign button enabled for
                // another attempt.
                IsSignatureDone = true;
                buttonSign.IsEnabled = false;
                // Removes the cached signature image from the local cache folder once it has been
                // stamped; File.Delete does nothing if that file is already gone.
                File.Delete("C:\\ProgramData\\sc_cache\\sig.png");

                // If the initials were already done, the process completes; otherwise the signed
                // file is reopened so the initials can still be added.
                if (IsInitiqalsDone == true)
                {
                    RoutedEventArgs complete = new RoutedEventArgs
                    {
                        RoutedEvent = Signature_CompleteEvent
                    };

                    this.RaiseEvent(complete);
                }
                else
                {
                    this.pdfViewer.OpenDocument(this.documentPath);

                }

            }

            catch (Exception ex)
            {
                App.LogError(ex);
            }
        }
        /// <summary>
        /// Scans the document once for each kind of label. If a kind is absent, its button is
        /// hidden and its flag set, so a document that needs only one mark completes after that
        /// mark. With neither kind present, both buttons disappear and no completion event follows.
        /// </summary>
        private void HideButtons()
        {
            bool bShow = false;

            DevExpress.Pdf.PdfDocumentProcessor processor = new DevExpress.Pdf.PdfDocumentProcessor();
            DevExpress.Pdf.PdfTextSearchParameters searchParameters = new DevExpress.Pdf.PdfTextSearchParameters
            {
                CaseSensitive = false,
                Direction = DevExpress.Pdf.PdfTextSearchDirection.Forward,
                WholeWords = false
            };
            processor.LoadDocument(this.documentPath);

            string[] targetSearchText;
            if (this.IsBlueMoon)
            {
                targetSearchText = new string[] { "Signature Of Tenant", "Tenant's Signature", "Tenant Signature" };
            }
            else
            {
                targetSearchText = new string[] { "|,." };
            }

            foreach (string item in targetSearchText)
            {

                // A single Found status on any variant is enough to keep the button, and later
                // variants cannot clear it.
                if (processor.FindText(item, searchParameters).Status == DevExpress.Pdf.PdfTextSearchStatus.Found)
                {
                    bShow = true;
                }
            }
            if (bShow == false)
            {
                this.buttonSign.Visibility = Visibility.Hidden;
                IsSignatureDone = true;
            }


            bShow = false;
            if (this.IsBlueMoon)
            {
                targetSearchText = new string[] { "Tenant Initials:" };
            }
            else
            {
                targetSearchText = new string[] { "|.." };
            }
            foreach (string item in targetSearchText)
            {
                if (processor.FindText(item, searchParameters).Status == DevExpress.Pdf.PdfTextSearchStatus.Found)
                {
                    bShow = true;
                }
            }
            if (bShow == false)
            {

                this.buttonInitial.Visibility = Visibility.Hidden;
                IsInitiqalsDone = true;
            }
            // The processor is closed without saving, so the scan leaves the file unchanged.
            processor.CloseDocument();
        }

        /// <summary>
        /// The start screen and open-file prompt are turned off and a whole page is fitted;
        /// HideButtons reads documentPath here, so it has to be set before the control loads.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

            this.pdfViewer.ShowOpenFileOnStartScreen = false;
            this.pdfViewer.ShowStartScreen = false;
            this.pdfViewer.ZoomMode = DevExpress.Xpf.DocumentViewer.ZoomMode.PageLevel;
            HideButtons();

        }

        /// <summary>
        /// Detaches the hosted Windows Forms child when the control leaves the visual tree.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            this.formsHost.Child = null;
        }
    }
}
