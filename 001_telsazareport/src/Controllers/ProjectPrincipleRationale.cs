/*
 * Turns a posted project_principle_rationale object into a FastReport document in the format named
 * by the route. Both actions follow the same path. They rewrite fields of the bound object in
 * place, adding Thai label prefixes and summary sentences, then wrap it in a one-item list and
 * register it under the data source name project_principle_rationale. They then prepare the report
 * from a .frx template under the configured report path and export it into a memory stream that is
 * returned as a file. The two actions differ only in the template file they load.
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
    [SwaggerTag("สำหรับรายงาน ง.5", null)]
    public class ProjectPrincipleRationale : Controller
    {
        /// <summary>
        /// Supplied through the constructor; only report_path is read, as the folder prefix for the
        /// .frx templates.
        /// </summary>
        private readonly Setting _setting;

        /// <summary>
        /// ASP.NET Core resolves setting from the dependency injection container, so Setting must
        /// be registered there or the controller cannot be created.
        /// </summary>
        public ProjectPrincipleRationale(Setting setting)
        {
            _setting = setting;
        }


        /// <summary>
        /// type is matched case-sensitively, so "PDF" falls to the default branch. The body must
        /// carry non-null activity, eighth, fourteenth and eighteenth lists (and a non-null
        /// eighteenths list in each eighteenth entry), since each is enumerated without a null
        /// check and a null list throws NullReferenceException.
        /// </summary>
        [HttpPost]
        [Route("reports/project_principle_rationale/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetProjectReport([FromRoute] string type, [FromBody] project_principle_rationale project)
        {


            // The count covers every activity, including ones whose activity field is null.
            var activity_count = project.activity.Count;
            // Each pass overwrites together_with, so only the last activity decides the result.
            // With three activities and a non-null last one, the sentence carries 3; if the last
            // one's activity is null, together_with ends null even when earlier ones were set. An
            // empty list leaves together_with as posted.
            foreach (activity_data activity in project.activity)
            {
                if (activity.activity != null)
                {
                    string activity_together = "ประกอบด้วยกิจกรรมหรือโครงการย่อย " + activity_count + " โครงการดังนี้คือ";
                    project.together_with = activity_together;
                }
                else
                {
                    project.together_with = null;
                }
            }

            //formatEight
            foreach (eighth_data eighth in project.eighth)
            {
                string prefix = "ประเด็นยุทธศาสตร์ที่ ";
                // Prefixes are added without a null check. Concatenating a null value yields the
                // prefix alone, so strategic_issues "2" becomes the prefix followed by 2, and null
                // becomes the bare prefix.
                eighth.strategic_issues = prefix + eighth.strategic_issues;

                string prefix2 = "กลยุทธ์ที่ ";
                eighth.measure = prefix2 + eighth.measure;

            }

            //formatFourteen
            foreach (fourteenth_data fourteenth in project.fourteenth)
            {
                string prefix = "องค์ประกอบที่ ";
                fourteenth.component = prefix + fourteenth.component;

                string prefix2 = "ตัวบ่งชี้ที่ ";
                fourteenth.indicator = prefix2 + fourteenth.indicator;
            }

            //formatEighteen
            foreach (eighteenth_data eighteenth in project.eighteenth)
            {

                // Each detail row is rewritten independently, in place.
                foreach (eighteenth_data_detail data_detail in eighteenth.eighteenths)
                {

                    string prefix = "ครั้งที่ ";
                    data_detail.the_time = prefix + data_detail.the_time;

                    string prefix2 = " จำนวน ";
                    // The value is wrapped between a prefix with a leading space and a trailing
                    // unit word, so count_day "3" becomes " จำนวน 3 วัน".
                    data_detail.count_day = prefix2 + data_detail.count_day + " วัน";


                    // text3 depends only on project.count_day, so it gets the same value on every
                    // pass. It is set at all only when at least one detail row exists across the
                    // eighteenth entries; otherwise text3 keeps the posted value.
                    if (project.count_day != null)
                    {
                        project.text3 = "จำนวน " + project.count_day + " วัน";
                    }
                };

            }

            // text1 and text2 are filled only when their totals are non-null; otherwise the posted
            // text is kept. The literal has two spaces before the total.
            if (project.total_target != null)
            {
                project.text1 = "ผลรวมกลุ่มเป้าหมาย  " + project.total_target;
            }

            if (project.total_board != null)
            {
                project.text2 = "ผลรวมคณะกรรมการ  " + project.total_board;
            }


            // RegisterData takes a collection, so the single project is wrapped in a one-item list
            // and the template reads one row from it.
            var projects = new List<project_principle_rationale> { project };

            Report report = new Report();
            // report_path is joined by plain concatenation, so it must end with a directory
            // separator.
            report.Load(_setting.report_path + "project_principle_rationale.frx");
            // This data source name must match the name the template uses in its bands and
            // expressions.
            report.RegisterData(projects, "project_principle_rationale");
            // Prepare must run before Export, which writes out the prepared pages.
            report.Prepare();

            // The stream is not disposed here; the FileStreamResult returned by File takes it and
            // disposes it after writing the response.
            MemoryStream ms = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, ms);
                    // The export leaves the position at the end of the stream, so it is rewound;
                    // without this the response body would be empty.
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/pdf");

                case "xls":
                // xls and xlsx both produce the Excel 2007 format, sent with the
                // application/vnd.ms-excel content type.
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

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "text/csv");

                case "doc":
                case "docx":
                    Word2007Export doc = new Word2007Export();
                    report.Export(doc, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-word");
                // Any other type value, including unknown or differently cased ones, returns an
                // empty 200 response after the report has already been prepared.
                default:
                    return Ok();
            }
        }



        /// <summary>
        /// Uses the same steps and field rewriting as GetProjectReport; only the template file
        /// differs. The data source name stays project_principle_rationale, so both templates must
        /// use that name.
        /// </summary>
        [HttpPost]
        [Route("reports/project_principle_rationale_no_activity/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetProjectPrincipleRationaleNoActivityReport([FromRoute] string type, [FromBody] project_principle_rationale project)
        {


            // A null activity list throws here, as in GetProjectReport.
            var activity_count = project.activity.Count;
            foreach (activity_data activity in project.activity)
            {
                if (activity.activity != null)
                {
                    string activity_together = "ประกอบด้วยกิจกรรมหรือโครงการย่อย " + activity_count + " โครงการดังนี้คือ";
                    project.together_with = activity_together;
                }
                else
                {
                    project.together_with = null;
                }
            }

            //formatEight
            foreach (eighth_data eighth in project.eighth)
            {
                string prefix = "ประเด็นยุทธศาสตร์ที่ ";
                eighth.strategic_issues = prefix + eighth.strategic_issues;

                string prefix2 = "กลยุทธ์ที่ ";
                eighth.measure = prefix2 + eighth.measure;

            }

            //formatFourteen
            foreach (fourteenth_data fourteenth in project.fourteenth)
            {
                string prefix = "องค์ประกอบที่ ";
                fourteenth.component = prefix + fourteenth.component;

                string prefix2 = "ตัวบ่งชี้ที่ ";
                fourteenth.indicator = prefix2 + fourteenth.indicator;
            }

            //formatEighteen
            foreach (eighteenth_data eighteenth in project.eighteenth)
            {

                foreach (eighteenth_data_detail data_detail in eighteenth.eighteenths)
                {

                    string prefix = "ครั้งที่ ";
                    data_detail.the_time = prefix + data_detail.the_time;

                    string prefix2 = " จำนวน ";
                    data_detail.count_day = prefix2 + data_detail.count_day + " วัน";


                    // As above, text3 is set only when some detail row exists.
                    if (project.count_day != null)
                    {
                        project.text3 = "จำนวน " + project.count_day + " วัน";
                    }
                };

            }

            if (project.total_target != null)
            {
                project.text1 = "ผลรวมกลุ่มเป้าหมาย  " + project.total_target;
            }

            if (project.total_board != null)
            {
                project.text2 = "ผลรวมคณะกรรมการ  " + project.total_board;
            }


            var projects = new List<project_principle_rationale> { project };

            Report report = new Report();
            // Loads the no-activity template from the same report folder.
            report.Load(_setting.report_path + "project_principle_rationale_no_activity.frx");
            report.RegisterData(projects, "project_principle_rationale");
            report.Prepare();

            MemoryStream ms = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, ms);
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

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "text/csv");

                case "doc":
                case "docx":
                    Word2007Export doc = new Word2007Export();
                    report.Export(doc, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-word");
                // Unrecognised formats give an empty 200 response.
                default:
                    return Ok();
            }
        }

    }



}
