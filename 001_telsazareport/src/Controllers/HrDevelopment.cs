/*
 * Exposes POST endpoints that turn a JSON request body into a downloadable report file. Each
 * action follows the same steps: load a FastReport .frx template from the folder in the injected
 * settings, register the body under a data-source name, call Prepare, export to an in-memory
 * stream in the format named by the {type} route segment, then rewind the stream and return it as
 * a file. Some actions accept a list of rows. Others accept one object and wrap it in a
 * one-element list. The only state the actions share is the injected Setting, which they read but
 * never change.
 */
using System.Collections.Generic;
using System.IO;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.OoXML;
using FastReport.Export.Html;
using FastReport.Export.Mht;
using FastReport.Export.Xml;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using braberio.Models.HrDevelopment;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    /// <summary>
    /// The tag groups every action of this controller under one heading in the Swagger UI.
    /// </summary>
    [SwaggerTag("สำหรับรายงาน งานพัฒนา")]
    public class HrDevelopment : Controller
    {
        /// <summary>
        /// Only report_path is read from this object. It is used as a plain string prefix for the
        /// template file names.
        /// </summary>
        private readonly Setting _setting;

        /// <summary>
        /// ASP.NET Core resolves Setting from the dependency-injection container when it creates
        /// the controller for a request, so Setting must be registered there or construction fails.
        /// </summary>
        public HrDevelopment(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// The format is the last path segment. For example, POST reports/passer_join_project/pdf
        /// with a JSON array body asks for a PDF built from those rows.
        /// </summary>
        [HttpPost]
        [Route("reports/passer_join_project/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPasserJoinProjectReport([FromRoute] string type,
                                           [FromBody] List<passer_join_project> _hr)
        {
            //Load report
            Report report = new FastReport.Report();
            // The path is built by plain concatenation, so report_path must end with a separator.
            // "/reports/" gives "/reports/passer_join_project.frx", but "/reports" would give
            // "/reportspasser_join_project.frx". A missing file makes Load throw before any stream
            // is created.
            report.Load(_setting.report_path + "passer_join_project.frx");

            // register your data
            report.RegisterData(_hr, "passer_join_project");
            // Prepare must run after RegisterData and before any Export. It builds the report
            // pages from the registered rows, and the exporters then write those prepared pages.
            // An empty list still prepares, with no data rows.
            report.Prepare();
            // The whole exported file is held in this growable buffer before it is sent, so memory
            // use grows with report size.
            MemoryStream ms = new MemoryStream();

            // Matching is exact and case-sensitive. "pdf" selects the PDF branch, while "PDF" or
            // "docx" falls through to the default branch.
            switch (type)
            {
                case "pdf":
                    //export to pdf
                    PDFExport pdfexport = new PDFExport();
                    // The exporter writes the prepared pages into the stream and leaves its
                    // position at the end of the written bytes.
                    report.Export(pdfexport, ms);
                    // The rewind is needed because the file result reads from the current
                    // position. Left at the end, the client would receive a body with no bytes.
                    ms.Seek(0, SeekOrigin.Begin);
                    // The stream goes to a FileStreamResult, which copies it to the response body
                    // and disposes it afterwards. That is why the stream is not wrapped in a using
                    // block here.
                    return File(ms, "application/pdf");

                // Both route values share one branch, so a request for "xls" receives the same
                // Excel 2007 workbook as "xlsx".
                case "xls":
                case "xlsx":
                    //export to Excel 2007
                    Excel2007Export excel2007 = new Excel2007Export();
                    report.Export(excel2007, ms);
                    ms.Seek(0, SeekOrigin.Begin);

                    // The declared content type is the same for both values, whatever the client
                    // asked for.
                    return File(ms, "application/vnd.ms-excel");

                // MHT packs the report as a single-file web archive, so the response is declared
                // as a multipart/related document.
                case "mht":
                    //export to Mht
                    MHTExport mht = new MHTExport();
                    report.Export(mht, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "multipart/related");

                case "csv":
                    // The CSV exporter is named by its full namespace because no using directive
                    // imports FastReport.Export.Csv.
                    var csv = new FastReport.Export.Csv.CSVExport();
                    report.Export(csv , ms);
                    ms.Seek(0, SeekOrigin.Begin);

                    return File(ms, "text/csv");


                default:
                    // Any other format yields HTTP 200 with an empty body and no file. The
                    // template has already been loaded and prepared by this point.
                    return Ok();
            }
        }

        /// <summary>
        /// Same flow as the project report, but rows are bound under the agency data-source name
        /// and loaded from the agency template.
        /// </summary>
        [HttpPost]
        [Route("reports/passer_join_project_agency/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPasserJoinProjectAgencyReport([FromRoute] string type,
                                           [FromBody] List<passer_join_project_agency> _hr)
        {
            //Load report
            Report report = new FastReport.Report();
            // The .frx template must declare a data source named "passer_join_project_agency" for
            // the rows registered below to reach its bands.
            report.Load(_setting.report_path + "passer_join_project_agency.frx");

            // register your data
            report.RegisterData(_hr, "passer_join_project_agency");
            report.Prepare();
                  // Every branch below returns, so each request ends in exactly one response: one
                  // of the four file types or the empty 200.
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          // Content types follow the same table in every action: pdf, Excel,
                          // multipart/related for MHT and text/csv.
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");


                      default:
                          // The empty-200 default applies to this report just as to the first one.
                          return Ok();
                  }
        }

        /// <summary>
        /// Takes the same row type as the agency report, but renders it through a different
        /// template.
        /// </summary>
        [HttpPost]
        [Route("reports/passer_join_project_person/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPasserJoinProjectPersonReport([FromRoute] string type,
            [FromBody] List<passer_join_project_agency> _hr)
        {
            //Load report
            Report report = new FastReport.Report();
            // The person template is fed rows registered under the name
            // "passer_join_project_agency", so the data source inside
            // passer_join_project_person.frx must use that name, not a "person" one.
            report.Load(_setting.report_path + "passer_join_project_person.frx");

            // register your data
            report.RegisterData(_hr, "passer_join_project_agency");
            // Prepare binds the template to the rows registered under that agency name just above.
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");


                      default:
                          return Ok();
                  }
        }

        /// <summary>
        /// The route says person_academic_supportlines, while both the template file and the
        /// data-source name use person_academic_and_supportlines. Keep them in step when renaming.
        /// </summary>
        [HttpPost]
        [Route("reports/person_academic_supportlines/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonAcademicSupportlinesReport([FromRoute] string type,
            [FromBody] List<person_academic_and_supportlines> _hr)
        {
            //Load report
            Report report = new FastReport.Report();
            // Renaming either the template file or the name passed to RegisterData below requires
            // the matching change in the .frx file.
            report.Load(_setting.report_path + "person_academic_and_supportlines.frx");

            // register your data
            report.RegisterData(_hr, "person_academic_and_supportlines");
            // Each element of the posted list becomes one data row for the template's bands.
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");


                      default:
                          return Ok();
                  }
        }

        /// <summary>
        /// Rows arrive as person_study_leave_scholarships and are registered under that name, but
        /// the template file is named study_leave_scholarships_person.frx.
        /// </summary>
        [HttpPost]
        [Route("reports/person_study_leave_scholarships/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonStudyLeaveScholarshipsReport([FromRoute] string type,
           [FromBody] List<person_study_leave_scholarships> _hr)
        {
            //Load report
            Report report = new FastReport.Report();

            // The file name here does not follow the data-source name, so a search for the
            // data-source name will not find this template.
            report.Load(_setting.report_path + "study_leave_scholarships_person.frx");

            // register your data
            report.RegisterData(_hr, "person_study_leave_scholarships");
            // Preparation uses only the rows posted in this request. Nothing is cached between
            // calls, and each request loads its own Report instance.
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");


                      default:
                          return Ok();
                  }

        }

        /// <summary>
        /// From here on, several actions take a single JSON object rather than an array and build
        /// their own one-item data source.
        /// </summary>
        [HttpPost]
        [Route("reports/study_leave_scholarships_year/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStudyLeaveScholarshipsYearReport([FromRoute] string type, [FromBody] study_leave_scholarships_year _hr)
        {
            //Load report
            List<study_leave_scholarships_year>  dataSource = new List<study_leave_scholarships_year>() { _hr };
            // The posted object has already been wrapped in a one-element list just above, because
            // RegisterData is given a collection. The template therefore sees exactly one row,
            // whose fields supply the report's values.
            Report report = new FastReport.Report();

            // Template file name, data-source name and route segment all match for this report.
            report.Load(_setting.report_path + "study_leave_scholarships_year.frx");

            // register your data
            report.RegisterData(dataSource, "study_leave_scholarships_year");
            // With one registered row, bands bound to this data source print once.
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          // Unknown formats return the same empty 200 as in the list-based
                          // actions.
                          return Ok();

                  }

        }

        /// <summary>
        /// Single-object report: the posted return_perform_duties_year is wrapped as the only row
        /// of its data source.
        /// </summary>
        [HttpPost]
        [Route("reports/return_perform_duties_year/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetReturnPerformDutiesYearReport([FromRoute] string type, [FromBody] return_perform_duties_year _hr)
        {
            //Load report
            List<return_perform_duties_year>  dataSource = new List<return_perform_duties_year>() { _hr };
            // A new Report is created per request, so concurrent requests never share a loaded
            // template or its registered data.
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "return_perform_duties_year.frx");

            // register your data
            report.RegisterData(dataSource, "return_perform_duties_year");
            // Prepare runs against the one-item list, so the template renders from that single
            // object's fields.
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          return Ok();

                  }

        }

        /// <summary>
        /// Single-object report for study_leave_expand_study_period. It has the same route,
        /// template and data-source naming pattern as the other single-object actions.
        /// </summary>
        [HttpPost]
        [Route("reports/study_leave_expand_study_period/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStudyLeaveExpandStudyPeriodReport([FromRoute] string type, [FromBody] study_leave_expand_study_period _hr)
        {
            //Load report
            List<study_leave_expand_study_period>  dataSource = new List<study_leave_expand_study_period>() { _hr };
            // The one-element list built above is the only data this template receives.
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "study_leave_expand_study_period.frx");

            // register your data
            report.RegisterData(dataSource, "study_leave_expand_study_period");
            // Only the format branch differs after this point. Preparation is done once and reused
            // by whichever exporter is chosen.
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          return Ok();

                  }

        }

        /// <summary>
        /// Single-object report whose route, template and data source are all named study_report.
        /// </summary>
        [HttpPost]
        [Route("reports/study_report/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStudyReport([FromRoute] string type, [FromBody] study_report _hr)
        {
            //Load report
            List<study_report>  dataSource = new List<study_report>() { _hr };
            // Because the body is wrapped in a list, a template that iterates its data band still
            // works and prints one pass.
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "study_report.frx");

            // register your data
            report.RegisterData(dataSource, "study_report");
            // If the template expects fields that study_report lacks, the failure surfaces here or
            // at export rather than during model binding.
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          return Ok();

                  }

        }

        /// <summary>
        /// Single-object summary report. The posted summary_graduation_notification becomes the
        /// single row.
        /// </summary>
        [HttpPost]
        [Route("reports/summary_graduation_notification/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSummaryGraduationNotificationReport([FromRoute] string type, [FromBody] summary_graduation_notification _hr)
        {
            //Load report
            List<summary_graduation_notification>  dataSource = new List<summary_graduation_notification>() { _hr };
            // The template loaded next must name its data source "summary_graduation_notification"
            // to match the registration below.
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "summary_graduation_notification.frx");

            // register your data
            report.RegisterData(dataSource, "summary_graduation_notification");
            // After Prepare, the same pages can be written by any of the four exporters.
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          return Ok();

                  }

        }

        /// <summary>
        /// Single-object summary for summary_not_graduation, following the same load, register,
        /// prepare and export order.
        /// </summary>
        [HttpPost]
        [Route("reports/summary_not_graduation/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSummaryNotGraduationReport([FromRoute] string type, [FromBody] summary_not_graduation _hr)
        {
            //Load report
            List<summary_not_graduation>  dataSource = new List<summary_not_graduation>() { _hr };
            // Load must come before RegisterData. Registering on an empty Report would leave the
            // data unattached to the template loaded afterwards.
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "summary_not_graduation.frx");

            // register your data
            report.RegisterData(dataSource, "summary_not_graduation");
            // Prepare fills the pages from the one wrapped row before the export branch runs.
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          return Ok();

                  }

        }

        /// <summary>
        /// List-based report: the posted array of progress_report is registered directly as many
        /// rows, without wrapping.
        /// </summary>
        [HttpPost]
        [Route("reports/progress_report/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetProgressReport([FromRoute] string type,
                                           [FromBody] List<progress_report> _hr)
        {
            //Load report
            Report report = new FastReport.Report();
            // The template is progress_report.frx, and its data source must be named
            // "progress_report".
            report.Load(_setting.report_path + "progress_report.frx");

            // register your data
            report.RegisterData(_hr, "progress_report");
            // One data row is produced per array element. An empty array still prepares, with no
            // data rows.
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");


                      default:
                          return Ok();
                  }
        }

        /// <summary>
        /// Single-object report: one academic_position_leave object becomes a one-row data source.
        /// </summary>
        [HttpPost]
        [Route("reports/academic_position_leave/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetAcademicPositionLeaveReport([FromRoute] string type, [FromBody] academic_position_leave _hr)
        {
            //Load report
            List<academic_position_leave>  dataSource = new List<academic_position_leave>() { _hr };
            // From here each request repeats the full pipeline, so the template file is read from
            // disk on every call.
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "academic_position_leave.frx");

            // register your data
            report.RegisterData(dataSource, "academic_position_leave");
            // Prepare uses the single wrapped academic_position_leave row.
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");


                      default:
                          return Ok();
                  }

        }

        /// <summary>
        /// Single-object report for company_database, built from one posted object.
        /// </summary>
        [HttpPost]
        [Route("reports/company_database/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetCompanyDatabaseReport([FromRoute] string type, [FromBody] company_database _hr)
        {
            //Load report
            List<company_database>  dataSource = new List<company_database>() { _hr };
            // The Report object is never reused after the response is produced, so each call
            // starts from a freshly loaded template.
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "company_database.frx");

            // register your data
            report.RegisterData(dataSource, "company_database");
            // The single company_database row is turned into report pages here.
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          return Ok();

                  }

        }

        /// <summary>
        /// Single-object summary for summary_academic_position_leave, named consistently across
        /// route, template and data source.
        /// </summary>
        [HttpPost]
        [Route("reports/summary_academic_position_leave/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSummaryAcademicPositionLeaveReport([FromRoute] string type, [FromBody] summary_academic_position_leave _hr)
        {
            //Load report
            List<summary_academic_position_leave>  dataSource = new List<summary_academic_position_leave>() { _hr };
            // Report, template and one-row data source follow the same order as every other action
            // in this controller.
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "summary_academic_position_leave.frx");

            // register your data
            report.RegisterData(dataSource, "summary_academic_position_leave");
            // Prepare must finish before the switch, because each export branch only writes pages
            // that already exist.
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          // As in every other action, an unmatched format skips export and ends
                          // the request with an empty 200.
                          return Ok();

                  }

        }
    }
}
