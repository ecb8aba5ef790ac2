/*
 * Renders one durable-articles form with FastReport and returns it in the format named by the
 * route's type. The posted model is changed first: its line amounts are summed into total_amount,
 * and each quotation's company gets its sequence number as a prefix. The model is then wrapped in
 * a one-element list, registered under the name the template expects, prepared, and exported to a
 * memory stream.
 */
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using FastReport.Export.OoXML;
using FastReport.Export.Mht;
using FastReport.Export.Csv;
using FastReport.Export.Pdf;

using ClosedXML.Excel;
using ClosedXML;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงาน ง.3")]
    public class DurableArticlesThree : Controller
    {
        private readonly Setting _setting;
        public DurableArticlesThree(Setting setting) {

            _setting = setting;
        }
        [HttpPost("reports/durable_articles_three/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetDurableArticlesThreeReport([FromRoute] string type, [FromBody] durable_articles_three durable_articles_threes)
        {
            // Summing an empty data list gives 0, so total_amount is set even when no rows are
            // posted.
            decimal? totalamount = durable_articles_threes.data
              .Where(d => d.amount == d.amount).Sum(o => o.amount);
            durable_articles_threes.total_amount = totalamount;

            var i = 1;
            // Numbering starts at 1 and follows list order, so companies A and B become the fixed
            // prefix followed by "1 A" and "2 B". The posted objects are changed in place.
            foreach (quotations quotation in durable_articles_threes.quotation)
            {
                quotation.company = "ใบเสนอราคาบริษัทที่ " + i++ + " " + quotation.company;
            }
            foreach (investment_budget_analysis invest_detail in durable_articles_threes.invest_detail)
            {
            }
            // RegisterData takes a collection, so the single model is wrapped to give the report
            // exactly one data row.
            List<durable_articles_three> data = new List<durable_articles_three>{ durable_articles_threes };

            var report = new FastReport.Report();
            // The path is a plain concatenation, so report_path must end with a directory
            // separator.
            report.Load(_setting.report_path + "durable_articles_three.frx");
            report.RegisterData(data, "durable_articles_three");
            report.Prepare();
            
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "view":
                case "pdf":
                    FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdfExport, stream);
                    // Export leaves the position at the end of the stream. Without this rewind the
                    // response would be empty, so every case rewinds before handing the stream to
                    // File.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                // Both xls and xlsx produce the Excel 2007 format.
                case "xlsx":
                    Excel2007Export xlsxExport = new Excel2007Export();
                    report.Export(xlsxExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    FastReport.Export.Mht.MHTExport mhtExport = new FastReport.Export.Mht.MHTExport();
                    report.Export(mhtExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    CSVExport csvExport = new CSVExport();
                    report.Export(csvExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                case "doc":
                case "docx":
                    Word2007Export wrdExport = new Word2007Export();
                    report.Export(wrdExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
                // Any other type returns 200 with no body and no file.
                default:
                    return Ok();
            }
        }
    }
}
