// Stand-in for TX Text Control for Windows Forms (namespace TXTextControl), which no registry
// serves: the editor control of 010's notice windows and of 013's receipt printing (Notices.cs).
// A word processor is not rebuilt. The control holds a plain document (text with bold runs, merge
// fields, tables, images and text frames as ranges of it, see Document.cs) and shows it in a fixed
// pitch font, one line of text a line, with typing, selection, clipboard, find, printing and print
// preview. Its own binary form (InternalFormat, InternalUnicodeFormat and MSWord bytes) is an XML
// record of that document, so templates come back with their fields and tables; it also reads and
// writes plain RTF (text and bold), reads the text of .docx files, and saves HTML and PDF.
// Only the members the callers use are here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace TXTextControl
{
    public enum BinaryStreamType { InternalFormat, InternalUnicodeFormat, MSWord, RTFFormat }

    [Flags]
    public enum StreamType { InternalFormat = 1, HTMLFormat = 2, RichTextFormat = 4, MSWord = 8, AdobePDF = 16, WordprocessingML = 32 }

    /// <summary>Lines are not wrapped here, so both modes show the document alike.</summary>
    public enum ViewMode { Normal, WebLayout }

    public enum SectionDialogTabs { PageMargins, HeadersFooters, Columns }

    [Flags]
    public enum FindOptions { NoMessageBox = 1 }

    public class TextControl : ScrollableControl
    {
        internal const char ObjectChar = '\uFFFC';

        private readonly StringBuilder text = new StringBuilder();
        internal readonly List<bool> BoldAt = new List<bool>();
        private readonly List<Span> spans = new List<Span>();
        internal readonly SectionFormat Section = new SectionFormat();
        internal int SelStart, SelLength;
        private int anchor, suspend, zoom = 100;
        private TextField currentField;
        private Font font, boldFont;
        private int charWidth = 8, lineHeight = 16;
        private RulerBar rulerBar, verticalRulerBar;
        private ButtonBar buttonBar;

        public TextControl()
        {
            Selection = new Selection(this);
            TextFields = new TextFieldCollection(this);
            Tables = new TableCollection(this);
            Images = new ImageCollection(this);
            TextFrames = new TextFrameCollection(this);
            BackColor = Color.White;
            AutoScroll = true;
            Cursor = Cursors.IBeam;
            SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Metrics();
        }

        public event EventHandler Changed;
        public event TextFieldEventHandler TextFieldEntered;
        public event TextFieldEventHandler TextFieldLeft;
        public event TextFieldEventHandler TextFieldDoubleClicked;

        public Selection Selection { get; private set; }
        public TextFieldCollection TextFields { get; private set; }
        public TableCollection Tables { get; private set; }
        public ImageCollection Images { get; private set; }
        public TextFrameCollection TextFrames { get; private set; }
        public ViewMode ViewMode { get; set; }
        /// <summary>
        /// This stub stores FormattingPrinter but never reads it, so neither layout nor printing
        /// depends on it. TX Text Control formats the document for the printer named here.
        /// </summary>
        public string FormattingPrinter { get; set; }

        public InputPosition InputPosition
        {
            get { return new InputPosition(SelStart); }
            set { Select(value.TextPosition, 0); }
        }

        /// <summary>Zoom in percent.</summary>
        public int ZoomFactor
        {
            get { return zoom; }
            set { zoom = Math.Max(10, value); Metrics(); Relayout(); }
        }

        public RulerBar RulerBar
        {
            get { return rulerBar; }
            set { rulerBar = value; if (value != null) value.Tx = this; }
        }

        public RulerBar VerticalRulerBar
        {
            get { return verticalRulerBar; }
            set { verticalRulerBar = value; if (value != null) { value.Tx = this; value.Vertical = true; } }
        }

        public ButtonBar ButtonBar
        {
            get { return buttonBar; }
            set { buttonBar = value; if (value != null) value.Tx = this; }
        }

        #region Document edits

        internal int TextLength { get { return text.Length; } }
        internal char CharAt(int index) { return text[index]; }
        internal string TextOf(Span span) { return text.ToString(span.Pos, span.Len); }
        internal float Zoom { get { return zoom / 100f; } }

        internal Span AddSpan(int pos, int length, Action removed)
        {
            var span = new Span { Pos = pos, Len = length, Removed = removed };
            spans.Add(span);
            return span;
        }

        internal void RemoveSpan(Span span) { spans.Remove(span); }

        internal void Insert(int pos, string s, Span target) { Replace(pos, 0, s, target, false); }

        /// <summary>
        /// Replaces text and moves every range: the target range takes the new text; a range after
        /// the edit moves; a range around it grows or shrinks (one ending where text is inserted only
        /// when sticky); a field, image or frame whose text is deleted whole goes.
        /// </summary>
        internal void Replace(int pos, int len, string s, Span target = null, bool sticky = true)
        {
            s = new string((s ?? string.Empty).Where(c => c == '\t' || c == '\n' || c >= ' ').ToArray());
            bool bold = pos > 0 ? BoldAt[pos - 1] : pos < BoldAt.Count && BoldAt[pos];
            text.Remove(pos, len).Insert(pos, s);
            BoldAt.RemoveRange(pos, len);
            BoldAt.InsertRange(pos, Enumerable.Repeat(bold, s.Length));
            int delta = s.Length - len;
            foreach (var span in spans.ToList())
            {
                int end = span.End;
                if (span == target) span.Len += delta;
                else if (len > 0 && span.Removed != null && span.Pos >= pos && end <= pos + len)
                {
                    spans.Remove(span);
                    span.Removed();
                }
                else if (span.Pos >= pos + len) span.Pos += delta;
                else if (span.Pos <= pos && (end > pos + len || (end == pos + len && (len > 0 || sticky)))) span.Len += delta;
                else if (end > pos)
                {
                    Func<int, int> map = x => x <= pos ? x : x >= pos + len ? x + delta : pos;
                    span.Pos = map(span.Pos);
                    span.Len = Math.Max(0, map(end) - span.Pos);
                }
            }
            if (SelStart > text.Length) SelStart = text.Length;
            SelLength = Math.Min(SelLength, text.Length - SelStart);
            Edited();
        }

        internal void Edited()
        {
            Relayout();
            if (suspend == 0 && Changed != null) Changed(this, EventArgs.Empty);
        }

        internal void Select(int start, int length)
        {
            SelStart = Math.Max(0, Math.Min(start, text.Length));
            SelLength = Math.Max(0, Math.Min(length, text.Length - SelStart));
            anchor = SelStart;
            var field = TextFields.Items.FirstOrDefault(f => f.Span.Pos <= SelStart && SelStart < f.Span.End);
            if (field != currentField)
            {
                var left = currentField;
                currentField = field;
                if (left != null && TextFieldLeft != null) TextFieldLeft(this, new TextFieldEventArgs(left));
                if (field != null && TextFieldEntered != null) TextFieldEntered(this, new TextFieldEventArgs(field));
            }
            if (buttonBar != null) buttonBar.ShowBold(Selection.Bold);
            Invalidate();
        }

        private TableCell CellAt(int pos)
        {
            return Tables.Items.SelectMany(t => t.AllCells).FirstOrDefault(c => c.Span.Pos <= pos && pos <= c.Span.End);
        }

        /// <summary>A table's tabs and line breaks between cells stay; a field that can't be edited goes only whole.</summary>
        private bool CanChange(int pos, int len)
        {
            if (Tables.Items.SelectMany(t => t.AllCells).Any(c => c.Span.End >= pos && c.Span.End < pos + len)) return false;
            foreach (var f in TextFields.Items)
            {
                bool whole = pos <= f.Span.Pos && f.Span.End <= pos + len && len > 0;
                bool touches = f.Span.Pos < pos + len && pos < f.Span.End || (len == 0 && f.Span.Pos < pos && pos < f.Span.End);
                if (touches && (whole ? !f.Deleteable : !f.Editable)) return false;
            }
            return true;
        }

        /// <summary>Types text over the selection; in a table cell, tabs and line breaks are left out.</summary>
        private void Type(string s)
        {
            int pos = SelStart, len = SelLength;
            var cell = CellAt(pos);
            if (cell != null && (s.Contains('\t') || s.Contains('\n'))) return;
            if (!CanChange(pos, len)) return;
            Replace(pos, len, s, cell != null && cell.Span.End >= pos + len ? cell.Span : null, false);
            Select(pos + s.Length, 0);
        }

        private void Delete(int pos, int len)
        {
            if (pos < 0 || len <= 0 || pos + len > text.Length || !CanChange(pos, len)) return;
            Replace(pos, len, string.Empty);
            Select(pos, 0);
        }

        #endregion Document edits

        #region Editing commands

        public void Clear() { if (SelLength > 0) Delete(SelStart, SelLength); }

        public void Copy()
        {
            if (SelLength > 0) Clipboard.SetText(text.ToString(SelStart, SelLength).Replace("\n", Environment.NewLine));
        }

        public void Cut()
        {
            if (SelLength == 0 || !CanChange(SelStart, SelLength)) return;
            Copy();
            Clear();
        }

        public void Paste()
        {
            if (Clipboard.ContainsText()) Type(Clipboard.GetText().Replace("\r\n", "\n").Replace('\r', '\n'));
        }

        public void SelectAll()
        {
            Select(0, 0);
            SelLength = text.Length;
            Invalidate();
        }

        public void ResetContents()
        {
            text.Clear();
            BoldAt.Clear();
            spans.Clear();
            TextFields.Items.Clear();
            Tables.Items.Clear();
            Images.Items.Clear();
            TextFrames.Items.Clear();
            Select(0, 0);
            Edited();
        }

        /// <summary>Finds text, case ignored, from start (-1: from the end of the selection) and selects it.</summary>
        public int Find(string text, int start, FindOptions options)
        {
            int from = start < 0 ? SelStart + SelLength : Math.Min(start, this.text.Length);
            int found = string.IsNullOrEmpty(text) ? -1 : this.text.ToString().IndexOf(text, from, StringComparison.CurrentCultureIgnoreCase);
            if (found < 0)
            {
                if ((options & FindOptions.NoMessageBox) == 0) MessageBox.Show("The text was not found.");
                return -1;
            }
            Select(found, 0);
            SelLength = text.Length;
            Invalidate();
            return found;
        }

        #endregion Editing commands

        #region Dialogs

        public DialogResult FontDialog()
        {
            // Only the Bold flag of the chosen font is applied to the selection here; the family,
            // size and other styles picked in the dialog are dropped. TX Text Control applies the
            // whole chosen font to the selection.
            using (var dialog = new System.Windows.Forms.FontDialog { Font = Selection.Bold ? boldFont : font })
            {
                var result = dialog.ShowDialog(this);
                if (result == DialogResult.OK) Selection.Bold = dialog.Font.Bold;
                return result;
            }
        }

        /// <summary>Page margins and size; the plain document has no columns or headers and footers to set.</summary>
        public DialogResult SectionFormatDialog(SectionDialogTabs tabs)
        {
            // Asking for the HeadersFooters or Columns tab returns None here without opening any
            // dialog. TX Text Control opens its section dialog on the tab named. The PageMargins
            // tab opens the Windows Forms page setup dialog rather than the library's own.
            if (tabs != SectionDialogTabs.PageMargins) return DialogResult.None;
            var m = Section.PageMargins;
            var settings = new PageSettings
            {
                Margins = new Margins(m.Left, m.Right, m.Top, m.Bottom),
                PaperSize = new PaperSize("Section", Section.PageSize.Width, Section.PageSize.Height)
            };
            using (var dialog = new PageSetupDialog { PageSettings = settings, EnableMetric = false })
            {
                var result = dialog.ShowDialog(this);
                if (result == DialogResult.OK)
                {
                    m.Left = settings.Margins.Left; m.Right = settings.Margins.Right;
                    m.Top = settings.Margins.Top; m.Bottom = settings.Margins.Bottom;
                    Section.PageSize.Width = settings.PaperSize.Width; Section.PageSize.Height = settings.PaperSize.Height;
                    Edited();
                }
                return result;
            }
        }

        // The plain document keeps no paragraph, tab, table, image, text frame or style formatting,
        // so these have nothing to show.
        public DialogResult ParagraphFormatDialog() { return DialogResult.None; }
        /// <summary>
        /// ParagraphFormatDialog and the dialogs after it return None in this stub without opening
        /// anything. In TX Text Control each opens its own formatting dialog for the selection or
        /// the object at the input position.
        /// </summary>
        public DialogResult TabDialog() { return DialogResult.None; }
        public DialogResult TableFormatDialog() { return DialogResult.None; }
        public DialogResult ImageAttributesDialog() { return DialogResult.None; }
        public DialogResult TextFrameAttributesDialog() { return DialogResult.None; }
        public DialogResult FormattingStylesDialog() { return DialogResult.None; }

        #endregion Dialogs

        #region Load and save

        /// <summary>
        /// This stub ignores binaryStreamType and works out the format from the data itself: a zip
        /// header is read as .docx, text starting with {\rtf as RTF, and text starting with &lt; as
        /// its own XML record. TX Text Control instead parses the bytes in the format named.
        /// Anything else throws FormatException here.
        /// </summary>
        public void Load(byte[] data, BinaryStreamType binaryStreamType)
        {
            ReadDocument(data);
        }

        /// <summary>
        /// This stub writes UTF-8 XML of its own record for InternalFormat, InternalUnicodeFormat
        /// and MSWord alike, and ASCII RTF with only text and bold for RTFFormat. TX Text Control
        /// writes its own binary format or a Word .doc file for these. Bytes saved here therefore
        /// load back only through this stub's Load, or as plain RTF.
        /// </summary>
        public void Save(out byte[] data, BinaryStreamType binaryStreamType)
        {
            data = binaryStreamType == BinaryStreamType.RTFFormat ? Encoding.ASCII.GetBytes(Rtf()) : Encoding.UTF8.GetBytes(Record().ToString());
        }

        private static readonly StreamType[] FileTypes = { StreamType.InternalFormat, StreamType.HTMLFormat, StreamType.RichTextFormat, StreamType.MSWord, StreamType.AdobePDF, StreamType.WordprocessingML };
        private static readonly string[] FileFilters =
        {
            "Text Control Files (*.tx)|*.tx", "HTML Files (*.htm;*.html)|*.htm;*.html", "Rich Text Format (*.rtf)|*.rtf",
            "Word Documents (*.doc)|*.doc", "Adobe PDF (*.pdf)|*.pdf", "Word Documents (*.docx)|*.docx"
        };

        private static List<int> Kinds(StreamType types)
        {
            return Enumerable.Range(0, FileTypes.Length).Where(i => (types & FileTypes[i]) != 0).ToList();
        }

        /// <summary>Asks for a file of one of the types and loads it.</summary>
        public DialogResult Load(StreamType streamType)
        {
            var kinds = Kinds(streamType);
            using (var dialog = new OpenFileDialog { Filter = string.Join("|", kinds.Select(i => FileFilters[i])) })
            {
                var result = dialog.ShowDialog(this);
                if (result == DialogResult.OK) ReadDocument(File.ReadAllBytes(dialog.FileName));
                return result;
            }
        }

        /// <summary>Asks for a file name and type and saves the document in it (a .doc as RTF, which Word reads).</summary>
        public DialogResult Save(StreamType streamType)
        {
            var kinds = Kinds(streamType);
            using (var dialog = new SaveFileDialog { Filter = string.Join("|", kinds.Select(i => FileFilters[i])) })
            {
                var result = dialog.ShowDialog(this);
                if (result != DialogResult.OK) return result;
                byte[] data;
                switch (FileTypes[kinds[dialog.FilterIndex - 1]])
                {
                    case StreamType.InternalFormat: data = Encoding.UTF8.GetBytes(Record().ToString()); break;
                    case StreamType.HTMLFormat: data = Encoding.UTF8.GetBytes(Html()); break;
                    // The PDF written here holds only the characters of each laid-out line, with
                    // bold and every range dropped. TX Text Control's PDF export keeps the
                    // document's formatting.
                    case StreamType.AdobePDF: data = PlainPdf.Write(Lines().Select(l => new string(l.Select(c => c.Key).ToArray())).ToList()); break;
                    // Saving a .docx file throws here, while TX Text Control writes
                    // WordprocessingML for this type. A .doc choice falls to the default branch
                    // below and gets RTF, not a binary Word file.
                    case StreamType.WordprocessingML: throw new NotSupportedException("Saving .docx files is not supported.");
                    default: data = Encoding.ASCII.GetBytes(Rtf()); break;
                }
                File.WriteAllBytes(dialog.FileName, data);
                return result;
            }
        }

        /// <summary>Reads the document's own record, RTF or a .docx file, whatever the type named.</summary>
        private void ReadDocument(byte[] data)
        {
            // The whole input is decoded as text, with the encoding taken from any byte order
            // mark, unless it starts with the zip signature. Leading whitespace is trimmed before
            // the format is tested.
            string s = data.Length > 1 && data[0] == 'P' && data[1] == 'K' ? null : new StreamReader(new MemoryStream(data), true).ReadToEnd().TrimStart();
            suspend++;
            try
            {
                ResetContents();
                if (s == null) ReadDocx(data);
                else if (s.StartsWith(@"{\rtf")) ReadRtf(s);
                else if (s.StartsWith("<")) ReadRecord(XElement.Parse(s));
                else throw new FormatException("The document is in none of the formats this text control reads.");
            }
            finally { suspend--; }
            Select(0, 0);
            Edited();
        }

        private void Append(string s, bool bold)
        {
            int pos = text.Length;
            Insert(pos, s, null);
            for (int i = pos; i < text.Length; i++) BoldAt[i] = bold;
        }

        private XElement Record()
        {
            var m = Section.PageMargins;
            var ranges = new List<string>();
            for (int i = 0; i < BoldAt.Count; i++)
            {
                if (!BoldAt[i]) continue;
                int j = i;
                while (j < BoldAt.Count && BoldAt[j]) j++;
                ranges.Add(i + "," + (j - i));
                i = j;
            }
            return new XElement("TextControlDocument",
                new XElement("Section", new XAttribute("Width", Section.PageSize.Width), new XAttribute("Height", Section.PageSize.Height),
                    new XAttribute("Left", m.Left), new XAttribute("Right", m.Right), new XAttribute("Top", m.Top), new XAttribute("Bottom", m.Bottom)),
                new XElement("Text", text.ToString()),
                new XElement("Bold", string.Join(" ", ranges)),
                TextFields.Items.Select(f => new XElement("Field", new XAttribute("Name", f.Name ?? string.Empty), Place(f.Span),
                    new XAttribute("ShowActivated", f.ShowActivated), new XAttribute("DoubledInputPosition", f.DoubledInputPosition),
                    new XAttribute("Editable", f.Editable), new XAttribute("Deleteable", f.Deleteable), new XAttribute("DoubleClickEvent", f.DoubleClickEvent))),
                Tables.Items.Select(t => new XElement("Table", new XAttribute("Id", t.Id),
                    t.ColumnList.Select(c => new XElement("Column", new XAttribute("Width", c.Width), Distances(c.CellFormat))),
                    t.RowCells.Select(r => new XElement("Row", r.Select(c => new XElement("Cell", Place(c.Span), Distances(c.CellFormat),
                        new XAttribute("Back", c.CellFormat.BackColor.IsEmpty ? string.Empty : ColorTranslator.ToHtml(c.CellFormat.BackColor)))))))),
                Images.Items.Select(i => new XElement("Image", Place(i.Span), Png(i.Picture))),
                TextFrames.Items.Select(f => new XElement("Frame", Place(f.Span), new XAttribute("Width", f.Size.Width), new XAttribute("Height", f.Size.Height))));
        }

        private static XAttribute[] Place(Span span) { return new[] { new XAttribute("Pos", span.Pos), new XAttribute("Len", span.Len) }; }

        private static XAttribute[] Distances(TableCellFormat f)
        {
            return new[] { new XAttribute("Left", f.LeftTextDistance), new XAttribute("Right", f.RightTextDistance) };
        }

        private static string Png(System.Drawing.Image image)
        {
            using (var ms = new MemoryStream()) { image.Save(ms, System.Drawing.Imaging.ImageFormat.Png); return Convert.ToBase64String(ms.ToArray()); }
        }

        private void ReadRecord(XElement doc)
        {
            Func<XElement, string, int> n = (e, a) => (int)e.Attribute(a);
            var section = doc.Element("Section");
            Section.PageSize.Width = n(section, "Width"); Section.PageSize.Height = n(section, "Height");
            Section.PageMargins.Left = n(section, "Left"); Section.PageMargins.Right = n(section, "Right");
            Section.PageMargins.Top = n(section, "Top"); Section.PageMargins.Bottom = n(section, "Bottom");
            Append((string)doc.Element("Text"), false);
            foreach (var range in ((string)doc.Element("Bold")).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var p = range.Split(',').Select(int.Parse).ToArray();
                for (int i = p[0]; i < p[0] + p[1]; i++) BoldAt[i] = true;
            }
            foreach (var e in doc.Elements("Field"))
            {
                var f = new TextField
                {
                    Name = (string)e.Attribute("Name"), ShowActivated = (bool)e.Attribute("ShowActivated"),
                    DoubledInputPosition = (bool)e.Attribute("DoubledInputPosition"), Editable = (bool)e.Attribute("Editable"),
                    Deleteable = (bool)e.Attribute("Deleteable"), DoubleClickEvent = (bool)e.Attribute("DoubleClickEvent")
                };
                TextFields.Attach(f, n(e, "Pos"), n(e, "Len"));
            }
            foreach (var e in doc.Elements("Table"))
            {
                var t = new Table(this, n(e, "Id"));
                foreach (var c in e.Elements("Column"))
                {
                    var column = new TableColumn { Width = n(c, "Width") };
                    column.CellFormat.LeftTextDistance = n(c, "Left"); column.CellFormat.RightTextDistance = n(c, "Right");
                    t.ColumnList.Add(column);
                }
                foreach (var r in e.Elements("Row"))
                {
                    t.RowCells.Add(r.Elements("Cell").Select(c =>
                    {
                        var cell = new TableCell(this, AddSpan(n(c, "Pos"), n(c, "Len"), null));
                        cell.CellFormat.LeftTextDistance = n(c, "Left"); cell.CellFormat.RightTextDistance = n(c, "Right");
                        if ((string)c.Attribute("Back") != string.Empty) cell.CellFormat.BackColor = ColorTranslator.FromHtml((string)c.Attribute("Back"));
                        return cell;
                    }).ToList());
                    t.RowList.Add(new TableRow());
                }
                Tables.Items.Add(t);
            }
            foreach (var e in doc.Elements("Image"))
            {
                var image = new Image(System.Drawing.Image.FromStream(new MemoryStream(Convert.FromBase64String(e.Value))));
                Images.Attach(image, n(e, "Pos"));
                image.Span.Len = n(e, "Len");
            }
            foreach (var e in doc.Elements("Frame"))
            {
                var frame = new TextFrame(new Size(n(e, "Width"), n(e, "Height")));
                TextFrames.Attach(frame, n(e, "Pos"));
                frame.Span.Len = n(e, "Len");
            }
        }

        private string Rtf()
        {
            var sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Courier New;}}\f0\fs20 ");
            bool bold = false;
            for (int i = 0; i < text.Length; i++)
            {
                if (BoldAt[i] != bold) { bold = BoldAt[i]; sb.Append(bold ? @"\b " : @"\b0 "); }
                char c = text[i];
                if (c == '\n') sb.Append(@"\par ");
                else if (c == '\t') sb.Append(@"\tab ");
                else if (c == '\\' || c == '{' || c == '}') sb.Append('\\').Append(c);
                else if (c == ObjectChar) continue;
                else if (c > 127) sb.Append(@"\u").Append((short)c).Append('?');
                else sb.Append(c);
            }
            return sb.Append('}').ToString();
        }

        /// <summary>Plain RTF: text, paragraphs, tabs (and cells as tabs, rows as lines), bold; other groups are skipped.</summary>
        private void ReadRtf(string rtf)
        {
            // RTF reading here keeps only text, paragraph and line breaks, tabs, cells as tabs,
            // and bold. Fonts, colours, pictures, headers, footers and tables are dropped, where
            // TX Text Control imports them as formatting and objects. Every group opened with {\*
            // is skipped whole.
            var skipWords = new HashSet<string> { "fonttbl", "colortbl", "stylesheet", "info", "pict", "header", "footer", "headerl", "headerr", "footerl", "footerr", "object", "listtable", "listoverridetable" };
            var stack = new Stack<Tuple<bool, bool>>();
            bool bold = false, skip = false;
            int uc = 1, skipChars = 0;
            var sb = new StringBuilder();
            var boldRuns = new List<bool>();
            Action<char> emit = ch =>
            {
                if (skip) return;
                if (skipChars > 0) { skipChars--; return; }
                sb.Append(ch); boldRuns.Add(bold);
            };
            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                if (c == '{') { stack.Push(Tuple.Create(bold, skip)); if (i + 2 < rtf.Length && rtf[i + 1] == '\\' && rtf[i + 2] == '*') skip = true; continue; }
                if (c == '}') { if (stack.Count > 0) { var t = stack.Pop(); bold = t.Item1; skip = t.Item2; } continue; }
                if (c == '\r' || c == '\n') continue;
                if (c != '\\' || i + 1 >= rtf.Length) { emit(c); continue; }
                char next = rtf[i + 1];
                if (next == '\\' || next == '{' || next == '}') { emit(next); i++; continue; }
                if (next == '\'' && i + 3 < rtf.Length)
                {
                    emit(Encoding.GetEncoding(1252).GetString(new[] { Convert.ToByte(rtf.Substring(i + 2, 2), 16) })[0]);
                    i += 3;
                    continue;
                }
                if (!char.IsLetter(next)) { if (next == '~') emit(' '); i++; continue; }
                int j = i + 1;
                while (j < rtf.Length && char.IsLetter(rtf[j])) j++;
                string word = rtf.Substring(i + 1, j - i - 1);
                int k = j;
                if (k < rtf.Length && (rtf[k] == '-' || char.IsDigit(rtf[k]))) { k++; while (k < rtf.Length && char.IsDigit(rtf[k])) k++; }
                string param = rtf.Substring(j, k - j);
                if (k < rtf.Length && rtf[k] == ' ') k++;
                i = k - 1;
                if (skipWords.Contains(word)) skip = true;
                else if (word == "par" || word == "line" || word == "row") emit('\n');
                else if (word == "tab" || word == "cell") emit('\t');
                else if (word == "b") bold = param != "0";
                else if (word == "plain") bold = false;
                else if (word == "uc") uc = int.Parse(param);
                else if (word == "u") { emit((char)(short)int.Parse(param)); skipChars = uc; }
            }
            for (int i = 0; i < sb.Length; i++) Append(sb[i].ToString(), boldRuns[i]);
        }

        /// <summary>The text of a .docx file: its paragraphs as lines, with tabs, line breaks and bold runs.</summary>
        private void ReadDocx(byte[] data)
        {
            XNamespace w = "http://schemas.openxmlformats.org/wordprocessingml/2006/main";
            using (var zip = new ZipArchive(new MemoryStream(data)))
            {
                var entry = zip.GetEntry("word/document.xml");
                if (entry == null) throw new FormatException("The file is not a Word document.");
                var doc = XDocument.Load(entry.Open());
                foreach (var p in doc.Descendants(w + "p"))
                {
                    foreach (var r in p.Descendants(w + "r"))
                    {
                        // Bold is taken from each run's own run properties only. Bold coming from
                        // a paragraph or character style is not seen here, nor is any text inside
                        // tables' other markup beyond the w:t, w:tab and w:br children of a run.
                        var b = r.Element(w + "rPr") == null ? null : r.Element(w + "rPr").Element(w + "b");
                        string val = b == null ? null : (string)b.Attribute(w + "val");
                        bool bold = b != null && val != "0" && val != "false";
                        foreach (var e in r.Elements())
                        {
                            if (e.Name == w + "t") Append(e.Value, bold);
                            else if (e.Name == w + "tab") Append("\t", bold);
                            else if (e.Name == w + "br") Append("\n", bold);
                        }
                    }
                    Append("\n", false);
                }
            }
        }

        private string Html()
        {
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><pre>");
            foreach (var line in Lines())
            {
                foreach (var run in Runs(line)) sb.Append(run.Value ? "<b>" : "").Append(WebUtility.HtmlEncode(run.Key)).Append(run.Value ? "</b>" : "");
                sb.Append('\n');
            }
            return sb.Append("</pre></body></html>").ToString();
        }

        #endregion Load and save

        #region Layout, display and printing

        /// <summary>The document as lines of characters with their boldness, tabs set every 8 columns.</summary>
        private List<List<KeyValuePair<char, bool>>> Lines()
        {
            var lines = new List<List<KeyValuePair<char, bool>>> { new List<KeyValuePair<char, bool>>() };
            for (int i = 0; i < text.Length; i++)
            {
                var line = lines[lines.Count - 1];
                char c = text[i];
                if (c == '\n') lines.Add(new List<KeyValuePair<char, bool>>());
                else if (c == '\t') do line.Add(new KeyValuePair<char, bool>(' ', BoldAt[i])); while (line.Count % 8 != 0);
                else line.Add(new KeyValuePair<char, bool>(c == ObjectChar ? '\u25A0' : c, BoldAt[i]));
            }
            return lines;
        }

        private static IEnumerable<KeyValuePair<string, bool>> Runs(List<KeyValuePair<char, bool>> line)
        {
            for (int i = 0; i < line.Count;)
            {
                int j = i;
                while (j < line.Count && line[j].Value == line[i].Value) j++;
                yield return new KeyValuePair<string, bool>(new string(line.Skip(i).Take(j - i).Select(c => c.Key).ToArray()), line[i].Value);
                i = j;
            }
        }

        private void Metrics()
        {
            if (font != null) { font.Dispose(); boldFont.Dispose(); }
            // The screen font is always Courier New at 10 points times the zoom, whatever fonts a
            // loaded document names. Bold is the only character format this stub keeps or draws,
            // unlike TX Text Control, which lays out the document's own fonts and paragraph
            // formatting.
            font = new Font("Courier New", 10f * zoom / 100f);
            boldFont = new Font(font, FontStyle.Bold);
            charWidth = Math.Max(1, TextRenderer.MeasureText("MMMMMMMMMM", font, Size.Empty, TextFormatFlags.NoPadding).Width / 10);
            lineHeight = font.Height;
        }

        private void Relayout()
        {
            var lines = Lines();
            AutoScrollMinSize = new Size(lines.Max(l => l.Count) * charWidth + 8, lines.Count * lineHeight + 4);
            Invalidate();
            if (rulerBar != null) rulerBar.Invalidate();
            if (verticalRulerBar != null) verticalRulerBar.Invalidate();
        }

        private Point Origin { get { return new Point(AutoScrollPosition.X + 4, AutoScrollPosition.Y + 2); } }

        private int HitTest(Point p)
        {
            int line = Math.Max(0, (p.Y - Origin.Y) / lineHeight), target = Math.Max(0, (p.X - Origin.X + charWidth / 2) / charWidth);
            int i = 0;
            for (int l = 0; l < line && i < text.Length; i++) if (text[i] == '\n') l++;
            for (int col = 0; i < text.Length && text[i] != '\n'; i++)
            {
                int w = text[i] == '\t' ? 8 - col % 8 : 1;
                if (col + w > target) break;
                col += w;
            }
            return i;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var fields = new HashSet<int>(TextFields.Items.Where(f => f.ShowActivated).SelectMany(f => Enumerable.Range(f.Span.Pos, f.Span.Len)));
            var backs = new Dictionary<int, Color>();
            foreach (var cell in Tables.Items.SelectMany(t => t.AllCells).Where(c => !c.CellFormat.BackColor.IsEmpty))
                for (int i = cell.Span.Pos; i <= cell.Span.End; i++) backs[i] = cell.CellFormat.BackColor;
            int line = 0, col = 0;
            for (int i = 0; i <= text.Length; i++)
            {
                var at = new Point(Origin.X + col * charWidth, Origin.Y + line * lineHeight);
                if (i == SelStart && SelLength == 0 && Focused) e.Graphics.DrawLine(Pens.Black, at.X, at.Y, at.X, at.Y + lineHeight - 1);
                if (i == text.Length) break;
                char c = text[i];
                if (c == '\n') { line++; col = 0; continue; }
                int w = c == '\t' ? 8 - col % 8 : 1;
                bool selected = i >= SelStart && i < SelStart + SelLength;
                Color back = selected ? SystemColors.Highlight : fields.Contains(i) ? Color.Gainsboro : backs.ContainsKey(i) ? backs[i] : Color.Empty;
                if (!back.IsEmpty) using (var brush = new SolidBrush(back)) e.Graphics.FillRectangle(brush, at.X, at.Y, w * charWidth, lineHeight);
                if (c != '\t')
                    TextRenderer.DrawText(e.Graphics, c == ObjectChar ? "\u25A0" : c.ToString(), BoldAt[i] ? boldFont : font, at,
                        selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.NoPadding);
                col += w;
            }
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (e.Button != MouseButtons.Left) return;
            int pos = HitTest(e.Location);
            if ((ModifierKeys & Keys.Shift) != 0) SelectRange(anchor, pos);
            else Select(pos, 0);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left) SelectRange(anchor, HitTest(e.Location));
        }

        private void SelectRange(int from, int to)
        {
            Select(Math.Min(from, to), Math.Abs(to - from));
            anchor = from;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            int pos = HitTest(e.Location);
            var field = TextFields.Items.FirstOrDefault(f => f.Span.Pos <= pos && pos < f.Span.End);
            if (field != null && field.DoubleClickEvent && TextFieldDoubleClicked != null) TextFieldDoubleClicked(this, new TextFieldEventArgs(field));
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down: case Keys.Home: case Keys.End: case Keys.Tab: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            int lineStart = SelStart, lineEnd = SelStart;
            while (lineStart > 0 && text[lineStart - 1] != '\n') lineStart--;
            while (lineEnd < text.Length && text[lineEnd] != '\n') lineEnd++;
            switch (e.KeyCode)
            {
                case Keys.Left: Select(SelStart - 1, 0); break;
                case Keys.Right: Select(SelStart + SelLength + (SelLength == 0 ? 1 : 0), 0); break;
                case Keys.Home: Select(lineStart, 0); break;
                case Keys.End: Select(lineEnd, 0); break;
                case Keys.Up: if (lineStart > 0) Select(Math.Min(SelStart - lineStart, lineStart - 1 - PreviousLineStart(lineStart - 1)) + PreviousLineStart(lineStart - 1), 0); break;
                case Keys.Down: if (lineEnd < text.Length) Select(Math.Min(lineEnd + 1 + SelStart - lineStart, LineEnd(lineEnd + 1)), 0); break;
                case Keys.Delete: if (SelLength > 0) Clear(); else Delete(SelStart, 1); break;
                case Keys.C: if (e.Control) Copy(); break;
                case Keys.X: if (e.Control) Cut(); break;
                case Keys.V: if (e.Control) Paste(); break;
                case Keys.A: if (e.Control) SelectAll(); break;
                default: return;
            }
            e.Handled = true;
        }

        private int PreviousLineStart(int pos) { while (pos > 0 && text[pos - 1] != '\n') pos--; return pos; }
        private int LineEnd(int pos) { while (pos < text.Length && text[pos] != '\n') pos++; return pos; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            char c = e.KeyChar;
            if (c == '\b') { if (SelLength > 0) Clear(); else Delete(SelStart - 1, 1); }
            else if (c == '\r') Type("\n");
            else if (c == '\t' || c >= ' ') Type(c.ToString());
            e.Handled = true;
        }

        private PrintDocument PrintDocument(string docName)
        {
            var m = Section.PageMargins;
            var doc = new PrintDocument { DocumentName = docName ?? string.Empty };
            doc.DefaultPageSettings.Margins = new Margins(m.Left, m.Right, m.Top, m.Bottom);
            doc.DefaultPageSettings.PaperSize = new PaperSize("Section", Section.PageSize.Width, Section.PageSize.Height);
            var lines = Lines();
            int next = 0;
            doc.BeginPrint += (s, e) => next = 0;
            doc.PrintPage += (s, e) =>
            {
                // Printing lays each line out at a fixed 10-point Courier New whatever the zoom,
                // and stops a page when the next line would pass the bottom margin. Lines are
                // never wrapped, so text wider than the margins runs past them.
                using (var plain = new Font("Courier New", 10))
                using (var bold = new Font(plain, FontStyle.Bold))
                {
                    float height = plain.GetHeight(e.Graphics), width = e.Graphics.MeasureString("M", plain, PointF.Empty, StringFormat.GenericTypographic).Width;
                    float y = e.MarginBounds.Top;
                    for (; next < lines.Count && y + height <= e.MarginBounds.Bottom; next++, y += height)
                    {
                        float x = e.MarginBounds.Left;
                        foreach (var run in Runs(lines[next]))
                        {
                            e.Graphics.DrawString(run.Key, run.Value ? bold : plain, Brushes.Black, x, y, StringFormat.GenericTypographic);
                            x += run.Key.Length * width;
                        }
                    }
                }
                e.HasMorePages = next < lines.Count;
            };
            return doc;
        }

        public void Print(string docName)
        {
            using (var doc = PrintDocument(docName)) doc.Print();
        }

        public void PrintPreview(string docName)
        {
            using (var doc = PrintDocument(docName))
            using (var dialog = new PrintPreviewDialog { Document = doc })
                dialog.ShowDialog(this);
        }

        #endregion Layout, display and printing

        protected override void Dispose(bool disposing)
        {
            if (disposing && font != null) { font.Dispose(); boldFont.Dispose(); font = null; }
            base.Dispose(disposing);
        }
    }

    /// <summary>A ruler in inches beside the text, scaled with the control's zoom.</summary>
    public class RulerBar : Control
    {
        internal TextControl Tx;
        internal bool Vertical;

        public RulerBar()
        {
            Size = new Size(20, 20);
            BackColor = SystemColors.Control;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            float perInch = e.Graphics.DpiX * (Tx == null ? 1 : Tx.Zoom) / 8;
            int length = Vertical ? Height : Width;
            for (int i = 0; i * perInch < length; i++)
            {
                int at = (int)(i * perInch), tick = i % 8 == 0 ? 10 : i % 2 == 0 ? 6 : 3;
                if (Vertical) e.Graphics.DrawLine(Pens.Gray, Width - tick, at, Width, at);
                else e.Graphics.DrawLine(Pens.Gray, at, Height - tick, at, Height);
                if (i % 8 == 0 && i > 0) TextRenderer.DrawText(e.Graphics, (i / 8).ToString(), Font, Vertical ? new Point(1, at) : new Point(at + 1, 1), Color.Gray);
            }
        }
    }

    /// <summary>The formatting bar: bold on or off for the selection.</summary>
    public class ButtonBar : ToolStrip
    {
        internal TextControl Tx;
        private readonly ToolStripButton bold = new ToolStripButton("B") { CheckOnClick = true };

        public ButtonBar()
        {
            bold.Font = new Font(bold.Font, FontStyle.Bold);
            bold.Click += (s, e) => { if (Tx != null) Tx.Selection.Bold = bold.Checked; };
            Items.Add(bold);
        }

        internal void ShowBold(bool isBold) { bold.Checked = isBold; }
    }
}
