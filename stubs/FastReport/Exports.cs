// Stand-in for the FastReport .NET exports: each writes the bands that Report.Prepare printed,
// a band a line (row, paragraph) and a TextObject a field (cell). No layout, fonts or pictures.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using ClosedXML.Excel;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace FastReport.Export
{
    public abstract class ExportBase
    {
        /// <summary>
        /// Exports here receive only the text of the printed bands, through Report.Export.
        /// FastReport's ExportBase also has settings such as PageRange and OpenAfterExport, which
        /// this stub does not have.
        /// </summary>
        protected internal abstract void Write(List<string[]> bands, Stream stream);

        protected static void WriteText(Stream stream, string text)
        {
            var bytes = new UTF8Encoding(false).GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }
    }
}

namespace FastReport.Export.Csv
{
    public class CSVExport : ExportBase
    {
        protected internal override void Write(List<string[]> bands, Stream stream)
        {
            var text = new StringBuilder();
            foreach (var band in bands)
                text.Append(string.Join(",", band.Select(Quote))).Append("\r\n");
            WriteText(stream, text.ToString());
        }

        private static string Quote(string field)
        {
            return field.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? field : "\"" + field.Replace("\"", "\"\"") + "\"";
        }
    }
}

namespace FastReport.Export.Mht
{
    public class MHTExport : ExportBase
    {
        protected internal override void Write(List<string[]> bands, Stream stream)
        {
            const string boundary = "----=_NextPart_FastReport";
            var html = new StringBuilder("<html><head><meta charset=\"utf-8\"></head><body><table border=\"1\">\r\n");
            foreach (var band in bands)
                html.Append("<tr>").Append(string.Concat(band.Select(f => "<td>" + WebUtility.HtmlEncode(f) + "</td>"))).Append("</tr>\r\n");
            html.Append("</table></body></html>\r\n");
            WriteText(stream, "MIME-Version: 1.0\r\n"
                + "Content-Type: multipart/related; type=\"text/html\"; boundary=\"" + boundary + "\"\r\n\r\n"
                + "--" + boundary + "\r\n"
                + "Content-Type: text/html; charset=\"utf-8\"\r\nContent-Transfer-Encoding: 8bit\r\nContent-Location: index.html\r\n\r\n"
                + html + "\r\n--" + boundary + "--\r\n");
        }
    }
}

namespace FastReport.Export.Pdf
{
    // A PDF of text lines in the standard Helvetica font; characters it cannot show are written as '?'.
    public class PDFExport : ExportBase
    {
        /// <summary>
        /// Pages are cut after every 60 printed bands, and an empty report still gives one page.
        /// FastReport's PDF export keeps the pages that Prepare laid out instead.
        /// </summary>
        private const int LinesPerPage = 60;

        protected internal override void Write(List<string[]> bands, Stream stream)
        {
            var lines = bands.Select(b => string.Join("  ", b)).ToList();
            var pages = Enumerable.Range(0, System.Math.Max(1, (lines.Count + LinesPerPage - 1) / LinesPerPage))
                .Select(p => lines.Skip(p * LinesPerPage).Take(LinesPerPage).ToList()).ToList();
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            for (int i = 0; i < pages.Count; i++)
            {
                var content = new StringBuilder("BT /F1 9 Tf 12 TL 40 800 Td\n");
                foreach (var line in pages[i])
                    content.Append('(').Append(Escape(line)).Append(") Tj T*\n");
                content.Append("ET");
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
                objects.Add("<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream");
            }
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (int i = 0; i < objects.Count; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }
            int xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
            foreach (var offset in offsets)
                pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
            pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
            var bytes = Encoding.Latin1.GetBytes(pdf.ToString());
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string Escape(string line)
        {
            var text = new StringBuilder();
            foreach (var c in line)
            {
                if (c == '(' || c == ')' || c == '\\')
                    text.Append('\\');
                text.Append(c >= 32 && c < 127 ? c : '?');
            }
            return text.ToString();
        }
    }
}

namespace FastReport.Export.OoXML
{
    public class Excel2007Export : ExportBase
    {
        protected internal override void Write(List<string[]> bands, Stream stream)
        {
            using var workbook = new XLWorkbook();
            var sheet = workbook.Worksheets.Add("Report");
            for (int row = 0; row < bands.Count; row++)
                for (int column = 0; column < bands[row].Length; column++)
                    sheet.Cell(row + 1, column + 1).Value = bands[row][column];
            workbook.SaveAs(stream);
        }
    }

    public class Word2007Export : ExportBase
    {
        protected internal override void Write(List<string[]> bands, Stream stream)
        {
            using var document = WordprocessingDocument.Create(stream, WordprocessingDocumentType.Document);
            var body = new Body(bands.Select(b => new Paragraph(new Run(new DocumentFormat.OpenXml.Wordprocessing.Text(string.Join("  ", b)) { Space = SpaceProcessingModeValues.Preserve }))));
            document.AddMainDocumentPart().Document = new Document(body);
        }
    }
}

// Namespaces that the controllers import but call nothing from.
namespace FastReport.Data { }
namespace FastReport.Utils { }
namespace FastReport.Export.Image { }
namespace FastReport.Export.Html { }
namespace FastReport.Export.RichText { }
namespace FastReport.Export.Text { }
namespace FastReport.Export.Json { }
namespace FastReport.Export.Odf { }
namespace FastReport.Export.Xml { }
