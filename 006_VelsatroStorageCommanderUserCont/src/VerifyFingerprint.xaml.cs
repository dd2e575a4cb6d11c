/*
 * Checks a live fingerprint against an enrolled template supplied through FPTemplate. Loading the
 * control subscribes dpWpf_OnFPComplete and starts capture. Each sample is shown, reduced to a
 * verification feature set and compared with the template, and the result appears in a message
 * box. Capture keeps running after each result, so every further touch is checked until the button
 * cancels or the control unloads.
 */
using System;
using System.Windows.Controls;
using System.Windows;
using DigitalPersonaOneTouchWPF;

namespace Velsatro.StorageCommander.UserControls
{
    public partial class VerifyFingerprint : UserControl
    {
        DPOneTouch dpWpf;
        private DPFP.Capture.Capture Capturer;          

        private DPFP.Template _template;

        bool bInProcess;
        /// <summary>
        /// This is the caption for every message box the control shows; it is public, so the host
        /// can change it after construction.
        /// </summary>
        public string ResponseTitle;
        public bool IsDPInitialized;

        public VerifyFingerprint()
        {
            ResponseTitle = "Fabrikam Software";
            InitializeComponent();
            IsDPInitialized = false;
            InitDPControls();
            bInProcess = false;
        }

        /// <summary>
        /// An exception while creating the scanner objects leaves IsDPInitialized false, so Loaded
        /// skips capture and the button ignores clicks.
        /// </summary>
        private void InitDPControls()
        {
            try
            {
                dpWpf = new DPOneTouch();
                Capturer = new DPFP.Capture.Capture();
                Capturer.EventHandler = dpWpf;
                if ((dpWpf != null) && (Capturer != null))
                {
                    IsDPInitialized = true;
                }
            }
            catch {
                IsDPInitialized = false;
            }
        }

        /// <summary>
        /// Must hold an enrolled template before samples arrive. CompareFingerprint reads it per
        /// sample, so replacing it affects the next touch.
        /// </summary>
        public DPFP.Template FPTemplate {
            set { _template  = value; }
            get { return _template; }
        }

        private void dpWpf_OnFPComplete(object o, CaptureEventsArgs e)
        {
            try
            {
                // The preview is set before comparing, so it stays visible on No Match and is
                // cleared only when an exception reaches the catch.
                imageFP.Source = dpWpf.ConvertSampleToBitmap(e.Sample);

                if (CompareFingerprint(e.Sample))
                {
                    MessageBox.Show("Fingerprint Matches.", ResponseTitle, 
                        MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                else
                {
                    MessageBox.Show("No Match.", ResponseTitle, 
                        MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error processing fingerprint." + ex.Message, ResponseTitle);
                imageFP.Source = null;
            }
        }

        /// <summary>
        /// Returns true only when a Good-quality feature set is extracted and Verify reports a
        /// match. A rejected sample, a failed verification or any exception gives false, so a poor
        /// scan reads as No Match.
        /// </summary>
        public bool CompareFingerprint(DPFP.Sample sample)
        {
            try
            {
                DPFP.Verification.Verification Verificator = new DPFP.Verification.Verification();
                DPFP.FeatureSet fsc = ExtractFeatures(sample, DPFP.Processing.DataPurpose.Verification);
                if (fsc != null)
                {
                    DPFP.Verification.Verification.Result res = new DPFP.Verification.Verification.Result();
                    Verificator.Verify(fsc, _template, ref res);
                    if (res.Verified) {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Uses the same Good-only rule as registration, but an exception also yields null instead
        /// of propagating.
        /// </summary>
        public DPFP.FeatureSet ExtractFeatures(DPFP.Sample Sample, DPFP.Processing.DataPurpose Purpose){
            try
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
            catch {
                return null;
            }
        }

        private void buttonStartStop_Click(object sender, RoutedEventArgs e)
        {
            if (!IsDPInitialized)
            {
                return;
            }
            if (bInProcess)
            {
                bInProcess = false;
                buttonStartStop.Content = "Start Verification";
                StopProcessing();
            }
            else
            {
                bInProcess = true;
                buttonStartStop.Content = "Cancel Verification";
                StartProcessing();
            }
        }

        private void StartProcessing()
        {
            imageFP.Source = null;
            Capturer.StartCapture();
            textStatus.Text = "Please place your right-index finger on the scanner.";
        }

        /// <summary>
        /// Stopping also clears the preview, so a cancelled verification leaves no image.
        /// </summary>
        private void StopProcessing()
        {
            imageFP.Source = null;
            Capturer.StopCapture();
            textStatus.Text = "";

        }

        /// <summary>
        /// bInProcess is cleared even when no capture was running. The handler is removed so a
        /// later Loaded does not subscribe twice.
        /// </summary>
        private void UserControl_Unloaded(object sender, RoutedEventArgs e)
        {
            if (bInProcess)
            {
                StopProcessing();
            }
            bInProcess = false;
            if (IsDPInitialized)
            {
                dpWpf.OnFPComplete -= dpWpf_OnFPComplete;
            }
        }

        /// <summary>
        /// Verification starts on load without a click, and the handler is attached before capture
        /// begins.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if (IsDPInitialized)
            {
                dpWpf.OnFPComplete += dpWpf_OnFPComplete;
                bInProcess = true;
                buttonStartStop.Content = "Cancel Verification";
                StartProcessing();
            }
           
        }

    }
}
