/*
 * Captures a handwritten signature or initials on an InkCanvas created at load. On Save it renders
 * the canvas to PNG, resizes the image for the capture kind chosen by TranType, stores the bytes
 * on the matching Cart field and closes with a true result. The caller must set Cart and TranType
 * before Save. The move-in path also goes through a sig.png file in a local cache folder and uses
 * the size stored in application settings. Clear wipes the strokes, Close returns false, and two
 * helpers convert and scale GDI+ bitmaps.
 */
using Velsatro.StorageCommander.StorageCommanderV5.Properties;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Velsatro.StorageCommander.StorageCommanderV5
{
    /// <summary>
    /// Interaction logic for SignatureWindow.xaml
    /// </summary>
    public partial class SignatureWindow
    {
        /// <summary>
        /// Receives the captured image; it must be non-null, and for card capture
        /// Payment.CreditCardPayment must be set as well.
        /// </summary>
        public static DependencyProperty CartProperty = DependencyProperty.Register("Cart", typeof(ESTServices._CartContainer), typeof(SignatureWindow));
        public ESTServices._CartContainer Cart
        {
            get { return (ESTServices._CartContainer)GetValue(CartProperty); }
            set { SetValue(CartProperty, value); }
        }

        /// <summary>
        /// Pen settings applied to the canvas in Window_Loaded: black, 2 units wide, with no curve
        /// smoothing.
        /// </summary>
        private DrawingAttributes sigDA;
        /// <summary>
        /// Chooses the crop, the output size and the Cart field in buttonSave_Click; the caller
        /// sets it before Save.
        /// </summary>
        public SignatureWindow.SignatureType TranType;

        /// <summary>
        /// Folder for the move-in temporary image; nothing here creates it, so it must exist before
        /// Save.
        /// </summary>
        private string path = @"C:\ProgramData\sc_cache\";

        /// <summary>
        /// Capture kinds: move-in and initials use the full canvas less its margin, card payment
        /// and insurance keep the upper half, and each one is written to its own Cart field at its
        /// own size.
        /// </summary>
        public enum SignatureType
        {
            MoveIn,
            CreditCardPayment,
            Insurance,
            Initials
        }

        public SignatureWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Draws the source into a new bitmap of the given size with bicubic filtering, stretching
        /// it if the aspect ratio differs; on any exception it writes to the console and returns
        /// the input object itself, so the caller may get back the bitmap it passed in.
        /// </summary>
        public static System.Drawing.Bitmap ResizeImage(System.Drawing.Bitmap imageToResize, System.Drawing.Size size)
        {
            try
            {
                var destImage = new System.Drawing.Bitmap(size.Width, size.Height);

                using (var graphics = System.Drawing.Graphics.FromImage(destImage))
                {
                    graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    graphics.DrawImage(imageToResize, 0, 0, size.Width, size.Height);
                }

                return destImage;
            }
            catch (Exception)
            {
                Console.WriteLine("Unable to resize image");
                return imageToResize;
            }
        }

        /// <summary>
        /// Encodes the WPF image as BMP in memory and loads it with GDI+. The result is copied into
        /// a second Bitmap because a GDI+ bitmap read from a stream needs that stream open, and
        /// this stream is disposed when the using block ends.
        /// </summary>
        private System.Drawing.Bitmap BitmapImageToBitmap(BitmapImage bitmapImage)
        {
            using (MemoryStream outStream = new MemoryStream())
            {
                BmpBitmapEncoder enc = new BmpBitmapEncoder();

                enc.Frames.Add(BitmapFrame.Create(bitmapImage));
                enc.Save(outStream);

                System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(outStream);

                return new System.Drawing.Bitmap(bitmap);
            }
        }

        private void buttonClear_Click(object sender, RoutedEventArgs e)
        {
            sigCaptureCanvas.Strokes.Clear();
        }

        private void buttonClose_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        private void buttonSave_Click(object sender, RoutedEventArgs e)
        {
            byte[] sigByteArray;
            int sigWidth = 0, sigHeight = 0, border = 0;

            // Crop size is derived from the canvas's left margin. Example: a 400 by 200 canvas
            // with a margin of 10 gives 390 by 190 for move-in and initials, and 395 by 95 for
            // card and insurance.
            if (TranType == SignatureType.MoveIn)
            {
                border = (int)sigCaptureCanvas.Margin.Left;
                sigWidth = (int)sigCaptureCanvas.ActualWidth - border;
                sigHeight = (int)sigCaptureCanvas.ActualHeight - border;

                // Removes the white fill so the rendered move-in PNG holds only ink on a
                // transparent background.
                sigCaptureCanvas.Background = Brushes.Transparent;
            }

            else if ((TranType == SignatureType.CreditCardPayment) || (TranType == SignatureType.Insurance))
            {
                border = (int)sigCaptureCanvas.Margin.Left;
                sigWidth = (int)sigCaptureCanvas.ActualWidth - (border / 2);
                sigHeight = ((int)sigCaptureCanvas.ActualHeight - border) / 2;
            }

            else if (TranType == SignatureType.Initials)
            {
                border = (int)sigCaptureCanvas.Margin.Left;
                sigWidth = (int)sigCaptureCanvas.ActualWidth - border;
                sigHeight = (int)sigCaptureCanvas.ActualHeight - border;
            }

            else
            {
                // Any other value stops here without saving or closing.
                App.MessageBoxShow("TranType not set");
                return;
            }

            // At 96 DPI one pixel equals one device-independent unit, so the sizes above map
            // straight to pixels, cropped from the canvas's top-left corner.
            RenderTargetBitmap rtb = new RenderTargetBitmap(sigWidth, sigHeight, 96, 96, PixelFormats.Default);
            rtb.Render(sigCaptureCanvas);

            PngBitmapEncoder pbe = new PngBitmapEncoder();
            pbe.Frames.Add(BitmapFrame.Create(rtb));

            using (MemoryStream ms = new MemoryStream())
            {
                pbe.Save(ms);
                ms.Position = 0;
                sigByteArray = ms.ToArray();
            }

            // Move-in writes the PNG to sig.png through GDI+, reloads it and scales it to the
            // settings size; the file is overwritten on each move-in save.
            if (TranType == SignatureType.MoveIn)
            {
                PngBitmapEncoder pbeEventLog = new PngBitmapEncoder();

                using (MemoryStream ms = new MemoryStream(sigByteArray))
                {
                    ms.Position = 0;

                    System.Drawing.Bitmap eventLogBitmap = new System.Drawing.Bitmap(ms);
                    eventLogBitmap.Save(path + "sig.png", System.Drawing.Imaging.ImageFormat.Png);
                }

                using (MemoryStream ms = new MemoryStream())
                {
                    using (System.Drawing.Bitmap imgbmp = new System.Drawing.Bitmap(path + "sig.png"))
                    {
                        using (System.Drawing.Bitmap sig150bmp = new System.Drawing.Bitmap(imgbmp, new System.Drawing.Size(Settings.Default.sigWidth, Settings.Default.sigHeight)))
                        {
                            sig150bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Png);

                            //for some reason the FLDigital.SetBytesFromFile and FLDigital.SetBytes messed up the signature and just created a black box.. so i just messed with all these bitmaps again and saved the ms byte array somewhere else
                            //after saving to a bitmap again, it works... so this is why I need the below sc_cache temp images for move ins.

                            rtb = new RenderTargetBitmap(Settings.Default.sigWidth, Settings.Default.sigHeight, 96, 96, PixelFormats.Default);
                            // The stream already holds the scaled PNG, and this appends a second
                            // PNG of the settings size from the new RenderTargetBitmap, which
                            // nothing was rendered into; ContractSignature gets the whole buffer,
                            // because ToArray ignores Position.
                            pbeEventLog.Frames.Add(BitmapFrame.Create(rtb));
                            pbeEventLog.Save(ms);
                            ms.Position = 0;
                        }
                    }

                    Cart.ContractSignature = ms.ToArray();
                }
            }
            else
            {
                if (TranType == SignatureType.CreditCardPayment)
                {
                    // Setting both DecodePixelWidth and DecodePixelHeight scales the image to
                    // exactly 280 by 50, ignoring aspect ratio; it is then re-encoded as PNG for
                    // the card payment.
                    PngBitmapEncoder encoder = new PngBitmapEncoder();
                    MemoryStream ms = new MemoryStream(sigByteArray);
                    ms.Position = 0;
                    BitmapImage img = new BitmapImage();
                    img.BeginInit();
                    img.DecodePixelWidth = 280;
                    img.DecodePixelHeight = 50;
                    img.StreamSource = ms;
                    img.EndInit();
                    img.Freeze();
                    encoder.Frames.Add(BitmapFrame.Create(img));

                    using (ms = new MemoryStream())
                    {
                        encoder.Save(ms);
                        sigByteArray = ms.ToArray();
                    }

                    Cart.Payment.CreditCardPayment.Signature = sigByteArray;
                }

                else if (TranType == SignatureType.Insurance)
                {
                    // Same decode-and-re-encode step, at the settings size, stored as the
                    // insurance signature.
                    PngBitmapEncoder encoder = new PngBitmapEncoder();
                    MemoryStream ms = new MemoryStream(sigByteArray);
                    ms.Position = 0;
                    BitmapImage img = new BitmapImage();
                    img.BeginInit();
                    img.DecodePixelWidth = Settings.Default.sigWidth;
                    img.DecodePixelHeight = Settings.Default.sigHeight;
                    img.StreamSource = ms;
                    img.EndInit();
                    img.Freeze();
                    encoder.Frames.Add(BitmapFrame.Create(img));

                    using (ms = new MemoryStream())
                    {
                        encoder.Save(ms);
                        sigByteArray = ms.ToArray();
                    }

                    Cart.InsuranceSignature = sigByteArray;
                }

                else if (TranType == SignatureType.Initials)
                {
                    // Initials are forced to 80 by 60 and stored on the contract.
                    PngBitmapEncoder encoder = new PngBitmapEncoder();
                    MemoryStream ms = new MemoryStream(sigByteArray);
                    ms.Position = 0;
                    BitmapImage img = new BitmapImage();
                    img.BeginInit();
                    img.DecodePixelWidth = 80;
                    img.DecodePixelHeight = 60;
                    img.StreamSource = ms;
                    img.EndInit();
                    img.Freeze();
                    encoder.Frames.Add(BitmapFrame.Create(img));

                    using (ms = new MemoryStream())
                    {
                        encoder.Save(ms);
                        sigByteArray = ms.ToArray();
                    }

                    Cart.ContractInitials = sigByteArray;
                }
            }

            DialogResult = true;
            Close();
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Replaces whatever canvas the field held with a new white one inside gridSigCapture;
            // Clear and Save act on this new canvas.
            sigCaptureCanvas = new InkCanvas
            {
                Background = Brushes.White
            };
            sigCaptureCanvas.DefaultDrawingAttributes.Color = Colors.Black;
            gridSigCapture.Children.Add(sigCaptureCanvas);

            // Replaces the whole default attribute set, including the color set just above.
            sigDA = new DrawingAttributes()
            {
                Color = Colors.Black,
                Height = 2,
                Width = 2,
                FitToCurve = false
            };

            sigCaptureCanvas.DefaultDrawingAttributes = sigDA;
        }
    }
}
