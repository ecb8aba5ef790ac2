/*
 * Turns a posted durable_articles_three payload into a FastReport document and returns it in the
 * format named by the route. The action fills total_amount from the item amounts and prefixes each
 * quotation's company with a running number. It then wraps the payload in a one-element list
 * registered as the template's data source, loads and prepares the template, and exports it into a
 * memory stream. A type value that matches no case gets an empty 200 response instead of a file.
 */
using FastReport.Export.Csv;
using FastReport.Export.Image;
using FastReport.Export.Mht;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using FastReport.Export.RichText;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงาน ร.4")]
    public class InvestmentEquipmentReport : Controller
    {
        /// <summary>
        /// Injected settings; only report_path is read, as the folder that holds the .frx template.
        /// </summary>
        private readonly Models.Setting _setting;

        public InvestmentEquipmentReport(Models.Setting setting)
        {
            _setting = setting;
        }

        [HttpPost]
        [Route("reports/investment_equipment_report/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetInvestmentReport([FromRoute] string type, [FromBody] Models.durable_articles_three durable_articles_threes)
        {
            // Adds up every item's amount, so an empty data list gives zero; that value is written
            // to total_amount.
            var totalamount = durable_articles_threes.data.Where(d => d.amount == d.amount).Sum(o => o.amount);
            if (totalamount != null)
            {
                durable_articles_threes.total_amount = totalamount;
            }
            // The counter starts at 1 and is post-incremented, so the first quotation gets 1. For
            // example, a second quotation with company "X" becomes the Thai prefix, then 2, then
            // "X".
            var i = 1;
            foreach (var quotation in durable_articles_threes.quotation)
            {
                quotation.company = "ใบเสนอราคาบริษัทที่ " + i++ + " " + quotation.company; 
            }
            // RegisterData takes a collection, and the name "durable_articles_three" must match
            // the data source that the .frx template binds to.
            List<Models.durable_articles_three> data = new() { durable_articles_threes };
            FastReport.Report report = new FastReport.Report();
            // The path is plain concatenation, so report_path must end with a path separator.
            report.Load(_setting.report_path + "investment_equipment_report.frx");
            report.RegisterData(data, "durable_articles_three");
            report.Prepare();
            MemoryStream stream = new();
            switch (type)
            {
                case "view":
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    // Rewinds the stream after the export; without this, File would read from the
                    // end and send an empty body.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                // Both xls and xlsx produce the same Excel 2007 output.
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new Excel2007Export();
                    report.Export(excel, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");

                // Both doc and docx produce the same Word 2007 output.
                case "doc":
                case "docx":
                    Word2007Export msword = new Word2007Export();
                    report.Export(msword, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-word");
            }

            return Ok();

        }

    }
}
