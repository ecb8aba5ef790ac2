/*
 * Produces the Thailand 4.0 project request report from the same project_request_thai model, with
 * the same in-place prefixing of five and eleventh as the plant genetic conservation report. The
 * formatted object is registered as a one-item list under project_request_thai. The
 * project_request_thailands.frx template is then prepared, and the result is exported to a memory
 * stream returned as a file.
 */
using Microsoft.AspNetCore.Mvc;
using System.IO;
using braberio.Models;
using braberio.Controllers;
using FastReport;
using System.Collections.Generic;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using Swashbuckle.AspNetCore.Annotations;
using FastReport.Export.Mht;
using FastReport.Export.Csv;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงานคำขอโครงการ Thailand 4.0 (ง.5-2.2)", null)]
    public class project_request_thailand : Controller
    {
        private readonly Setting _setting;

        /// <summary>
        /// setting is resolved by dependency injection; report_path locates the template.
        /// </summary>
        public project_request_thailand(Setting setting)
        {
            _setting = setting;
        }


        /// <summary>
        /// type is matched case-sensitively. five, eleventh and every elevenths list must be
        /// non-null, since each is enumerated unchecked.
        /// </summary>
        [HttpPost]
        [Route("reports/project_request_thailand/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRequestProjectReport([FromRoute] string type, [FromBody] project_request_thai project)
        {
            // Adds the same two prefixes as the other reports; a null field becomes just the
            // prefix.
            foreach (eighth_data five in project.five)
            {
                string prefix = "ประเด็นยุทธศาสตร์ที่ ";
                five.strategic_issues = prefix + five.strategic_issues;

                string prefix2 = "กลยุทธ์ที่ ";
                five.measure = prefix2 + five.measure;
            }

            foreach (eleventh_data eleventh_Datas in project.eleventh)
            {
                foreach (eleventh_data_detail data_detail in eleventh_Datas.elevenths)
                {
                    string prefix = "ครั้งที่ ";
                    // For example, the_time "2" becomes the prefix followed by 2.
                    data_detail.the_time = prefix + data_detail.the_time;
                };
            };

            var projects = new List<project_request_thai> { project };

            Report report = new Report();
            // The file name is appended directly to report_path, so the path must end with a
            // separator.
            report.Load(_setting.report_path + "project_request_thailands.frx");
            // The template must refer to its data source as project_request_thai.
            report.RegisterData(projects, "project_request_thai");
            report.Prepare();

            MemoryStream ms = new MemoryStream();

            // There is no csv case, so csv reaches the default branch and returns an empty 200
            // response.
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, ms);
                    // The export leaves the stream at its end; rewinding lets the response send
                    // the content.
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/pdf");

                case "xls":
                case "xlsx":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "multipart/related");

                case "doc":
                case "docx":
                    Word2007Export doc = new Word2007Export();
                    report.Export(doc, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-word");
                default:
                    return Ok();
            }
        }


    }
}
