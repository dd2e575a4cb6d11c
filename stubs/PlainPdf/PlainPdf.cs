// Part of the stand-ins under stubs/ (compiled into the Crystal Reports engine and TX Text Control
// stand-ins): writes lines of text as a PDF in 9-point Courier on Letter pages, 60 lines a page.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

internal static class PlainPdf
{
    public static byte[] Write(IList<string> lines)
    {
        const int perPage = 60;
        var pages = new List<IList<string>>();
        for (int i = 0; i == 0 || i < lines.Count; i += perPage) pages.Add(lines.Skip(i).Take(perPage).ToList());
        var enc = Encoding.GetEncoding(1252);
        var ms = new MemoryStream();
        var offsets = new List<long>();
        Action<string> write = s => { var b = enc.GetBytes(s); ms.Write(b, 0, b.Length); };
        Action<string> obj = body => { offsets.Add(ms.Position); write(offsets.Count + " 0 obj\n" + body + "\nendobj\n"); };
        write("%PDF-1.4\n");
        obj("<< /Type /Catalog /Pages 2 0 R >>");
        obj("<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>");
        obj("<< /Type /Font /Subtype /Type1 /BaseFont /Courier /Encoding /WinAnsiEncoding >>");
        foreach (var page in pages)
        {
            obj("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (offsets.Count + 2) + " 0 R >>");
            var content = new StringBuilder("BT /F1 9 Tf 12 TL 36 756 Td\n");
            foreach (var line in page)
                content.Append('(').Append(line.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)")).Append(") Tj T*\n");
            content.Append("ET");
            obj("<< /Length " + enc.GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
        }
        long xref = ms.Position;
        write("xref\n0 " + (offsets.Count + 1) + "\n0000000000 65535 f \n");
        foreach (var o in offsets) write(o.ToString("D10") + " 00000 n \n");
        write("trailer\n<< /Size " + (offsets.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
        return ms.ToArray();
    }
}
