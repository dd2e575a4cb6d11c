namespace DigitalPersonaOneTouchWPF
{
    using DPFP;
    using DPFP.Capture;
    using System;

    /// <summary>
    /// What a reader callback reports: the capture object and reader serial, and the sample or the
    /// quality feedback where the callback has one.
    /// </summary>
    public class CaptureEventsArgs : EventArgs
    {
        public CaptureEventsArgs(object capture, string readerSerialNumber)
        {
            Capture = capture;
            ReaderSerialNumber = readerSerialNumber;
        }

        public CaptureEventsArgs(object capture, string readerSerialNumber, Sample sample) : this(capture, readerSerialNumber)
        {
            Sample = sample;
        }

        public CaptureEventsArgs(object capture, string readerSerialNumber, CaptureFeedback captureFeedback) : this(capture, readerSerialNumber)
        {
            CaptureFeedback = captureFeedback;
        }

        public object Capture { get; private set; }

        public string ReaderSerialNumber { get; private set; }

        public Sample Sample { get; private set; }

        public CaptureFeedback CaptureFeedback { get; private set; }
    }
}
