// Stand-in for TX Text Control for Windows Forms (namespace TXTextControl), which no registry
// serves: the document objects 010's NoticesWindow and NoticePreviewWindow work with. A document
// is one run of text; merge fields, table cells, images and text frames are ranges of it (a table
// is its rows of cells, each cell's text followed by a tab, the last in a row by a line break), so
// every edit moves the ranges after it. Positions are 0-based for the selection and input
// position, 1-based for a cell's Start, as the callers use them. Only the members called are here.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace TXTextControl
{
    public enum TableAddPosition { After, Below }
    public enum HorizontalAlignment { Left }
    public enum ImageInsertionMode { Insert }
    public enum TextFrameInsertionMode { Insert }

    /// <summary>A range of the document's text held by a field, a cell, an image or a text frame.</summary>
    internal sealed class Span
    {
        public int Pos, Len;
        public Action Removed;   // set for objects that go when their text is deleted
        public int End { get { return Pos + Len; } }
    }

    public class InputPosition
    {
        public InputPosition(int textPosition) { TextPosition = textPosition; }
        internal int TextPosition { get; private set; }
    }

    /// <summary>Page size and margins in hundredths of an inch.</summary>
    public class PageSize
    {
        public int Width { get; set; } = 850;
        public int Height { get; set; } = 1100;
    }

    public class PageMargins
    {
        public int Left { get; set; } = 100;
        public int Right { get; set; } = 100;
        public int Top { get; set; } = 100;
        public int Bottom { get; set; } = 100;
    }

    public class SectionFormat
    {
        public PageSize PageSize { get; private set; } = new PageSize();
        public PageMargins PageMargins { get; private set; } = new PageMargins();
    }

    public class Selection
    {
        private readonly TextControl tx;
        internal Selection(TextControl tx) { this.tx = tx; }

        public int Start { get { return tx.SelStart; } set { tx.Select(value, 0); } }
        public int Length { get { return tx.SelLength; } set { tx.Select(tx.SelStart, value); } }
        public SectionFormat SectionFormat { get { return tx.Section; } }

        /// <summary>True when every character selected is bold (with nothing selected, the one before the input position).</summary>
        public bool Bold
        {
            get
            {
                if (tx.SelLength == 0) return tx.SelStart > 0 && tx.BoldAt[tx.SelStart - 1];
                return tx.BoldAt.Skip(tx.SelStart).Take(tx.SelLength).All(b => b);
            }
            set
            {
                for (int i = tx.SelStart; i < tx.SelStart + tx.SelLength; i++) tx.BoldAt[i] = value;
                tx.Edited();
            }
        }
    }

    #region Merge fields

    public class TextField
    {
        internal TextControl Owner;
        internal Span Span;
        private string text = string.Empty;

        public string Text
        {
            get { return Owner == null ? text : Owner.TextOf(Span); }
            set
            {
                if (Owner == null) text = value ?? string.Empty;
                else Owner.Replace(Span.Pos, Span.Len, value ?? string.Empty, Span);
            }
        }

        public string Name { get; set; }
        public bool ShowActivated { get; set; }
        public bool DoubledInputPosition { get; set; }
        public bool Editable { get; set; } = true;
        public bool Deleteable { get; set; } = true;
        public bool DoubleClickEvent { get; set; }
    }

    public class TextFieldEventArgs : EventArgs
    {
        internal TextFieldEventArgs(TextField textField) { TextField = textField; }
        public TextField TextField { get; private set; }
    }

    public delegate void TextFieldEventHandler(object sender, TextFieldEventArgs e);

    public class TextFieldCollection : IEnumerable<TextField>
    {
        private readonly TextControl tx;
        internal readonly List<TextField> Items = new List<TextField>();
        internal TextFieldCollection(TextControl tx) { this.tx = tx; }

        /// <summary>Inserts the field's text at the input position; the input position goes after it.</summary>
        public bool Add(TextField textField)
        {
            if (textField == null || textField.Owner != null) return false;
            string text = textField.Text;
            int pos = tx.SelStart;
            Attach(textField, pos, 0);
            tx.Insert(pos, text, textField.Span);
            tx.Select(pos + text.Length, 0);
            return true;
        }

        internal void Attach(TextField textField, int pos, int length)
        {
            textField.Owner = tx;
            textField.Span = tx.AddSpan(pos, length, () => { Items.Remove(textField); textField.Owner = null; });
            Items.Add(textField);
        }

        public bool Remove(TextField textField)
        {
            if (textField == null || textField.Owner != tx) return false;
            string text = textField.Text;
            var span = textField.Span;
            tx.RemoveSpan(span);
            Items.Remove(textField);
            textField.Owner = null;
            textField.Text = text;
            tx.Replace(span.Pos, span.Len, string.Empty);
            return true;
        }

        public IEnumerator<TextField> GetEnumerator() { return Items.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    #endregion Merge fields

    #region Tables

    public class TableCellFormat
    {
        public Color BackColor { get; set; } = Color.Empty;
        public int LeftTextDistance { get; set; }
        public int RightTextDistance { get; set; }
    }

    public class TableCell
    {
        private readonly TextControl tx;
        internal readonly Span Span;
        internal TableCell(TextControl tx, Span span) { this.tx = tx; Span = span; }

        /// <summary>Tabs and line breaks would split the cell, so they become spaces.</summary>
        public string Text
        {
            get { return tx.TextOf(Span); }
            set { tx.Replace(Span.Pos, Span.Len, (value ?? string.Empty).Replace('\t', ' ').Replace('\n', ' ').Replace("\r", ""), Span); }
        }

        public int Start { get { return Span.Pos + 1; } }
        public int Length { get { return Span.Len; } }
        public TableCellFormat CellFormat { get; private set; } = new TableCellFormat();
    }

    public class TableColumn
    {
        /// <summary>Width in twips.</summary>
        public int Width { get; set; }
        public TableCellFormat CellFormat { get; private set; } = new TableCellFormat();
    }

    public class TableRow
    {
    }

    public class Table
    {
        internal readonly TextControl Tx;
        internal readonly int Id;
        internal readonly List<List<TableCell>> RowCells = new List<List<TableCell>>();
        internal readonly List<TableColumn> ColumnList = new List<TableColumn>();
        internal readonly List<TableRow> RowList = new List<TableRow>();

        internal Table(TextControl tx, int id)
        {
            Tx = tx; Id = id;
            Rows = new TableRowCollection(this);
            Columns = new TableColumnCollection(this);
            Cells = new TableCellCollection(this);
        }

        public TableRowCollection Rows { get; private set; }
        public TableColumnCollection Columns { get; private set; }
        public TableCellCollection Cells { get; private set; }

        internal int Start { get { return RowCells[0][0].Span.Pos; } }
        internal int End { get { return RowCells[RowCells.Count - 1].Last().Span.End + 1; } }
        internal IEnumerable<TableCell> AllCells { get { return RowCells.SelectMany(r => r); } }

        internal bool Contains(int pos) { return pos >= Start && pos < End; }

        internal void At(int pos, out int row, out int col)
        {
            row = col = -1;
            for (int r = 0; r < RowCells.Count; r++)
                for (int c = 0; c < RowCells[r].Count; c++)
                    if (RowCells[r][c].Span.Pos <= pos && pos <= RowCells[r][c].Span.End) { row = r; col = c; return; }
        }

        /// <summary>Inserts rows of empty cells at pos, the text first, then the cells' ranges.</summary>
        internal void InsertRows(int index, int pos, int count)
        {
            int cols = ColumnList.Count;
            var text = string.Concat(Enumerable.Repeat(new string('\t', cols - 1) + "\n", count));
            Tx.Insert(pos, text, null);
            for (int r = 0; r < count; r++)
            {
                var cells = new List<TableCell>();
                for (int c = 0; c < cols; c++) cells.Add(new TableCell(Tx, Tx.AddSpan(pos + r * cols + c, 0, null)));
                RowCells.Insert(index + r, cells);
                RowList.Insert(index + r, new TableRow());
            }
        }

        internal void RemoveCells(IEnumerable<TableCell> cells)
        {
            foreach (var cell in cells.ToList()) Tx.RemoveSpan(cell.Span);
        }
    }

    public class TableCellCollection
    {
        private readonly Table table;
        internal TableCellCollection(Table table) { this.table = table; }

        /// <summary>The cell at a 1-based row and column; null outside the table.</summary>
        public TableCell GetItem(int row, int column)
        {
            if (row < 1 || row > table.RowCells.Count || column < 1 || column > table.RowCells[row - 1].Count) return null;
            return table.RowCells[row - 1][column - 1];
        }
    }

    public class TableRowCollection
    {
        private readonly Table table;
        internal TableRowCollection(Table table) { this.table = table; }

        public int Count { get { return table.RowCells.Count; } }

        /// <summary>The row at the input position.</summary>
        public TableRow GetItem()
        {
            int row, col;
            table.At(table.Tx.SelStart, out row, out col);
            return row < 0 ? null : table.RowList[row];
        }

        /// <summary>Adds rows after the row at the input position.</summary>
        public bool Add(TableAddPosition position, int numberOfRows)
        {
            int row, col;
            table.At(table.Tx.SelStart, out row, out col);
            if (row < 0 || numberOfRows < 1) return false;
            table.InsertRows(row + 1, table.RowCells[row].Last().Span.End + 1, numberOfRows);
            return true;
        }

        /// <summary>Removes the row at the input position; the last row left takes the table with it.</summary>
        public bool Remove()
        {
            int row, col;
            table.At(table.Tx.SelStart, out row, out col);
            if (row < 0) return false;
            if (table.RowCells.Count == 1) return table.Tx.Tables.Remove(table);
            var cells = table.RowCells[row];
            int start = cells[0].Span.Pos, end = cells.Last().Span.End + 1;
            table.RemoveCells(cells);
            table.RowCells.RemoveAt(row);
            table.RowList.RemoveAt(row);
            table.Tx.Replace(start, end - start, string.Empty);
            return true;
        }
    }

    public class TableColumnCollection
    {
        private readonly Table table;
        internal TableColumnCollection(Table table) { this.table = table; }

        /// <summary>The column at a 1-based index; null outside the table.</summary>
        public TableColumn GetItem(int column)
        {
            return column < 1 || column > table.ColumnList.Count ? null : table.ColumnList[column - 1];
        }

        /// <summary>The column at the input position.</summary>
        public TableColumn GetItem()
        {
            int row, col;
            table.At(table.Tx.SelStart, out row, out col);
            return col < 0 ? null : table.ColumnList[col];
        }

        /// <summary>Adds an empty column after the column at the input position.</summary>
        public bool Add(TableAddPosition position)
        {
            int row, col;
            table.At(table.Tx.SelStart, out row, out col);
            if (col < 0) return false;
            foreach (var cells in table.RowCells)
            {
                int pos = cells[col].Span.End;
                table.Tx.Insert(pos, "\t", null);
                cells.Insert(col + 1, new TableCell(table.Tx, table.Tx.AddSpan(pos + 1, 0, null)));
            }
            table.ColumnList.Insert(col + 1, new TableColumn { Width = table.ColumnList[col].Width });
            return true;
        }

        /// <summary>Removes the column at the input position with the tab beside each of its cells; the last column takes the table with it.</summary>
        public bool Remove()
        {
            int row, col;
            table.At(table.Tx.SelStart, out row, out col);
            if (col < 0) return false;
            if (table.ColumnList.Count == 1) return table.Tx.Tables.Remove(table);
            bool last = col == table.ColumnList.Count - 1;
            foreach (var cells in table.RowCells)
            {
                var cell = cells[col];
                table.RemoveCells(new[] { cell });
                cells.RemoveAt(col);
                table.Tx.Replace(last ? cell.Span.Pos - 1 : cell.Span.Pos, cell.Span.Len + 1, string.Empty);
            }
            table.ColumnList.RemoveAt(col);
            return true;
        }
    }

    public class TableCollection : IEnumerable<Table>
    {
        private readonly TextControl tx;
        internal readonly List<Table> Items = new List<Table>();
        internal TableCollection(TextControl tx) { this.tx = tx; }

        public bool Add(int rows, int columns) { return Add(rows, columns, 0); }

        /// <summary>Inserts an empty table at the input position, on a line of its own (after the table the
        /// input position is in, as tables don't nest here); id 0 is no id.</summary>
        public bool Add(int rows, int columns, int id)
        {
            if (rows < 1 || columns < 1) return false;
            var outer = GetItem();
            int pos = outer != null ? outer.End : tx.SelStart;
            if (pos > 0 && tx.CharAt(pos - 1) != '\n') { tx.Insert(pos, "\n", null); pos++; }
            var table = new Table(tx, id);
            for (int c = 0; c < columns; c++) table.ColumnList.Add(new TableColumn { Width = 1440 });
            table.InsertRows(0, pos, rows);
            Items.Add(table);
            tx.Select(pos, 0);
            return true;
        }

        /// <summary>The table at the input position.</summary>
        public Table GetItem() { return Items.FirstOrDefault(t => t.Contains(tx.SelStart)); }

        public Table GetItem(int id) { return Items.FirstOrDefault(t => t.Id == id); }

        public bool Remove() { return Remove(GetItem()); }

        public bool Remove(int id) { return Remove(GetItem(id)); }

        internal bool Remove(Table table)
        {
            if (table == null) return false;
            int start = table.Start, end = table.End;
            table.RemoveCells(table.AllCells);
            Items.Remove(table);
            tx.Replace(start, end - start, string.Empty);
            return true;
        }

        public IEnumerator<Table> GetEnumerator() { return Items.ToList().GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    #endregion Tables

    #region Images and text frames

    /// <summary>An image standing at one character of the text.</summary>
    public class Image
    {
        public Image(System.Drawing.Image image) { Picture = image; }
        internal System.Drawing.Image Picture;
        internal Span Span;
    }

    /// <summary>A text frame of a size in twips standing at one character of the text.</summary>
    public class TextFrame
    {
        public TextFrame(Size size) { Size = size; }
        internal Size Size;
        internal Span Span;
    }

    public class ImageCollection
    {
        private readonly TextControl tx;
        internal readonly List<Image> Items = new List<Image>();
        internal ImageCollection(TextControl tx) { this.tx = tx; }

        /// <summary>Inserts the image at textPosition, or at the input position for -1.</summary>
        public bool Add(Image image, HorizontalAlignment alignment, int textPosition, ImageInsertionMode insertionMode)
        {
            if (image == null || image.Span != null) return false;
            int pos = textPosition < 0 ? tx.SelStart : Math.Min(textPosition, tx.TextLength);
            Attach(image, pos);
            tx.Insert(pos, TextControl.ObjectChar.ToString(), image.Span);
            return true;
        }

        internal void Attach(Image image, int pos)
        {
            image.Span = tx.AddSpan(pos, 0, () => Items.Remove(image));
            Items.Add(image);
        }
    }

    public class TextFrameCollection
    {
        private readonly TextControl tx;
        internal readonly List<TextFrame> Items = new List<TextFrame>();
        internal TextFrameCollection(TextControl tx) { this.tx = tx; }

        /// <summary>Inserts the frame at textPosition, or at the input position for -1.</summary>
        public bool Add(TextFrame textFrame, HorizontalAlignment alignment, int textPosition, TextFrameInsertionMode insertionMode)
        {
            if (textFrame == null || textFrame.Span != null) return false;
            int pos = textPosition < 0 ? tx.SelStart : Math.Min(textPosition, tx.TextLength);
            Attach(textFrame, pos);
            tx.Insert(pos, TextControl.ObjectChar.ToString(), textFrame.Span);
            return true;
        }

        internal void Attach(TextFrame textFrame, int pos)
        {
            textFrame.Span = tx.AddSpan(pos, 0, () => Items.Remove(textFrame));
            Items.Add(textFrame);
        }
    }

    #endregion Images and text frames
}
