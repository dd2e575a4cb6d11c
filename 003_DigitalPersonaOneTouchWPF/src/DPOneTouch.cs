/*
 * Receives fingerprint-reader callbacks through the DPFP capture EventHandler interface and
 * re-raises each one as a .NET event on the WPF application's dispatcher thread. Six private
 * delegate fields hold the subscribers. The public event accessors update those fields with a
 * lock-free compare-and-swap loop, and the callback methods read them to decide whether there is
 * anything to queue. Each callback wraps its raw arguments in a CaptureEventsArgs and queues the
 * whole handler list with BeginInvoke, so the caller's thread never waits on UI code.
 * ConvertSampleToBitmap turns a captured sample into a frozen, PNG-decoded BitmapImage that WPF
 * can display.
 */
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
    /// Being a Control lets it sit in XAML with a themed style, and implementing
    /// DPFP.Capture.EventHandler makes it a target for capture callbacks.
    /// </summary>
    public class DPOneTouch : Control, DPFP.Capture.EventHandler
    {
        /// <summary>
        /// These are the backing fields of the six events, and each is null while its event has no
        /// subscribers; the accessors replace them atomically and the On* callbacks read them.
        /// </summary>
        private OnFPReaderConnectedDelegate OnFPReaderConnectedEvent;
        private OnFPReaderDisconnectedDelegate OnFPReaderDisconnectedEvent;
        private OnFPCompleteDelegate OnFPCompleteEvent;
        private OnFPFingerGoneDelegate OnFPFingerGoneEvent;
        private OnFPFingerTouchDelegate OnFPFingerTouchEvent;
        private OnFPSampleQualityDelegate OnFPSampleQualityEvent;

        static DPOneTouch()
        {
            // Points the default style key at this type, so WPF looks up a style keyed to
            // DPOneTouch instead of the one for plain Control.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(DPOneTouch), new FrameworkPropertyMetadata(typeof(DPOneTouch)));
        }

        public event OnFPReaderConnectedDelegate OnFPReaderConnected
        {
            add
            {
                // Lock-free subscribe: build a combined delegate from a snapshot and store it only
                // if the field still holds that snapshot. If another thread changed the field in
                // between, CompareExchange returns the newer value, the loop retries on it, and no
                // handler is lost. With no subscribers yet, Combine(null, value) yields value
                // itself. The other five events repeat this pattern.
                OnFPReaderConnectedDelegate snapshot;
                OnFPReaderConnectedDelegate updated;
                // The field is read once before the loop, and each retry reuses the value
                // CompareExchange returned rather than rereading it.
                OnFPReaderConnectedDelegate current = this.OnFPReaderConnectedEvent;
                do
                {
                    snapshot = current;
                    updated = (OnFPReaderConnectedDelegate) Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange<OnFPReaderConnectedDelegate>(ref this.OnFPReaderConnectedEvent, updated, snapshot);
                }
                while ((object) current != (object) snapshot);
            }
            remove
            {
                // Unsubscribe uses the same retry loop. Delegate.Remove drops the last matching
                // occurrence of value and leaves the list unchanged if value is absent. It yields
                // null when the last handler goes, which the callbacks then treat as having no
                // subscribers.
                OnFPReaderConnectedDelegate snapshot;
                OnFPReaderConnectedDelegate updated;
                OnFPReaderConnectedDelegate current = this.OnFPReaderConnectedEvent;
                do
                {
                    snapshot = current;
                    updated = (OnFPReaderConnectedDelegate) Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange<OnFPReaderConnectedDelegate>(ref this.OnFPReaderConnectedEvent, updated, snapshot);
                }
                while ((object) current != (object) snapshot);
            }
        }

        public event OnFPReaderDisconnectedDelegate OnFPReaderDisconnected
        {
            add
            {
                OnFPReaderDisconnectedDelegate snapshot;
                OnFPReaderDisconnectedDelegate updated;
                OnFPReaderDisconnectedDelegate current = this.OnFPReaderDisconnectedEvent;
                do
                {
                    snapshot = current;
                    updated = (OnFPReaderDisconnectedDelegate) Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange<OnFPReaderDisconnectedDelegate>(ref this.OnFPReaderDisconnectedEvent, updated, snapshot);
                }
                while ((object) current != (object) snapshot);
            }
            remove
            {
                OnFPReaderDisconnectedDelegate snapshot;
                OnFPReaderDisconnectedDelegate updated;
                OnFPReaderDisconnectedDelegate current = this.OnFPReaderDisconnectedEvent;
                do
                {
                    snapshot = current;
                    updated = (OnFPReaderDisconnectedDelegate) Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange<OnFPReaderDisconnectedDelegate>(ref this.OnFPReaderDisconnectedEvent, updated, snapshot);
                }
                while ((object) current != (object) snapshot);
            }
        }

        public event OnFPCompleteDelegate OnFPComplete
        {
            add
            {
                OnFPCompleteDelegate snapshot;
                OnFPCompleteDelegate updated;
                OnFPCompleteDelegate current = this.OnFPCompleteEvent;
                do
                {
                    snapshot = current;
                    updated = (OnFPCompleteDelegate) Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange<OnFPCompleteDelegate>(ref this.OnFPCompleteEvent, updated, snapshot);
                }
                while ((object) current != (object) snapshot);
            }
            remove
            {
                OnFPCompleteDelegate snapshot;
                OnFPCompleteDelegate updated;
                OnFPCompleteDelegate current = this.OnFPCompleteEvent;
                do
                {
                    snapshot = current;
                    updated = (OnFPCompleteDelegate) Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange<OnFPCompleteDelegate>(ref this.OnFPCompleteEvent, updated, snapshot);
                }
                while ((object) current != (object) snapshot);
            }
        }

        public event OnFPFingerGoneDelegate OnFPFingerGone
        {
            add
            {
                OnFPFingerGoneDelegate snapshot;
                OnFPFingerGoneDelegate updated;
                OnFPFingerGoneDelegate current = this.OnFPFingerGoneEvent;
                do
                {
                    snapshot = current;
                    updated = (OnFPFingerGoneDelegate) Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange<OnFPFingerGoneDelegate>(ref this.OnFPFingerGoneEvent, updated, snapshot);
                }
                while ((object) current != (object) snapshot);
            }
            remove
            {
                OnFPFingerGoneDelegate snapshot;
                OnFPFingerGoneDelegate updated;
                OnFPFingerGoneDelegate current = this.OnFPFingerGoneEvent;
                do
                {
                    snapshot = current;
                    updated = (OnFPFingerGoneDelegate) Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange<OnFPFingerGoneDelegate>(ref this.OnFPFingerGoneEvent, updated, snapshot);
                }
                while ((object) current != (object) snapshot);
            }
        }

        public event OnFPFingerTouchDelegate OnFPFingerTouch
        {
            add
            {
                OnFPFingerTouchDelegate snapshot;
                OnFPFingerTouchDelegate updated;
                OnFPFingerTouchDelegate current = this.OnFPFingerTouchEvent;
                do
                {
                    snapshot = current;
                    updated = (OnFPFingerTouchDelegate) Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange<OnFPFingerTouchDelegate>(ref this.OnFPFingerTouchEvent, updated, snapshot);
                }
                while ((object) current != (object) snapshot);
            }
            remove
            {
                OnFPFingerTouchDelegate snapshot;
                OnFPFingerTouchDelegate updated;
                OnFPFingerTouchDelegate current = this.OnFPFingerTouchEvent;
                do
                {
                    snapshot = current;
                    updated = (OnFPFingerTouchDelegate) Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange<OnFPFingerTouchDelegate>(ref this.OnFPFingerTouchEvent, updated, snapshot);
                }
                while ((object) current != (object) snapshot);
            }
        }

        public event OnFPSampleQualityDelegate OnFPSampleQuality
        {
            add
            {
                OnFPSampleQualityDelegate snapshot;
                OnFPSampleQualityDelegate updated;
                OnFPSampleQualityDelegate current = this.OnFPSampleQualityEvent;
                do
                {
                    snapshot = current;
                    updated = (OnFPSampleQualityDelegate) Delegate.Combine(snapshot, value);
                    current = Interlocked.CompareExchange<OnFPSampleQualityDelegate>(ref this.OnFPSampleQualityEvent, updated, snapshot);
                }
                while ((object) current != (object) snapshot);
            }
            remove
            {
                OnFPSampleQualityDelegate snapshot;
                OnFPSampleQualityDelegate updated;
                OnFPSampleQualityDelegate current = this.OnFPSampleQualityEvent;
                do
                {
                    snapshot = current;
                    updated = (OnFPSampleQualityDelegate) Delegate.Remove(snapshot, value);
                    current = Interlocked.CompareExchange<OnFPSampleQualityDelegate>(ref this.OnFPSampleQualityEvent, updated, snapshot);
                }
                while ((object) current != (object) snapshot);
            }
        }

        /// <summary>
        /// Called when a capture finishes; the sample travels inside the event arguments, where a
        /// handler can take it and pass it to ConvertSampleToBitmap.
        /// </summary>
        public void OnComplete(object cap, string serial, Sample sample)
        {
            // The null check skips queuing work when nobody listens. The delegate handed to
            // BeginInvoke is the handler list as it stands at this moment, so a handler removed
            // afterwards still runs for this sample.
            if (this.OnFPCompleteEvent != null)
            {
                // Requires a running WPF Application; the handlers run later on its dispatcher
                // thread, and this method returns without waiting for them. Handlers receive a
                // fresh plain object as sender, not this control.
                Application.Current.Dispatcher.BeginInvoke(this.OnFPCompleteEvent, new object[] { new object(), new CaptureEventsArgs(cap, serial, sample) });
            }
        }

        /// <summary>
        /// Same pattern as OnComplete, with only the capture object and reader serial carried in
        /// the arguments.
        /// </summary>
        public void OnFingerGone(object cap, string serial)
        {
            if (this.OnFPFingerGoneEvent != null)
            {
                Application.Current.Dispatcher.BeginInvoke(this.OnFPFingerGoneEvent, new object[] { new object(), new CaptureEventsArgs(cap, serial) });
            }
        }

        /// <summary>
        /// Queued the same way, so a touch and a following gone event reach handlers in the order
        /// they were queued on the one dispatcher.
        /// </summary>
        public void OnFingerTouch(object cap, string serial)
        {
            if (this.OnFPFingerTouchEvent != null)
            {
                Application.Current.Dispatcher.BeginInvoke(this.OnFPFingerTouchEvent, new object[] { new object(), new CaptureEventsArgs(cap, serial) });
            }
        }

        /// <summary>
        /// Connect and disconnect carry only the capture object and serial, letting handlers tell
        /// several readers apart by serial.
        /// </summary>
        public void OnReaderConnect(object cap, string serial)
        {
            if (this.OnFPReaderConnectedEvent != null)
            {
                Application.Current.Dispatcher.BeginInvoke(this.OnFPReaderConnectedEvent, new object[] { new object(), new CaptureEventsArgs(cap, serial) });
            }
        }

        public void OnReaderDisconnect(object cap, string serial)
        {
            if (this.OnFPReaderDisconnectedEvent != null)
            {
                Application.Current.Dispatcher.BeginInvoke(this.OnFPReaderDisconnectedEvent, new object[] { new object(), new CaptureEventsArgs(cap, serial) });
            }
        }

        /// <summary>
        /// The quality feedback value is passed through unchanged inside the arguments for
        /// subscribers to inspect.
        /// </summary>
        public void OnSampleQuality(object cap, string serial, CaptureFeedback feedback)
        {
            if (this.OnFPSampleQualityEvent != null)
            {
                Application.Current.Dispatcher.BeginInvoke(this.OnFPSampleQualityEvent, new object[] { new object(), new CaptureEventsArgs(cap, serial, feedback) });
            }
        }

        /// <summary>
        /// Turns a reader sample into an image WPF can show.
        /// </summary>
        public BitmapImage ConvertSampleToBitmap(Sample sample)
        {
            // ConvertToPicture fills this bitmap through the ref parameter, starting from null.
            System.Drawing.Bitmap picture = null;
            new SampleConversion().ConvertToPicture(sample, ref picture);
            var image = new BitmapImage();
            using (var stream = new MemoryStream())
            {
                // PNG serves as the in-memory bridge between System.Drawing and WPF imaging, since
                // a BitmapImage cannot take a System.Drawing.Bitmap directly.
                picture.Save(stream, ImageFormat.Png);
                // Save leaves the position at the end of the written data; without rewinding, the
                // decoder would find nothing to read.
                stream.Position = 0;
                image.BeginInit();
                // OnLoad decodes the whole image during EndInit, which lets the stream be disposed
                // at the end of the using block. A lazy cache mode could try to read from the
                // closed stream later.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.StreamSource = stream;
                image.EndInit();
            }
            // Freezing makes the image read-only and usable from any thread, so it can be built
            // off the UI thread and still be shown by WPF.
            image.Freeze();
            return image;
        }

        /// <summary>
        /// All six delegate types share the (object, CaptureEventsArgs) signature but remain
        /// distinct types. A delegate instance of one type cannot be attached to another event
        /// without wrapping it.
        /// </summary>
        public delegate void OnFPCompleteDelegate(object o, CaptureEventsArgs e);

        public delegate void OnFPFingerGoneDelegate(object o, CaptureEventsArgs e);

        public delegate void OnFPFingerTouchDelegate(object o, CaptureEventsArgs e);

        public delegate void OnFPReaderConnectedDelegate(object o, CaptureEventsArgs e);

        public delegate void OnFPReaderDisconnectedDelegate(object o, CaptureEventsArgs e);

        public delegate void OnFPSampleQualityDelegate(object o, CaptureEventsArgs e);
    }
}
