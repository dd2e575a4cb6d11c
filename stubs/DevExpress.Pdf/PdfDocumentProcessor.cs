// Stand-in for the DevExpress PDF document processor (DevExpress.Pdf), which no registry serves.
// It holds only what 013's CustomerDocumentControl calls: load a PDF, find text in it page by page
// (each FindText of the same text goes on from the last match; a new text, or a search that ran
// off the end, starts again at the first page), read the word before a match, draw images on the
// pages behind their content, and save. Reading and writing the PDF is done by PdfPig.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Writer;

namespace DevExpress.Pdf
{
    /// <summary>
    /// Only Forward exists here, and FindText never reads Direction. DevExpress also offers
    /// Backward, which searches toward the start of the document.
    /// </summary>
    public enum PdfTextSearchDirection
    {
        Forward
    }

    public enum PdfTextSearchStatus
    {
        Found,
        NotFound
    }

    public class PdfTextSearchParameters
    {
        public bool CaseSensitive { get; set; }
        public bool WholeWords { get; set; }
        public PdfTextSearchDirection Direction { get; set; }
    }

    /// <summary>A rectangle in page space: points from the bottom-left corner, Top above the bottom edge.</summary>
    public class PdfRectangle
    {
        internal PdfRectangle(double left, double bottom, double right, double top) { Left = left; Bottom = bottom; Right = right; Top = top; }
        public double Left { get; private set; }
        public double Bottom { get; private set; }
        public double Right { get; private set; }
        public double Top { get; private set; }
        public double Width { get { return Right - Left; } }
        public double Height { get { return Top - Bottom; } }
    }

    public class PdfOrientedRectangle
    {
        internal PdfOrientedRectangle(double left, double top, double width, double height) { Left = left; Top = top; Width = width; Height = height; }
        public double Left { get; private set; }
        public double Top { get; private set; }
        public double Width { get; private set; }
        public double Height { get; private set; }
    }

    public class PdfPage
    {
        internal PdfPage(int number, PdfRectangle cropBox) { Number = number; CropBox = cropBox; }
        internal int Number { get; private set; }
        public PdfRectangle CropBox { get; private set; }
    }

    public class PdfWord
    {
        internal PdfWord(string text) { Text = text; }
        public string Text { get; private set; }
    }

    public class PdfTextSearchResults
    {
        internal PdfTextSearchResults(PdfTextSearchStatus status, PdfPage page, IList<PdfOrientedRectangle> rectangles)
        {
            Status = status; Page = page; Rectangles = rectangles;
        }
        public PdfTextSearchStatus Status { get; private set; }
        public PdfPage Page { get; private set; }
        public IList<PdfOrientedRectangle> Rectangles { get; private set; }
    }

    /// <summary>Draws images in world units (dpi given when added to a page), from the crop box's top edge down.</summary>
    public class PdfGraphics : IDisposable
    {
        private readonly PdfDocumentProcessor processor;
        private readonly List<KeyValuePair<byte[], PointF>> images = new List<KeyValuePair<byte[], PointF>>();

        internal PdfGraphics(PdfDocumentProcessor processor) { this.processor = processor; }

        public void DrawImage(byte[] data, PointF location) { images.Add(new KeyValuePair<byte[], PointF>(data, location)); }

        public void AddToPageBackground(PdfPage page, float dpiX, float dpiY)
        {
            foreach (var image in images) processor.AddBackground(page, image.Key, image.Value, dpiX, dpiY);
            images.Clear();
        }

        public void Dispose() { images.Clear(); }
    }

    public class PdfDocumentProcessor : IDisposable
    {
        private class PageText
        {
            public PdfPage Page;
            public string Text;
            public List<Letter> Letters = new List<Letter>();   // one a character of Text; null for the spaces put between words
            public List<int> WordStarts = new List<int>();
            public List<string> Words = new List<string>();
        }

        private byte[] original;
        private PdfDocument document;
        private List<PageText> pages;
        private readonly Dictionary<int, List<Tuple<byte[], PdfRectangle>>> backgrounds = new Dictionary<int, List<Tuple<byte[], PdfRectangle>>>();
        private string searchText;
        private int searchPage, searchIndex, matchPage = -1, matchIndex;

        public void LoadDocument(string path)
        {
            CloseDocument();
            original = File.ReadAllBytes(path);
            document = PdfDocument.Open(original);
            pages = new List<PageText>();
            foreach (var page in document.GetPages())
            {
                var b = page.CropBox.Bounds;
                var pt = new PageText { Page = new PdfPage(page.Number, new PdfRectangle(b.Left, b.Bottom, b.Right, b.Top)) };
                var sb = new System.Text.StringBuilder();
                foreach (var word in page.GetWords())
                {
                    if (sb.Length > 0) { sb.Append(' '); pt.Letters.Add(null); }
                    pt.WordStarts.Add(sb.Length);
                    pt.Words.Add(word.Text);
                    foreach (var letter in word.Letters)
                        foreach (var ch in letter.Value) { sb.Append(ch); pt.Letters.Add(letter); }
                }
                pt.Text = sb.ToString();
                pages.Add(pt);
            }
        }

        public PdfTextSearchResults FindText(string text, PdfTextSearchParameters parameters)
        {
            if (text != searchText) { searchText = text; searchPage = searchIndex = 0; }
            var comparison = parameters.CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            for (; pages != null && searchPage < pages.Count; searchPage++, searchIndex = 0)
            {
                var pt = pages[searchPage];
                for (int i = pt.Text.IndexOf(text, searchIndex, comparison); i >= 0 && text.Length > 0; i = pt.Text.IndexOf(text, i + 1, comparison))
                {
                    if (parameters.WholeWords && !WholeWord(pt.Text, i, text.Length)) continue;
                    matchPage = searchPage;
                    matchIndex = i;
                    searchIndex = i + text.Length;
                    return new PdfTextSearchResults(PdfTextSearchStatus.Found, pt.Page, Rectangles(pt, i, text.Length));
                }
            }
            searchText = null;
            matchPage = -1;
            return new PdfTextSearchResults(PdfTextSearchStatus.NotFound, null, new List<PdfOrientedRectangle>());
        }

        /// <summary>The word before the last match's first word, on its page or the one before; null at the start.</summary>
        public PdfWord PrevWord()
        {
            if (matchPage < 0) return null;
            int p = matchPage;
            int w = pages[p].WordStarts.FindLastIndex(s => s <= matchIndex) - 1;
            while (w < 0 && --p >= 0) w = pages[p].Words.Count - 1;
            return p >= 0 && w >= 0 ? new PdfWord(pages[p].Words[w]) : null;
        }

        public PdfGraphics CreateGraphics() { return new PdfGraphics(this); }

        internal void AddBackground(PdfPage page, byte[] data, PointF location, float dpiX, float dpiY)
        {
            byte[] png;
            int width, height;
            using (var image = Image.FromStream(new MemoryStream(data)))
            using (var ms = new MemoryStream())
            {
                width = image.Width;
                height = image.Height;
                image.Save(ms, ImageFormat.Png);
                png = ms.ToArray();
            }
            double left = location.X * 72 / dpiX, top = page.CropBox.Top - location.Y * 72 / dpiY;
            var rect = new PdfRectangle(left, top - height * 72 / dpiY, left + width * 72 / dpiX, top);
            if (!backgrounds.ContainsKey(page.Number)) backgrounds[page.Number] = new List<Tuple<byte[], PdfRectangle>>();
            backgrounds[page.Number].Add(Tuple.Create(png, rect));
        }

        public void SaveDocument(string path)
        {
            if (backgrounds.Count == 0) { File.WriteAllBytes(path, original); return; }
            var builder = new PdfDocumentBuilder();
            for (int n = 1; n <= document.NumberOfPages; n++)
            {
                var pageBuilder = builder.AddPage(document, n);
                List<Tuple<byte[], PdfRectangle>> images;
                if (!backgrounds.TryGetValue(n, out images)) continue;
                foreach (var image in images)
                {
                    pageBuilder.NewContentStreamBefore();
                    var r = image.Item2;
                    pageBuilder.AddPng(image.Item1, new UglyToad.PdfPig.Core.PdfRectangle(r.Left, r.Bottom, r.Right, r.Top));
                }
            }
            File.WriteAllBytes(path, builder.Build());
        }

        public void CloseDocument()
        {
            if (document != null) document.Dispose();
            document = null;
            pages = null;
            original = null;
            backgrounds.Clear();
            searchText = null;
            matchPage = -1;
        }

        public void Dispose() { CloseDocument(); }

        private static bool WholeWord(string text, int start, int length)
        {
            return (start == 0 || !char.IsLetterOrDigit(text[start - 1])) &&
                   (start + length >= text.Length || !char.IsLetterOrDigit(text[start + length]));
        }

        /// <summary>One rectangle a line the match runs over, around its glyphs.</summary>
        private static IList<PdfOrientedRectangle> Rectangles(PageText pt, int start, int length)
        {
            var result = new List<PdfOrientedRectangle>();
            var letters = pt.Letters.Skip(start).Take(length).Where(l => l != null).Distinct().ToList();
            foreach (var line in letters.GroupBy(l => Math.Round(l.StartBaseLine.Y, 1)))
            {
                double left = line.Min(l => l.GlyphRectangle.Left), right = line.Max(l => l.GlyphRectangle.Right);
                double top = line.Max(l => l.GlyphRectangle.Top), bottom = line.Min(l => l.GlyphRectangle.Bottom);
                result.Add(new PdfOrientedRectangle(left, top, right - left, top - bottom));
            }
            return result;
        }
    }
}
