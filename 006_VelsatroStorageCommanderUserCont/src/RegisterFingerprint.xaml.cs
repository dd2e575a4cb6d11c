/*
 * Enrolls a fingerprint with the DPFP library from four scans and builds a template that callers
 * read through FPTemplate. Loading the control subscribes dpWdf_OnFPComplete and starts capture.
 * Each sample becomes an enrollment feature set that is added to Enroller and shown in one of four
 * image slots, picked by how many feature sets are still needed. When Enroller reports Ready, the
 * template is copied out and capture stops. The button and Unloaded both go through
 * StopProcessing, which also clears the enroller.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using DigitalPersonaOneTouchWPF;
using System.Windows.Media.Imaging;

namespace Velsatro.StorageCommander.UserControls
{
    public partial class RegisterFingerprint : UserControl
    {
        bool bInProcess;
        public BitmapImage fpBitmapImage;

        private DPFP.Capture.Capture Capturer;             // Capture interface
        DPOneTouch dpWdf;

        /// <summary>
        /// Stays null until Enroller reports Ready, and is reset to null only if the control
        /// unloads while a registration is still running.
        /// </summary>
        private DPFP.Template _template;      

        private DPFP.Processing.Enrollment Enroller;		// Enrollment interface

        public bool IsDPInitialized;

        public DPFP.Template FPTemplate {
            get { return _template; }
        }

        public RegisterFingerprint()
        {
            InitializeComponent();
            bInProcess = false; 
            InitDPControls();
        }

        /// <summary>
        /// Making dpWdf the capture's event handler routes samples to dpWdf_OnFPComplete once
        /// Loaded subscribes; IsDPInitialized gates that subscription and the unsubscription in
        /// Unloaded.
        /// </summary>
        private void InitDPControls()
        {
            dpWdf = new DPOneTouch();
            Enroller = new DPFP.Processing.Enrollment();
            Capturer = new DPFP.Capture.Capture();

            if ((dpWdf != null) && (Enroller != null) && (Capturer != null))
            {
                Capturer.EventHandler = dpWdf;
                IsDPInitialized = true;
            }
        }

        private void buttonStartStop_Click(object sender, RoutedEventArgs e)
        {
            if (bInProcess)
            {
                bInProcess = false;
                buttonStartStop.Content = "Start Registration";
                StopProcessing();
            }
            else
            {
                bInProcess = true;
                buttonStartStop.Content = "Cancel Registration";
                StartProcessing();
            }
        }

        private void StartProcessing()
        {
            imageFp1.Source = null;
            imageFp2.Source = null;
            imageFp3.Source = null;
            imageFp4.Source = null;

            bInProcess = true;
            Capturer.StartCapture();
            textStatus.Text = "Please place your right-index finger on the scanner.";
        }

        /// <summary>
        /// Clearing Enroller here throws away any scans accepted so far. It also resets the button
        /// label and the status text, so callers need not.
        /// </summary>
        private void StopProcessing()
        {
            Capturer.StopCapture();
            Enroller.Clear();
            bInProcess = false;
            buttonStartStop.Content = "Start Registration";
            textStatus.Text = "";
        }

        private void dpWdf_OnFPComplete(object o, CaptureEventsArgs e)
        {
            try
            {
                // A sample the extractor rejects comes back as null and is not added.
                // FeaturesNeeded is then unchanged, so the switch below puts it in the same slot
                // as the last accepted scan.
                DPFP.FeatureSet oFeatSet = ExtractFeatures(e.Sample, DPFP.Processing.DataPurpose.Enrollment);
                if (oFeatSet != null)
                {
                    Enroller.AddFeatures(oFeatSet);
                }
                // FeaturesNeeded counts down as feature sets are accepted: 3 after the first, 0
                // after the fourth. Other values match no case and change nothing.
                switch (Enroller.FeaturesNeeded)
                {
                    case 3:
                        imageFp1.Source = dpWdf.ConvertSampleToBitmap(e.Sample);
                        textStatus.Text = "1 of 4 scans completed.";
                        break;
                    case 2:
                        imageFp2.Source = dpWdf.ConvertSampleToBitmap(e.Sample);
                        textStatus.Text = "2 of 4 scans completed.";
                        break;
                    case 1:
                        imageFp3.Source = dpWdf.ConvertSampleToBitmap(e.Sample);
                        textStatus.Text = "3 of 4 scans completed.";
                        break;
                    case 0:
                        fpBitmapImage = dpWdf.ConvertSampleToBitmap(e.Sample);
                        imageFp4.Source = fpBitmapImage;
                        textStatus.Text = "Scan Complete.";
                        break;
                }

            }
            catch (Exception ex)
            {
                // The partial enrollment is dropped on any exception, and the finally block still
                // runs afterwards.
                StopProcessing();
                MessageBox.Show("Error Creating Fingerprint Template. " + ex.Message);
            }
            finally
            {

                switch (Enroller.TemplateStatus)
                {
                    case DPFP.Processing.Enrollment.Status.Failed:
                        Enroller.Clear();
                        Capturer.StopCapture();
                        imageFp1.Source = null;
                        imageFp2.Source = null;
                        imageFp3.Source = null;
                        imageFp4.Source = null;
                        textStatus.Text = "";
                        break;
                    case DPFP.Processing.Enrollment.Status.Ready:
                        // The template must be copied before StopProcessing, because that call
                        // clears Enroller. The status is written again afterwards because
                        // StopProcessing blanks it.
                        _template = Enroller.Template;
                        StopProcessing();
                        textStatus.Text = "Scan Complete.";
                        break;
                }
            }
        }

        /// <summary>
        /// Returns the feature set only when the extractor's feedback is Good; any other feedback
        /// gives null.
        /// </summary>
        public static DPFP.FeatureSet ExtractFeatures(DPFP.Sample Sample, DPFP.Processing.DataPurpose Purpose)
        {
            DPFP.Processing.FeatureExtraction Extractor = new DPFP.Processing.FeatureExtraction(); // Create a feature extractor
            DPFP.Capture.CaptureFeedback feedback = DPFP.Capture.CaptureFeedback.None;
            DPFP.FeatureSet features = new DPFP.FeatureSet();

            Extractor.CreateFeatureSet(Sample, Purpose, ref feedback, ref features); 

            if (feedback == DPFP.Capture.CaptureFeedback.Good)
            return features;
            else
            return null;
        }

        /// <summary>
        /// A finished registration has already cleared bInProcess, so its template survives
        /// unloading. Removing the handler keeps a later Loaded from adding a second subscription.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (bInProcess)
            {
                StopProcessing();
                _template = null;
                bInProcess = false;
            }
            if (IsDPInitialized)
            {
                dpWdf.OnFPComplete -= dpWdf_OnFPComplete;
            }
        }

        /// <summary>
        /// The handler is attached before capture starts, and registration begins without a button
        /// click.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsDPInitialized)
            {
                bInProcess = true;
                buttonStartStop.Content = "Cancel Registration";
                dpWdf.OnFPComplete += dpWdf_OnFPComplete;
                StartProcessing();
            }
 
        }  
    }
}
