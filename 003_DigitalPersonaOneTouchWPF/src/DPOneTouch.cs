namespace DigitalPersonaOneTouchWPF
{
    using DPFP;
    using DPFP.Capture;
    using System;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Imaging;
    using System.Windows.Threading;

    /// <summary>
    /// Receives reader callbacks through DPFP.Capture.EventHandler and re-raises each one on the
    /// application dispatcher. Each callback is forwarded only when its event has at least one
    /// subscriber; otherwise it is dropped.
    /// </summary>
    public class DPOneTouch : Control, DPFP.Capture.EventHandler
    {
        /// <summary>
        /// Backing fields for the events below. They are only ever replaced whole, through
        /// Interlocked.CompareExchange in the accessors.
        /// </summary>
        private OnFPReaderConnectedDelegate OnFPReaderConnectedEvent;
        private OnFPReaderDisconnectedDelegate OnFPReaderDisconnectedEvent;
        private OnFPCompleteDelegate OnFPCompleteEvent;
        private OnFPFingerGoneDelegate OnFPFingerGoneEvent;
        private OnFPFingerTouchDelegate OnFPFingerTouchEvent;
        private OnFPSampleQualityDelegate OnFPSampleQualityEvent;

        static DPOneTouch()
        {
            // Without this override WPF would apply Control's default style, so a template keyed
            // to DPOneTouch would never be picked up.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DPOneTouch), new FrameworkPropertyMetadata(typeof(DPOneTouch)));
        }

        public event OnFPReaderConnectedDelegate OnFPReaderConnected
        {
            add
            {
                OnFPReaderConnectedDelegate connected;
                OnFPReaderConnectedDelegate comparand;
                OnFPReaderConnectedDelegate OnFPReaderConnectedEvent = this.OnFPReaderConnectedEvent;
                // Lock-free subscribe. The combined delegate is stored only if the field still
                // holds the snapshot it was built from. Otherwise CompareExchange returns the
                // newer value and the loop retries with it, so concurrent subscribers never
                // overwrite each other.
                do
                {
                    connected = OnFPReaderConnectedEvent;
                    // Delegate.Combine with a null value returns the current list unchanged.
                    // Adding the same handler twice makes it run twice per event.
                    comparand = (OnFPReaderConnectedDelegate) Delegate.Combine(connected, value);
                    OnFPReaderConnectedEvent = Interlocked.CompareExchange<OnFPReaderConnectedDelegate>(ref this.OnFPReaderConnectedEvent, comparand, connected);
                }
                while ((object) OnFPReaderConnectedEvent != (object) connected);
            }
            remove
            {
                OnFPReaderConnectedDelegate connected;
                OnFPReaderConnectedDelegate comparand;
                OnFPReaderConnectedDelegate OnFPReaderConnectedEvent = this.OnFPReaderConnectedEvent;
                do
                {
                    connected = OnFPReaderConnectedEvent;
                    // Delegate.Remove drops the last matching occurrence. It leaves the list
                    // unchanged if the handler is absent and yields null when the last handler
                    // goes.
                    comparand = (OnFPReaderConnectedDelegate) Delegate.Remove(connected, value);
                    OnFPReaderConnectedEvent = Interlocked.CompareExchange<OnFPReaderConnectedDelegate>(ref this.OnFPReaderConnectedEvent, comparand, connected);
                }
                while ((object) OnFPReaderConnectedEvent != (object) connected);
            }
        }

        /// <summary>
        /// Same compare-and-swap pattern as OnFPReaderConnected.
        /// </summary>
        public event OnFPReaderDisconnectedDelegate OnFPReaderDisconnected
        {
            add
            {
                OnFPReaderDisconnectedDelegate disconnected;
                OnFPReaderDisconnectedDelegate comparand;
                OnFPReaderDisconnectedDelegate onFPReaderDisconnectedEvent = this.OnFPReaderDisconnectedEvent;
                do
                {
                    disconnected = onFPReaderDisconnectedEvent;
                    comparand = (OnFPReaderDisconnectedDelegate) Delegate.Combine(disconnected, value);
                    onFPReaderDisconnectedEvent = Interlocked.CompareExchange<OnFPReaderDisconnectedDelegate>(ref this.OnFPReaderDisconnectedEvent, comparand, disconnected);
                }
                while ((object) onFPReaderDisconnectedEvent != (object) disconnected);
            }
            remove
            {
                OnFPReaderDisconnectedDelegate disconnected;
                OnFPReaderDisconnectedDelegate comparand;
                OnFPReaderDisconnectedDelegate onFPReaderDisconnectedEvent = this.OnFPReaderDisconnectedEvent;
                do
                {
                    disconnected = onFPReaderDisconnectedEvent;
                    comparand = (OnFPReaderDisconnectedDelegate) Delegate.Remove(disconnected, value);
                    onFPReaderDisconnectedEvent = Interlocked.CompareExchange<OnFPReaderDisconnectedDelegate>(ref this.OnFPReaderDisconnectedEvent, comparand, disconnected);
                }
                while ((object) onFPReaderDisconnectedEvent != (object) disconnected);
            }
        }

        /// <summary>
        /// Same compare-and-swap pattern as OnFPReaderConnected.
        /// </summary>
        public event OnFPCompleteDelegate OnFPComplete
        {
            add
            {
                OnFPCompleteDelegate onComplete;
                OnFPCompleteDelegate comparand;
                OnFPCompleteDelegate OnFPCompleteEvent = this.OnFPCompleteEvent;
                do
                {
                    onComplete = OnFPCompleteEvent;
                    comparand = (OnFPCompleteDelegate) Delegate.Combine(onComplete, value);
                    OnFPCompleteEvent = Interlocked.CompareExchange<OnFPCompleteDelegate>(ref this.OnFPCompleteEvent, comparand, onComplete);
                }
                while ((object) OnFPCompleteEvent != (object) onComplete);
            }
            remove
            {
                OnFPCompleteDelegate onComplete;
                OnFPCompleteDelegate comparand;
                OnFPCompleteDelegate OnFPCompleteEvent = this.OnFPCompleteEvent;
                do
                {
                    onComplete = OnFPCompleteEvent;
                    comparand = (OnFPCompleteDelegate) Delegate.Remove(onComplete, value);
                    OnFPCompleteEvent = Interlocked.CompareExchange<OnFPCompleteDelegate>(ref this.OnFPCompleteEvent, comparand, onComplete);
                }
                while ((object) OnFPCompleteEvent != (object) onComplete);
            }
        }

        /// <summary>
        /// Same compare-and-swap pattern as OnFPReaderConnected.
        /// </summary>
        public event OnFPFingerGoneDelegate OnFPFingerGone
        {
            add
            {
                OnFPFingerGoneDelegate goned;
                OnFPFingerGoneDelegate comparand;
                OnFPFingerGoneDelegate OnFPFingerGoneEvent = this.OnFPFingerGoneEvent;
                do
                {
                    goned = OnFPFingerGoneEvent;
                    comparand = (OnFPFingerGoneDelegate) Delegate.Combine(goned, value);
                    OnFPFingerGoneEvent = Interlocked.CompareExchange<OnFPFingerGoneDelegate>(ref this.OnFPFingerGoneEvent, comparand, goned);
                }
                while ((object) OnFPFingerGoneEvent != (object) goned);
            }
            remove
            {
                OnFPFingerGoneDelegate goned;
                OnFPFingerGoneDelegate comparand;
                OnFPFingerGoneDelegate OnFPFingerGoneEvent = this.OnFPFingerGoneEvent;
                do
                {
                    goned = OnFPFingerGoneEvent;
                    comparand = (OnFPFingerGoneDelegate) Delegate.Remove(goned, value);
                    OnFPFingerGoneEvent = Interlocked.CompareExchange<OnFPFingerGoneDelegate>(ref this.OnFPFingerGoneEvent, comparand, goned);
                }
                while ((object) OnFPFingerGoneEvent != (object) goned);
            }
        }

        /// <summary>
        /// Same compare-and-swap pattern as OnFPReaderConnected.
        /// </summary>
        public event OnFPFingerTouchDelegate OnFPFingerTouch
        {
            add
            {
                OnFPFingerTouchDelegate touched;
                OnFPFingerTouchDelegate comparand;
                OnFPFingerTouchDelegate OnFPFingerTouchEvent = this.OnFPFingerTouchEvent;
                do
                {
                    touched = OnFPFingerTouchEvent;
                    comparand = (OnFPFingerTouchDelegate) Delegate.Combine(touched, value);
                    OnFPFingerTouchEvent = Interlocked.CompareExchange<OnFPFingerTouchDelegate>(ref this.OnFPFingerTouchEvent, comparand, touched);
                }
                while ((object) OnFPFingerTouchEvent != (object) touched);
            }
            remove
            {
                OnFPFingerTouchDelegate touched;
                OnFPFingerTouchDelegate comparand;
                OnFPFingerTouchDelegate OnFPFingerTouchEvent = this.OnFPFingerTouchEvent;
                do
                {
                    touched = OnFPFingerTouchEvent;
                    comparand = (OnFPFingerTouchDelegate) Delegate.Remove(touched, value);
                    OnFPFingerTouchEvent = Interlocked.CompareExchange<OnFPFingerTouchDelegate>(ref this.OnFPFingerTouchEvent, comparand, touched);
                }
                while ((object) OnFPFingerTouchEvent != (object) touched);
            }
        }

        /// <summary>
        /// Same compare-and-swap pattern as OnFPReaderConnected.
        /// </summary>
        public event OnFPSampleQualityDelegate OnFPSampleQuality
        {
            add
            {
                OnFPSampleQualityDelegate quality;
                OnFPSampleQualityDelegate comparand;
                OnFPSampleQualityDelegate OnFPSampleQualityEvent = this.OnFPSampleQualityEvent;
                do
                {
                    quality = OnFPSampleQualityEvent;
                    comparand = (OnFPSampleQualityDelegate) Delegate.Combine(quality, value);
                    OnFPSampleQualityEvent = Interlocked.CompareExchange<OnFPSampleQualityDelegate>(ref this.OnFPSampleQualityEvent, comparand, quality);
                }
                while ((object) OnFPSampleQualityEvent != (object) quality);
            }
            remove
            {
                OnFPSampleQualityDelegate quality;
                OnFPSampleQualityDelegate comparand;
                OnFPSampleQualityDelegate OnFPSampleQualityEvent = this.OnFPSampleQualityEvent;
                do
                {
                    quality = OnFPSampleQualityEvent;
                    comparand = (OnFPSampleQualityDelegate) Delegate.Remove(quality, value);
                    OnFPSampleQualityEvent = Interlocked.CompareExchange<OnFPSampleQualityDelegate>(ref this.OnFPSampleQualityEvent, comparand, quality);
                }
                while ((object) OnFPSampleQualityEvent != (object) quality);
            }
        }

        /// <summary>
        /// Called when a scan finishes. Requires a running WPF Application, because
        /// Application.Current is dereferenced directly.
        /// </summary>
        public void OnComplete(object cap, string serial, Sample sample)
        {
            if (this.OnFPCompleteEvent != null)
            {
                // BeginInvoke queues the whole multicast list and returns at once. Handlers run
                // later on the dispatcher thread, in subscription order. The sample is handed over
                // by reference rather than read here. The sender is a fresh object, not this
                // control, so handlers cannot use it to identify the source.
                Application.Current.Dispatcher.BeginInvoke((Delegate) this.OnFPCompleteEvent, new object[] { new object(), new CaptureEventsArgs(cap, serial, sample) });
            }
        }

        /// <summary>
        /// Finger lifted off the reader. The args carry no sample or feedback.
        /// </summary>
        public void OnFingerGone(object cap, string serial)
        {
            if (this.OnFPFingerGoneEvent != null)
            {
                Application.Current.Dispatcher.BeginInvoke((Delegate) this.OnFPFingerGoneEvent, new object[] { new object(), new CaptureEventsArgs(cap, serial) });
            }
        }

        /// <summary>
        /// Finger placed on the reader. The args carry no sample or feedback.
        /// </summary>
        public void OnFingerTouch(object cap, string serial)
        {
            if (this.OnFPFingerTouchEvent != null)
            {
                Application.Current.Dispatcher.BeginInvoke((Delegate) this.OnFPFingerTouchEvent, new object[] { new object(), new CaptureEventsArgs(cap, serial) });
            }
        }

        /// <summary>
        /// Reader plugged in. The args carry only the capture object and the serial.
        /// </summary>
        public void OnReaderConnect(object cap, string serial)
        {
            if (this.OnFPReaderConnectedEvent != null)
            {
                Application.Current.Dispatcher.BeginInvoke((Delegate) this.OnFPReaderConnectedEvent, new object[] { new object(), new CaptureEventsArgs(cap, serial) });
            }
        }

        /// <summary>
        /// Reader removed. The args carry only the capture object and the serial.
        /// </summary>
        public void OnReaderDisconnect(object cap, string serial)
        {
            if (this.OnFPReaderDisconnectedEvent != null)
            {
                Application.Current.Dispatcher.BeginInvoke((Delegate) this.OnFPReaderDisconnectedEvent, new object[] { new object(), new CaptureEventsArgs(cap, serial) });
            }
        }

        /// <summary>
        /// Reports scan quality through the feedback value instead of a sample.
        /// </summary>
        public void OnSampleQuality(object cap, string serial, CaptureFeedback feedback)
        {
            if (this.OnFPSampleQualityEvent != null)
            {
                Application.Current.Dispatcher.BeginInvoke((Delegate) this.OnFPSampleQualityEvent, new object[] { new object(), new CaptureEventsArgs(cap, serial, feedback) });
            }
        }

        /// <summary>
        /// Turns a reader sample into an image WPF can show.
        /// </summary>
        public BitmapImage ConvertSampleToBitmap(Sample sample)
        {
            System.Drawing.Bitmap picture = null;
            new SampleConversion().ConvertToPicture(sample, ref picture);
            var image = new BitmapImage();
            using (var stream = new MemoryStream())
            {
                picture.Save(stream, ImageFormat.Png);
                stream.Position = 0;
                image.BeginInit();
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
            }
            image.Freeze();
            return image;
        }

        /// <summary>
        /// All six delegates share the (object, CaptureEventsArgs) shape. This matches the argument
        /// array built for BeginInvoke, so a handler with another shape would fail when the
        /// dispatcher invokes it.
        /// </summary>
        public delegate void OnFPCompleteDelegate(object o, CaptureEventsArgs e);

        public delegate void OnFPFingerGoneDelegate(object o, CaptureEventsArgs e);

        public delegate void OnFPFingerTouchDelegate(object o, CaptureEventsArgs e);

        public delegate void OnFPReaderConnectedDelegate(object o, CaptureEventsArgs e);

        public delegate void OnFPReaderDisconnectedDelegate(object o, CaptureEventsArgs e);

        public delegate void OnFPSampleQualityDelegate(object o, CaptureEventsArgs e);
    }
}
