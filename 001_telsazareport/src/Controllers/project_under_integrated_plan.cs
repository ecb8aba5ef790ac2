/*
 * Builds the integrated-plan project request report from a posted project_under_integrated object.
 * Before rendering, the action sums the four budget columns across all sixteen rows and writes
 * each sum, plus their grand total, back onto the project. It then registers the project as a
 * one-item list under project_under_integrated, prepares project_under_integrated_plan.frx, and
 * exports it to a rewound memory stream returned as a file. Unlike the other report controllers,
 * it adds no text prefixes.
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
using System.Linq;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงานคำขอโครงการภายใต้แผนบูรณาการ ง.5-3", null)]
    public class project_under_integrated_plan : Controller
    {
        private readonly Setting _setting;

        /// <summary>
        /// setting comes from dependency injection and supplies the template folder.
        /// </summary>
        public project_under_integrated_plan(Setting setting)
        {
            _setting = setting;
        }


        /// <summary>
        /// sixteen must be non-null. If it is empty, the loop never runs and the posted
        /// project-level budgets and total_budget_all are left as sent.
        /// </summary>
        [HttpPost]
        [Route("reports/project_under_integrated/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetIntegratedProjectReport([FromRoute] string type, [FromBody] project_under_integrated project)
        {

            //รวมงบต่อหน่วยงาน
            foreach (sixteen_datas sideb in project.sixteen)
            {
                // Each pass sums over the whole sixteen list, not over sideb, so every iteration
                // produces the same totals. The Where keeps rows whose value equals itself, which
                // drops NaN values if the field is floating-point and otherwise keeps every row.
                var getoperating = project.sixteen.Where(p => p.operating_budget == p.operating_budget).Sum(j => j.operating_budget);
                var getinvestment = project.sixteen.Where(p => p.investment_budget == p.investment_budget).Sum(j => j.investment_budget);
                var getother = project.sixteen.Where(p => p.other_budget == p.other_budget).Sum(j => j.other_budget);
                var getsubsidy = project.sixteen.Where(p => p.subsidy_budget == p.subsidy_budget).Sum(j => j.subsidy_budget);
                

                // The summed values replace any project-level budgets that were posted.
                project.operating_budget = getoperating;
                project.investment_budget = getinvestment;
                project.other_budget = getother;
                project.subsidy_budget = getsubsidy;

                // For example, rows with operating 100 and 50, investment 20, other 0 and subsidy
                // 30 give 150, 20, 0 and 30, so total_budget_all is 200.
                project.total_budget_all = (getoperating + getinvestment) + getother + getsubsidy;

            }
            

            var projects = new List<project_under_integrated> { project };

            Report report = new Report();
            // report_path must end with a directory separator, since the file name is appended
            // directly.
            report.Load(_setting.report_path + "project_under_integrated_plan.frx");
            // project_under_integrated must match the data source name inside the template.
            report.RegisterData(projects, "project_under_integrated");
            report.Prepare();

            MemoryStream ms = new MemoryStream();

            // No csv case exists here, so csv falls to the default branch.
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, ms);
                    // Rewound so the returned file starts at the first byte of the export.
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
                // Unknown or differently cased types return an empty 200 response.
                default:
                    return Ok();
            }
        }


    }
}
