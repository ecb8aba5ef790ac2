/*
 * Turns a posted list of budget rows into a downloadable report. Each row first receives the grand
 * totals of every column. The list is then bound to the budget_report.frx template, prepared, and
 * exported in the format named by the route.
 */
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using System.IO;
using FastReport.Export.Pdf;
using FastReport;
using FastReport.Data;
using braberio.Models;
using FastReport.Export.Mht;
using FastReport.Export.Image;
using FastReport.Export.OoXML;
using FastReport.Export.Html;
using FastReport.Export.RichText;
using FastReport.Export.Csv;
using Swashbuckle.AspNetCore.Annotations;
using System.Collections.Generic;

namespace braberio.Controllers {
    [SwaggerTag ("สำหรับรายงาน_budget")]
    public class Budget : Controller {
        /// <summary>
        /// Supplied by dependency injection; only report_path is used, joined to the template name
        /// by plain concatenation, so it must end with a directory separator.
        /// </summary>
        private readonly Setting _setting;
        public Budget (Setting setting) {
            _setting = setting;
        }
        [HttpPost]
        [Route ("reports/budget_report/{type}")]
        [ApiExplorerSettings (GroupName = "reports")]
        public IActionResult GetBudgetReport (
            [FromRoute] string type,
            [FromBody] List<budget_report> budget_reports
        ) {
            // Every row gets the totals of the whole list, so the template can print them from any
            // row; rows with salaya "100" and "250" both get sum1 = 350. int.Parse throws on null
            // or non-numeric text, and an int Sum past int.MaxValue throws OverflowException.
            foreach (var item in budget_reports) {
                item.sum1 = budget_reports.Sum (g => int.Parse (g.salaya));
                item.sum2 = budget_reports.Sum (g => int.Parse (g.bophitphimuk));
                item.sum3 = budget_reports.Sum (g => int.Parse (g.pohchang));
                item.sum4 = budget_reports.Sum (g => int.Parse (g.klai_kangwon));
                item.sum5 = budget_reports.Sum (g => int.Parse (g.total));
            }
            var report = new Report ();
            report.Load (_setting.report_path + "budget_report.frx");
            // "budget_report" is the data source name the template binds to; Prepare must run
            // before any Export.
            report.RegisterData (budget_reports, "budget_report");
            report.Prepare ();

            MemoryStream stream = new MemoryStream ();
            switch (type) {
                case "pdf":
                    var pdfExport = new FastReport.Export.Pdf.PDFExport ();
                    report.Export (pdfExport, stream);
                    // Export leaves the position at the end; rewinding lets File send the whole
                    // content, and the returned result disposes the stream after writing.
                    stream.Seek (0, SeekOrigin.Begin);
                    return File (stream, "application/pdf");
                case "xls":
                    var excelExport = new FastReport.Export.OoXML.Excel2007Export ();
                    report.Export (excelExport, stream);
                    stream.Seek (0, SeekOrigin.Begin);
                    return File (stream, "application/vnd.ms-excel");
                case "mht":
                    var mhtExport = new FastReport.Export.Mht.MHTExport ();
                    report.Export (mhtExport, stream);
                    stream.Seek (0, SeekOrigin.Begin);
                    return File (stream, "multipart/related");
                case "csv":
                    var csvExport = new FastReport.Export.Csv.CSVExport ();
                    report.Export (csvExport, stream);
                    stream.Seek (0, SeekOrigin.Begin);
                    return File (stream, "text/csv");
            }
            // Any other type value returns 200 with an empty body.
            return Ok();
        }
    }

}
