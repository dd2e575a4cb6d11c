// Stand-in for the Crystal Reports engine (CrystalDecisions.CrystalReports.Engine), which no
// registry serves. A report renderer is not rebuilt: a ReportDocument keeps the report file it
// loaded, the DataSet and the parameter values set on it, and prints or exports them in a plain
// form (title, parameters, then each table with its columns and rows), so 013's report printing,
// e-mailing and viewing complete. It holds only the members 013 calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using CrystalDecisions.Shared;

[assembly: InternalsVisibleTo("CrystalDecisions.Windows.Forms")]

namespace CrystalDecisions.CrystalReports.Engine
{
    public class PrintOptions
    {
        public string PrinterName { get; set; }
    }

    public class ReportDocument : IDisposable
    {
        private readonly SortedDictionary<int, object> parameters = new SortedDictionary<int, object>();
        private DataSet data;

        public ReportDocument() { PrintOptions = new PrintOptions(); }

        private string FilePath { get; set; }
        public bool IsLoaded { get; private set; }
        public PrintOptions PrintOptions { get; private set; }

        public void Load(string filename)
        {
            // Only the path is checked and kept; the file is never opened or parsed, so any
            // existing file loads. Crystal reads the report and throws LoadSaveReportException
            // when it cannot.
            if (!File.Exists(filename)) throw new FileNotFoundException("Report file not found.", filename);
            FilePath = filename;
            IsLoaded = true;
        }

        public void SetDataSource(DataSet dataSet) { data = dataSet; }

        /// <summary>
        /// Any index is stored with no check and shows up in every output form. Crystal checks the
        /// index against the report's own parameter fields.
        /// </summary>
        public void SetParameterValue(int index, object val) { parameters[index] = val; }

        public void PrintToPrinter(int nCopies, bool collated, int startPageN, int endPageN)
        {
            var ps = new PrinterSettings { Copies = (short)nCopies, Collate = collated };
            if (!string.IsNullOrEmpty(PrintOptions.PrinterName)) ps.PrinterName = PrintOptions.PrinterName;
            if (startPageN > 0 || endPageN > 0)
            {
                ps.PrintRange = PrintRange.SomePages;
                ps.FromPage = Math.Max(1, startPageN);
                ps.ToPage = endPageN > 0 ? endPageN : int.MaxValue;
            }
            Print(ps, new PageSettings(ps));
        }

        public void PrintToPrinter(PrinterSettings printerSettings, PageSettings pageSettings, bool reformatReportPageSettings)
        {
            // reformatReportPageSettings is ignored here, and the same text lines print whatever
            // page is given. Crystal uses it to reformat the report to the given page settings
            // before printing.
            Print(printerSettings, pageSettings);
        }

        public void ExportToDisk(ExportFormatType formatType, string fileName)
        {
            File.WriteAllBytes(fileName, Export(formatType));
        }

        public Stream ExportToStream(ExportFormatType formatType)
        {
            return new MemoryStream(Export(formatType));
        }

        public void Close()
        {
            IsLoaded = false;
            FilePath = null;
            data = null;
            parameters.Clear();
        }

        public void Dispose() { Close(); }

        #region Plain form

        internal string Title
        {
            get { return FilePath == null ? string.Empty : Path.GetFileNameWithoutExtension(FilePath); }
        }

        private IEnumerable<string> ParameterLines()
        {
            return parameters.Select(p => "Parameter " + p.Key + ": " + Text(p.Value));
        }

        private IEnumerable<DataTable> Tables()
        {
            return data == null ? Enumerable.Empty<DataTable>() : data.Tables.Cast<DataTable>();
        }

        private static string Text(object value)
        {
            return value == null || value is DBNull ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        /// <summary>The report as lines of text, each table's columns padded to line up.</summary>
        internal List<string> TextLines()
        {
            var lines = new List<string> { Title };
            lines.AddRange(ParameterLines());
            foreach (var table in Tables())
            {
                var rows = new List<string[]> { table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray() };
                rows.AddRange(table.Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(Text).ToArray()));
                var widths = Enumerable.Range(0, table.Columns.Count).Select(i => rows.Max(r => r[i].Length)).ToArray();
                lines.Add(string.Empty);
                lines.Add(table.TableName);
                lines.AddRange(rows.Select(r => string.Join("  ", r.Select((v, i) => v.PadRight(widths[i]))).TrimEnd()));
            }
            return lines;
        }

        private byte[] Export(ExportFormatType formatType)
        {
            switch (formatType)
            {
                case ExportFormatType.PortableDocFormat: return PlainPdf.Write(TextLines());
                case ExportFormatType.HTML40: return Encoding.UTF8.GetBytes(Html());
                // Excel gives an XML spreadsheet (SpreadsheetML) here, not the binary .xls
                // workbook that Crystal's Excel export writes, so a reader of the exported bytes
                // sees a different file format.
                case ExportFormatType.Excel: return SpreadsheetXml();
                case ExportFormatType.TabSeperatedText: return Encoding.UTF8.GetBytes(TabSeparated());
                default: throw new NotSupportedException(formatType.ToString());
            }
        }

        private string TabSeparated()
        {
            var sb = new StringBuilder();
            sb.AppendLine(Title);
            foreach (var line in ParameterLines()) sb.AppendLine(line);
            foreach (var table in Tables())
            {
                sb.AppendLine();
                sb.AppendLine(table.TableName);
                sb.AppendLine(string.Join("\t", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)));
                foreach (DataRow row in table.Rows) sb.AppendLine(string.Join("\t", row.ItemArray.Select(Text)));
            }
            return sb.ToString();
        }

        private string Html()
        {
            var sb = new StringBuilder();
            sb.Append("<html><head><meta charset=\"utf-8\"><title>").Append(WebUtility.HtmlEncode(Title)).Append("</title></head><body>");
            sb.Append("<h1>").Append(WebUtility.HtmlEncode(Title)).Append("</h1>");
            foreach (var line in ParameterLines()) sb.Append("<p>").Append(WebUtility.HtmlEncode(line)).Append("</p>");
            foreach (var table in Tables())
            {
                sb.Append("<h2>").Append(WebUtility.HtmlEncode(table.TableName)).Append("</h2><table border=\"1\"><tr>");
                foreach (DataColumn c in table.Columns) sb.Append("<th>").Append(WebUtility.HtmlEncode(c.ColumnName)).Append("</th>");
                sb.Append("</tr>");
                foreach (DataRow row in table.Rows)
                {
                    sb.Append("<tr>");
                    foreach (var v in row.ItemArray) sb.Append("<td>").Append(WebUtility.HtmlEncode(Text(v))).Append("</td>");
                    sb.Append("</tr>");
                }
                sb.Append("</table>");
            }
            return sb.Append("</body></html>").ToString();
        }

        /// <summary>An Excel XML workbook: a sheet with the title and parameters, then a sheet a table.</summary>
        private byte[] SpreadsheetXml()
        {
            const string ss = "urn:schemas-microsoft-com:office:spreadsheet";
            var ms = new MemoryStream();
            using (var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
            {
                w.WriteStartDocument();
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("Workbook", ss);
                w.WriteAttributeString("xmlns", "ss", null, ss);
                var sheets = new List<KeyValuePair<string, List<object[]>>>();
                var first = new List<object[]> { new object[] { Title } };
                first.AddRange(parameters.Select(p => new object[] { "Parameter " + p.Key, p.Value }));
                sheets.Add(new KeyValuePair<string, List<object[]>>("Report", first));
                foreach (var table in Tables())
                {
                    var rows = new List<object[]> { table.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName).ToArray() };
                    rows.AddRange(table.Rows.Cast<DataRow>().Select(r => r.ItemArray));
                    sheets.Add(new KeyValuePair<string, List<object[]>>(table.TableName, rows));
                }
                foreach (var sheet in sheets)
                {
                    w.WriteStartElement("Worksheet", ss);
                    var name = new string(sheet.Key.Where(ch => "[]:*?/\\".IndexOf(ch) < 0).ToArray());
                    w.WriteAttributeString("Name", ss, name.Length > 31 ? name.Substring(0, 31) : name);
                    w.WriteStartElement("Table", ss);
                    foreach (var row in sheet.Value)
                    {
                        w.WriteStartElement("Row", ss);
                        foreach (var v in row)
                        {
                            bool number = v is int || v is long || v is short || v is decimal || v is double || v is float;
                            w.WriteStartElement("Cell", ss);
                            w.WriteStartElement("Data", ss);
                            w.WriteAttributeString("Type", ss, number ? "Number" : "String");
                            w.WriteString(number ? Convert.ToString(v, CultureInfo.InvariantCulture) : Text(v));
                            w.WriteEndElement();
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            return ms.ToArray();
        }

        private void Print(PrinterSettings printerSettings, PageSettings pageSettings)
        {
            var lines = TextLines();
            using (var doc = new PrintDocument())
            using (var font = new Font("Courier New", 9))
            {
                doc.PrinterSettings = printerSettings;
                doc.DefaultPageSettings = pageSettings;
                doc.DocumentName = Title;
                bool somePages = printerSettings.PrintRange == PrintRange.SomePages;
                int page = 0;
                doc.BeginPrint += (s, e) => page = somePages ? Math.Max(0, printerSettings.FromPage - 1) : 0;
                doc.PrintPage += (s, e) =>
                {
                    float height = font.GetHeight(e.Graphics);
                    int perPage = Math.Max(1, (int)(e.MarginBounds.Height / height));
                    var pageLines = lines.Skip(page * perPage).Take(perPage).ToList();
                    for (int i = 0; i < pageLines.Count; i++)
                        e.Graphics.DrawString(pageLines[i], font, Brushes.Black, e.MarginBounds.Left, e.MarginBounds.Top + i * height);
                    page++;
                    e.HasMorePages = page * perPage < lines.Count && (!somePages || page < printerSettings.ToPage);
                };
                doc.Print();
            }
        }

        #endregion Plain form
    }
}
