// Stand-in for the DigitalPersona One Touch for Windows SDK (DPFP, DPFP.Capture, DPFP.Processing,
// DPFP.Verification), which is not served, and for its fingerprint reader, a device. It holds only
// the members 003, 006 and 013 call. A sample is a grayscale image; features are its 8x8 block means; a
// template is the mean of four enrolment feature sets; verification compares block means.
using System;
using System.Drawing;
using System.Linq;

namespace DPFP
{
    public class Sample
    {
        internal int Width { get; private set; }
        internal int Height { get; private set; }
        internal byte[] Pixels { get; private set; }
    }

    public class FeatureSet
    {
        internal double[] Blocks = new double[0];
    }

    public class Template
    {
        internal double[] Blocks = new double[0];

        /// <summary>The template as stored: its block means, 8 bytes each.</summary>
        public byte[] Bytes { get { return Blocks.SelectMany(BitConverter.GetBytes).ToArray(); } }
    }
}

namespace DPFP.Capture
{
    public enum CaptureFeedback { None, Good, TooLight, TooDark, TooSmall }

    public interface EventHandler
    {
        void OnComplete(object Capture, string ReaderSerialNumber, Sample Sample);
        void OnFingerGone(object Capture, string ReaderSerialNumber);
        void OnFingerTouch(object Capture, string ReaderSerialNumber);
        void OnReaderConnect(object Capture, string ReaderSerialNumber);
        void OnReaderDisconnect(object Capture, string ReaderSerialNumber);
        void OnSampleQuality(object Capture, string ReaderSerialNumber, CaptureFeedback CaptureFeedback);
    }

    /// <summary>No reader is attached here: capturing starts and stops, and no sample arrives.</summary>
    public class Capture
    {
        public EventHandler EventHandler { get; set; }
        public void StartCapture() { }
        public void StopCapture() { }
    }

    public class SampleConversion
    {
        public void ConvertToPicture(Sample Sample, ref Bitmap Picture)
        {
            Picture = new Bitmap(Sample.Width, Sample.Height);
            for (int y = 0; y < Sample.Height; y++)
                for (int x = 0; x < Sample.Width; x++)
                {
                    int v = Sample.Pixels[y * Sample.Width + x];
                    Picture.SetPixel(x, y, Color.FromArgb(v, v, v));
                }
        }
    }
}

namespace DPFP.Processing
{
    using DPFP.Capture;

    public enum DataPurpose { Unknown, Enrollment, Verification }

    public class FeatureExtraction
    {
        const int Grid = 8;

        public void CreateFeatureSet(Sample Sample, DataPurpose Purpose, ref CaptureFeedback CaptureFeedback, ref FeatureSet FeatureSet)
        {
            // Feedback here comes only from the sample's size and its mean block brightness (over
            // 240 is TooLight, under 15 TooDark), not from the SDK's own image quality checks. A
            // null sample, or one under 8 pixels on a side, gives TooSmall and leaves FeatureSet
            // as passed.
            if (Sample == null || Sample.Width < Grid || Sample.Height < Grid || Sample.Pixels == null || Sample.Pixels.Length < Sample.Width * Sample.Height)
            {
                CaptureFeedback = CaptureFeedback.TooSmall;
                return;
            }
            var blocks = new double[Grid * Grid];
            for (int y = 0; y < Sample.Height; y++)
                for (int x = 0; x < Sample.Width; x++)
                    blocks[(y * Grid / Sample.Height) * Grid + x * Grid / Sample.Width] += Sample.Pixels[y * Sample.Width + x];
            double perBlock = (double)Sample.Width * Sample.Height / (Grid * Grid);
            FeatureSet.Blocks = blocks.Select(b => b / perBlock).ToArray();
            double mean = FeatureSet.Blocks.Average();
            CaptureFeedback = mean > 240 ? CaptureFeedback.TooLight : mean < 15 ? CaptureFeedback.TooDark : CaptureFeedback.Good;
        }
    }

    public class Enrollment
    {
        public enum Status { Unknown, Insufficient, Failed, Ready }

        const int Needed = 4;
        readonly System.Collections.Generic.List<FeatureSet> sets = new System.Collections.Generic.List<FeatureSet>();

        public uint FeaturesNeeded { get { return (uint)(Needed - sets.Count); } }
        public Status TemplateStatus { get; private set; } = Status.Unknown;
        public Template Template { get; private set; }

        public void AddFeatures(FeatureSet FeatureSet)
        {
            if (sets.Count == Needed) return;
            sets.Add(FeatureSet);
            TemplateStatus = Status.Insufficient;
            if (sets.Count < Needed) return;
            Template = new Template { Blocks = Enumerable.Range(0, FeatureSet.Blocks.Length).Select(i => sets.Average(s => s.Blocks[i])).ToArray() };
            TemplateStatus = Status.Ready;
        }

        public void Clear()
        {
            sets.Clear();
            Template = null;
            TemplateStatus = Status.Unknown;
        }
    }
}

namespace DPFP.Verification
{
    public class Verification
    {
        public class Result
        {
            public bool Verified { get; set; }
        }

        public void Verify(FeatureSet FeatureSet, Template Template, ref Result Result)
        {
            // A match here is a mean absolute block difference under 12. There is no false accept
            // rate to tune, unlike the SDK's FARRequested on Verification.
            Result.Verified = Template != null && FeatureSet.Blocks.Length == Template.Blocks.Length
                && FeatureSet.Blocks.Zip(Template.Blocks, (a, b) => Math.Abs(a - b)).Average() < 12;
        }
    }
}
