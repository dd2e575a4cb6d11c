// Stand-in for the Ingenico signature display ActiveX control (AxENFORMSIGDISPLAYLib.AxENFormSigDisplay),
// which no registry serves. It holds only what 013's IngenicoSignatureControl calls: it takes the
// pad's signature as OPOS point data in BC nibble form (two characters 0x30 + nibble a byte; x and
// y as 16-bit little-endian, 0xFFFF,0xFFFF ending a stroke), shows the strokes, and draws them into
// an image buffer handed back as a string of code page 1252 characters, one a byte.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace AxENFORMSIGDISPLAYLib
{
    public class AxENFormSigDisplay : Control
    {
        private readonly List<List<Point>> strokes = new List<List<Point>>();

        public AxENFormSigDisplay()
        {
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public void SetOPOSBCNIBBLESignatureData(string data)
        {
            strokes.Clear();
            data = data ?? string.Empty;
            var bytes = new byte[data.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = (byte)(((data[2 * i] - 0x30) << 4) | ((data[2 * i + 1] - 0x30) & 15));
            var stroke = new List<Point>();
            for (int i = 0; i + 3 < bytes.Length; i += 4)
            {
                int x = bytes[i] | (bytes[i + 1] << 8), y = bytes[i + 2] | (bytes[i + 3] << 8);
                if (x == 0xFFFF && y == 0xFFFF)
                {
                    if (stroke.Count > 0) strokes.Add(stroke);
                    stroke = new List<Point>();
                }
                else
                    stroke.Add(new Point(x, y));
            }
            if (stroke.Count > 0) strokes.Add(stroke);
            Invalidate();
        }

        /// <summary>Format 1 is a Windows bitmap of width by height pixels; keepAspectRatio false stretches the strokes to fill it.</summary>
        public string ConvertSignatureToImageBuffer(int format, int width, int height, bool keepAspectRatio)
        {
            if (format != 1) throw new NotSupportedException("Image format " + format + " is not supported.");
            using (var bmp = new Bitmap(width, height))
            using (var g = Graphics.FromImage(bmp))
            using (var ms = new MemoryStream())
            {
                g.Clear(Color.White);
                Draw(g, width, height, keepAspectRatio);
                bmp.Save(ms, ImageFormat.Bmp);
                return System.Text.Encoding.GetEncoding(1252).GetString(ms.ToArray());
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientSize.Width, ClientSize.Height, true);
        }

        private void Draw(Graphics g, int width, int height, bool keepAspectRatio)
        {
            var all = strokes.SelectMany(s => s).ToList();
            if (all.Count == 0 || width < 2 || height < 2) return;
            int minX = all.Min(p => p.X), minY = all.Min(p => p.Y);
            float sx = (width - 1) / (float)Math.Max(1, all.Max(p => p.X) - minX);
            float sy = (height - 1) / (float)Math.Max(1, all.Max(p => p.Y) - minY);
            if (keepAspectRatio) sx = sy = Math.Min(sx, sy);
            using (var pen = new Pen(Color.Black, 2))
            {
                foreach (var stroke in strokes)
                {
                    var pts = stroke.Select(p => new PointF((p.X - minX) * sx, (p.Y - minY) * sy)).ToArray();
                    if (pts.Length == 1) g.FillRectangle(Brushes.Black, pts[0].X, pts[0].Y, 2, 2);
                    else g.DrawLines(pen, pts);
                }
            }
        }
    }
}
