/*
 * Turns a JSON array of rows posted by a client into a rendered FastReport graph report and sends
 * it back as a file. Every action runs the same steps in the same order: load an .frx template
 * from the configured report folder, register the posted list under the data source name that
 * template reads, prepare the pages, export them into a memory stream with the exporter picked by
 * the route's type segment, rewind the stream and return it. The only shared state is the injected
 * settings object holding the template folder. Each request builds its own Report and stream.
 */
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Hosting;
using System;
using System.ComponentModel.DataAnnotations;
using System.Net.Http;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;   
using System.IO;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.Html;
using FastReport.Export.Csv;
using FastReport.Export.OoXML;

using System.Text.Json;
using System.Text.Encodings.Web;
using ClosedXML.Excel;
using FastReport.Data;
using FastReport.Export.Mht;
using braberio.Models.Graph;
using Swashbuckle.AspNetCore.Annotations;


namespace braberio.Controllers
{
    /// <summary>
    /// Together with ApiExplorerSettings on each action, this tag groups the actions in the Swagger
    /// UI, and the group name "graph" places them in that Swagger document.
    /// </summary>
    [SwaggerTag("สำหรับรายงานแบบกราฟ งานพัฒนา")]
    public class Graph : Controller
    {
        /// <summary>
        /// Only report_path is read from the settings, as the folder prefix for every template file
        /// the actions load.
        /// </summary>
        private readonly Models.Setting _setting;
      
        /// <summary>
        /// ASP.NET Core resolves the Setting instance from the service container each time it
        /// creates this controller for a request.
        /// </summary>
        public Graph(Models.Setting  setting)
        {
            this._setting = setting;
        }

        /// <summary>
        /// The type segment chooses the export format. For example, a client posts a JSON array to
        /// graph/passer_join_project_graph/pdf to get a PDF of these rows.
        /// </summary>
        [HttpPost("graph/passer_join_project_graph/{type}")]
        [ApiExplorerSettings(GroupName = "graph")]
        public IActionResult GetPasserJoinProjectGraphReport([FromRoute] String type, [FromBody] List<passer_join_project_graph> reports)
        {

            // Creating a new Report on every call keeps concurrent requests from sharing template
            // or data state.
            Report report = new Report();
            // The path is plain string concatenation, so report_path must end in a directory
            // separator. "/reports/" gives "/reports/passer_join_project_graph_year.frx", but
            // "/reports" gives "/reportspasser_join_project_graph_year.frx". The file name carries
            // a _year suffix that the route does not.
            report.Load(_setting.report_path +"passer_join_project_graph_year.frx");
            // This name must match the data source name declared inside the .frx template.
            // Otherwise the template's bands and chart bind to no rows.
            report.RegisterData(reports, "passer_join_project_graph");
            // Prepare builds the pages from the template and the registered list, and export can
            // only write pages that exist. It runs before the type is checked, so an unknown type
            // still costs a full build. An empty list still prepares; what appears for zero rows
            // is up to the template.
            report.Prepare();
            // One stream serves whichever branch is taken. The default branch leaves it empty and
            // unused.
            MemoryStream stream = new MemoryStream();
            // Matching is exact and case-sensitive: "pdf" exports, but "PDF" or "xlsx" falls
            // through to the default branch.
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    // Export leaves the stream position at the end of the written bytes. Without
                    // rewinding to zero, File would read from the end and send an empty body.
                    stream.Seek(0, SeekOrigin.Begin);
                    // The stream is handed to the file result, which ASP.NET Core writes to the
                    // response after the action returns, so it must not be closed here.
                    return File(stream, "application/pdf");
                case "xls":
                    // The route value "xls" selects FastReport's Excel 2007 exporter.
                    Excel2007Export excel = new Excel2007Export();
                    report.Export(excel, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    // The MHT exporter packs the rendered pages into one MIME web archive, which
                    // is why the response uses the multipart/related content type.
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                default:
                    // An unrecognised type returns 200 with an empty body, not an error. A caller
                    // cannot tell a misspelled format from success by the status code alone.
                    return Ok();
            }

        }
        /// <summary>
        /// Uses the same pipeline as the passer report; only the template file and data source name
        /// change. For example, POSTing rows to graph/train_graph/csv returns train_graph.frx
        /// rendered as text/csv.
        /// </summary>
        [HttpPost("graph/train_graph/{type}")]
        [ApiExplorerSettings(GroupName = "graph")]
        public IActionResult GetTrainGraphReport([FromRoute] String type, [FromBody] List<train_graph> graph)
        {

            Report report = new Report();
            // The template file name equals the route name plus .frx, so the file on disk must be
            // named exactly train_graph.frx in the report folder.
            report.Load(_setting.report_path +"train_graph.frx");
            // The route, template and data source all use train_graph, so the template must
            // declare a data source with that exact name.
            report.RegisterData(graph, "train_graph");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            // As in every action, the export format is chosen only after the whole report has been
            // prepared.
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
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
                default:
                    return Ok();
            }

        }
        /// <summary>
        /// The route name and the template name differ in word order:
        /// graph/person_study_leave_scholarships_graph loads
        /// study_leave_scholarships_person_graph.frx.
        /// </summary>
        [HttpPost("graph/person_study_leave_scholarships_graph/{type}")]
        [ApiExplorerSettings(GroupName = "graph")]
        public IActionResult GetPersonStudyLeaveScholarshipsGraphReport([FromRoute] String type, [FromBody] List<person_study_leave_scholarships_graph> graph)
        {

            Report report = new Report();
            // Renaming this template file, or the route, does not rename the other, because the
            // two strings are independent.
            report.Load(_setting.report_path +"study_leave_scholarships_person_graph.frx");
            // The registered name follows the route, not the file name. The template must
            // therefore read a source called person_study_leave_scholarships_graph.
            report.RegisterData(graph, "person_study_leave_scholarships_graph");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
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
                default:
                    return Ok();
            }

        }
        /// <summary>
        /// The route, template file and data source name are all
        /// student_graduation_notification_graph, so changing one name means changing all three
        /// together.
        /// </summary>
        [HttpPost("graph/student_graduation_notification_graph/{type}")]
        [ApiExplorerSettings(GroupName = "graph")]
        public IActionResult GetStudentGraduationNotificationGraphReport([FromRoute] String type, [FromBody] List<student_graduation_notification_graph> graph)
        {

            Report report = new Report();
            report.Load(_setting.report_path +"student_graduation_notification_graph.frx");
            // If the template declares a different source name, FastReport has no rows to bind and
            // the chart renders empty.
            report.RegisterData(graph, "student_graduation_notification_graph");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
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
                default:
                    return Ok();
            }

        }
        /// <summary>
        /// Same load, register, prepare, export, rewind and return order as the other actions,
        /// using the student_not_graduate_graph template and data source.
        /// </summary>
        [HttpPost("graph/student_not_graduate_graph/{type}")]
        [ApiExplorerSettings(GroupName = "graph")]
        public IActionResult GetStudentNotGraduateGraphReport([FromRoute] String type, [FromBody] List<student_not_graduate_graph> graph)
        {

            Report report = new Report();
            // Loading fails if report_path plus this name does not point at an existing file, so
            // the template must be deployed alongside its siblings.
            report.Load(_setting.report_path +"student_not_graduate_graph.frx");
            report.RegisterData(graph, "student_not_graduate_graph");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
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
                default:
                    return Ok();
            }

        }
        /// <summary>
        /// The body items are of type study_results, while the route and template carry a _graph
        /// suffix.
        /// </summary>
        [HttpPost("graph/study_results_graph/{type}")]
        [ApiExplorerSettings(GroupName = "graph")]
        public IActionResult GetStudyResultsGraphReport([FromRoute] String type, [FromBody] List<study_results> graph)
        {

            Report report = new Report();
            // This template lives at report_path plus study_results_graph.frx, for example
            // "/reports/study_results_graph.frx" when report_path is "/reports/".
            report.Load(_setting.report_path +"study_results_graph.frx");
            // The registered name is study_results, without the _graph suffix used by the route
            // and the file. The template must declare that shorter name, so renaming the source
            // here requires editing the template too.
            report.RegisterData(graph, "study_results");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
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
                default:
                    return Ok();
            }

        }
        /// <summary>
        /// The route has no _graph suffix, but the template it loads does:
        /// person_request_extend_graph.frx.
        /// </summary>
        [HttpPost("graph/person_request_extend/{type}")]
        [ApiExplorerSettings(GroupName = "graph")]
        public IActionResult GetPersonRequestExtendReport([FromRoute] String type, [FromBody] List<person_request_extend> graph)
        {

            Report report = new Report();
            report.Load(_setting.report_path +"person_request_extend_graph.frx");
            // The data source is registered as person_request_extend, matching the route and the
            // body type rather than the template file name.
            report.RegisterData(graph, "person_request_extend");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            // The stream is returned to the caller undisposed in each export branch, and the
            // result writes it out once the action completes.
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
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
                default:
                    return Ok();
            }

        }
        /// <summary>
        /// POSTing a person_return_perform_duties array to graph/person_return_perform_duties/pdf
        /// renders person_return_perform_duties_graph.frx as a PDF.
        /// </summary>
        [HttpPost("graph/person_return_perform_duties/{type}")]
        [ApiExplorerSettings(GroupName = "graph")]
        public IActionResult GetPersonReturnPerformDutiesReport([FromRoute] String type, [FromBody] List<person_return_perform_duties> graph)
        {

            Report report = new Report();
            report.Load(_setting.report_path +"person_return_perform_duties_graph.frx");
            // As with the request-extend report, the registered name drops the _graph suffix that
            // the template file carries.
            report.RegisterData(graph, "person_return_perform_duties");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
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
                default:
                    return Ok();
            }

        }
        /// <summary>
        /// The route, template file and data source all share the name
        /// academic_position_leave_graph.
        /// </summary>
        [HttpPost("graph/academic_position_leave_graph/{type}")]
        [ApiExplorerSettings(GroupName = "graph")]
        public IActionResult GetAcademicPositionLeaveGraphReport([FromRoute] String type, [FromBody] List<academic_position_leave_graph> graph)
        {

            Report report = new Report();
            report.Load(_setting.report_path +"academic_position_leave_graph.frx");
            // The summary action that follows registers a different name, so the two templates
            // cannot be swapped without editing their data source names.
            report.RegisterData(graph, "academic_position_leave_graph");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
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
                default:
                    return Ok();
            }

        }
        /// <summary>
        /// Uses the same name on the route, template and data source as the non-summary action,
        /// with a summary_ prefix on each.
        /// </summary>
        [HttpPost("graph/summary_academic_position_leave_graph/{type}")]
        [ApiExplorerSettings(GroupName = "graph")]
        public IActionResult GetSummaryAcademicPositionLeaveGraphReport([FromRoute] String type, [FromBody] List<summary_academic_position_leave_graph> graph)
        {

            Report report = new Report();
            report.Load(_setting.report_path +"summary_academic_position_leave_graph.frx");
            // The summary template must declare summary_academic_position_leave_graph as its data
            // source. Rows registered under any other name would not reach it.
            report.RegisterData(graph, "summary_academic_position_leave_graph");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            // The route values "pdf", "xls", "mht" and "csv" are the only ones that produce a
            // file. Any other value reaches the default branch below and returns an empty 200.
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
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
                default:
                    return Ok();
            }

        }







    }
}
