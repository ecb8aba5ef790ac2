/*
 * Renders HR recruitment reports from FastReport .frx templates, using JSON data posted by the
 * client, and returns them as files. Every action runs the same pipeline. It loads a template from
 * Setting.report_path and registers the request body as a named data source. It then calls Prepare
 * to build the pages and exports them into a new MemoryStream in the format chosen by the {type}
 * route segment. The only shared state is the injected Setting, which is only read; each request
 * builds its own Report and stream. Four actions take a single JSON object instead of an array and
 * wrap it in a one-item list before registering it.
 */
using FastReport;
using FastReport.Export.Csv;
using FastReport.Export.Mht;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using System.IO;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models;

namespace braberio.Controllers
{
    /// <summary>
    /// The Swagger tag groups these actions under one heading in the generated docs. Deriving from
    /// Controller is what makes MVC treat this class as a controller even though its name lacks the
    /// Controller suffix. The class name never shows up in URLs, because each action's attribute
    /// route starts at the application root with reports/.
    /// </summary>
    [SwaggerTag("สำหรับรายงาน งานสรรหา")]
    public class HrRecruit : Controller
    {
        /// <summary>
        /// This is the only field, and no action changes it. Its report_path is the prefix to which
        /// each action appends a template name and ".frx".
        /// </summary>
        private readonly Setting _setting;
        /// <summary>
        /// Setting arrives through dependency injection and the constructor only stores it. A
        /// missing or wrong report_path therefore goes unnoticed here and only matters once an
        /// action calls report.Load.
        /// </summary>
        public HrRecruit(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// Renders the offer_position_assistant_professor template from a JSON array in the body,
        /// one array element per data row. Every other action repeats this method's steps, so the
        /// step comments here apply to all of them. For example, POST
        /// reports/offer_position_assistant_professor/pdf with an array of rows returns a PDF, and
        /// the same body posted to .../csv returns CSV text.
        /// </summary>
        [HttpPost]
        [Route("reports/offer_position_assistant_professor/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetOfferPositionAssistantProfessorReport([FromRoute] string type,[FromBody] List<Models.Hrrecruit.offer_position_assistant_professor> _hr)
        {
            // A new Report is created on each call, so concurrent requests never share a loaded
            // template or registered data.
            Report report = new Report();
            // The file path is built by plain string concatenation with no separator added, so
            // report_path must already end with the directory separator. For example, a
            // report_path of "templates/" gives
            // "templates/offer_position_assistant_professor.frx", but "templates" gives
            // "templatesoffer_position_assistant_professor.frx".
            report.Load(_setting.report_path + "offer_position_assistant_professor"+  ".frx");
            // This name must match the data source name the .frx template binds its bands and
            // fields to. The template, not this code, decides which properties of each list item
            // are printed and how rows are grouped. An empty array is still registered; what
            // appears for zero rows depends on the template.
            report.RegisterData(_hr, "offer_position_assistant_professor");
            // Prepare has to follow Load and RegisterData, because it runs the template over the
            // registered rows to build the finished pages. It has to precede Export, which only
            // writes out pages that are already prepared.
            report.Prepare();
            // The stream is handed to File below. ASP.NET Core's FileStreamResult disposes it
            // after copying it to the response, so the action does not dispose it itself.
            MemoryStream stream = new MemoryStream();
            // The route value is compared exactly and case-sensitively. Only the four lowercase
            // values pdf, xls, mht and csv produce a file; "PDF" or "Csv" go to the default
            // branch.
            switch (type)
            {
                case "pdf":
                    // Each case builds its own exporter, so only the requested format's exporter
                    // is created per request.
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    // Export leaves the stream position at the end of what it wrote. Seeking back
                    // to 0 lets File read the content from the start; without it the response body
                    // would be empty.
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    // No download file name is passed, so the response carries only the content
                    // type. The client decides whether to show the file inline or save it and what
                    // to call it.
                    return File(stream, "application/pdf");

                // The xls value selects Excel2007Export from the FastReport.Export.OoXML
                // namespace, and the response is labelled application/vnd.ms-excel.
                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                // MHTExport writes the prepared pages as one MHTML web archive, which is sent with
                // the multipart/related content type.
                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                // The csv value writes the prepared pages as comma-separated text with the
                // text/csv content type.
                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                // An unrecognised type still goes through Load, RegisterData and Prepare above,
                // then returns 200 OK with an empty body and no file. A caller checking only the
                // status code cannot tell this apart from success.
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders quantity_position_assistant_professor.frx from a JSON array of
        /// quantity_position_assistant_professor items. Apart from the model type and the template
        /// name it repeats the action above step for step. As there, the data source name equals
        /// the template file name.
        /// </summary>
        [HttpPost]
        [Route("reports/quantity_position_assistant_professor/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetQuantityPositionAssistantProfessorReport([FromRoute] string type,[FromBody] List<Models.Hrrecruit.quantity_position_assistant_professor> _hr)
        {
            Report report = new Report();
            // The template file and the data source name use the same string here, so renaming one
            // without the other breaks the binding the .frx expects.
            report.Load(_setting.report_path + "quantity_position_assistant_professor"+  ".frx");
            report.RegisterData(_hr, "quantity_position_assistant_professor");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders offer_position_associate_professor.frx from a JSON array of
        /// offer_position_associate_professor items. For example, POST
        /// reports/offer_position_associate_professor/xls returns the workbook produced by
        /// Excel2007Export.
        /// </summary>
        [HttpPost]
        [Route("reports/offer_position_associate_professor/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetOfferPositionAssociateProfessorReport([FromRoute] string type,[FromBody] List<Models.Hrrecruit.offer_position_associate_professor> _hr)
        {
            Report report = new Report();
            report.Load(_setting.report_path + "offer_position_associate_professor"+  ".frx");
            // Each array element becomes one row of the "offer_position_associate_professor" data
            // source, in the order the client sent them; this code does no sorting or filtering.
            report.RegisterData(_hr, "offer_position_associate_professor");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders quantity_position_associate_professor.frx from a JSON array of
        /// quantity_position_associate_professor items, using the same load, register, prepare and
        /// export sequence as the first action.
        /// </summary>
        [HttpPost]
        [Route("reports/quantity_position_associate_professor/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetQuantityPositionAssociateProfessorReport([FromRoute] string type,[FromBody] List<Models.Hrrecruit.quantity_position_associate_professor> _hr)
        {
            Report report = new Report();
            report.Load(_setting.report_path + "quantity_position_associate_professor"+  ".frx");
            report.RegisterData(_hr, "quantity_position_associate_professor");
            report.Prepare();
            // Because the stream is created before the switch, a request for an unknown type also
            // allocates it, then returns Ok without writing to it.
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders offer_position_professor.frx from a JSON array of offer_position_professor
        /// items. Together with the two offer actions above it, this forms a set that differs only
        /// in model type and template.
        /// </summary>
        [HttpPost]
        [Route("reports/offer_position_professor/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetOfferPositionProfessorReport([FromRoute] string type,[FromBody] List<Models.Hrrecruit.offer_position_professor> _hr)
        {
            Report report = new Report();
            report.Load(_setting.report_path + "offer_position_professor"+  ".frx");
            report.RegisterData(_hr, "offer_position_professor");
            report.Prepare();
            // The whole exported file is held in memory before it is sent, so response size is
            // bounded by available memory rather than streamed page by page.
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders quantity_position_professor.frx from a JSON array of quantity_position_professor
        /// items. It completes the six offer and quantity actions, which differ from each other
        /// only in model type, template file and data source name.
        /// </summary>
        [HttpPost]
        [Route("reports/quantity_position_professor/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetQuantityPositionProfessorReport([FromRoute] string type,[FromBody] List<Models.Hrrecruit.quantity_position_professor> _hr)
        {
            Report report = new Report();
            report.Load(_setting.report_path + "quantity_position_professor"+  ".frx");
            // The data source name matches the template name, as in the other offer and quantity
            // actions.
            report.RegisterData(_hr, "quantity_position_professor");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Takes one summary_academic_position object rather than an array, so the report has
        /// exactly one data row. For example, posting a single JSON object to
        /// reports/summary_academic_position/pdf yields a PDF built from that one record.
        /// </summary>
        [HttpPost]
        [Route("reports/summary_academic_position/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSummaryReport([FromRoute] string type,[FromBody] Models.Hrrecruit.summary_academic_position _hr)
        {
            // The single object is wrapped in a list so it can be registered the same way as the
            // array-based actions. The template therefore always sees a one-row data source. If
            // the body binds to null, the list still holds one element, and that element is null.
            List<Models.Hrrecruit.summary_academic_position> data = new List<Models.Hrrecruit.summary_academic_position>();
            data.Add(_hr);
            Report report = new Report();
            report.Load(_setting.report_path + "summary_academic_position"+  ".frx");
            // The one-element list, not _hr itself, is what gets registered. Fields of the summary
            // object are read from the first and only row.
            report.RegisterData(data, "summary_academic_position");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders registration_management_position.frx from a JSON array of
        /// registration_management_position items, one element per row.
        /// </summary>
        [HttpPost]
        [Route("reports/registration_management_position/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRegistrationManagementPositionReport([FromRoute] string type,[FromBody] List<Models.Hrrecruit.registration_management_position> _hr)
        {
            Report report = new Report();
            report.Load(_setting.report_path + "registration_management_position"+  ".frx");
            // This data source name is also used by the department action below, so both templates
            // must bind to "registration_management_position".
            report.RegisterData(_hr, "registration_management_position");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Uses the same model type and data source name as the action above but loads a different
        /// template, registration_management_position_department.frx. The same JSON body can be
        /// posted to either route to get the two layouts of the same data.
        /// </summary>
        [HttpPost]
        [Route("reports/registration_management_position_department/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRegistrationManagementPositionDepartmentReport([FromRoute] string type,[FromBody] List<Models.Hrrecruit.registration_management_position> _hr)
        {
            Report report = new Report();
            report.Load(_setting.report_path + "registration_management_position_department"+  ".frx");
            // The registered name is registration_management_position, not this action's template
            // file name. The department template's bands must reference that name for its fields
            // to fill.
            report.RegisterData(_hr, "registration_management_position");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders faculty_council.frx from a JSON array of faculty_council items. For example,
        /// POST reports/faculty_council/mht returns a single MHTML archive of the prepared pages.
        /// </summary>
        [HttpPost]
        [Route("reports/faculty_council/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetFacultyCouncilReport([FromRoute] string type,[FromBody] List<Models.Hrrecruit.faculty_council> _hr)
        {
            Report report = new Report();
            report.Load(_setting.report_path + "faculty_council"+  ".frx");
            // The data source name matches the template file name, faculty_council.
            report.RegisterData(_hr, "faculty_council");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders support_personnel_qualification.frx from a JSON array of
        /// support_personnel_qualification items, one element per row.
        /// </summary>
        [HttpPost]
        [Route("reports/support_personnel_qualification/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSupportPersonnelQualificationReport([FromRoute] string type,[FromBody] List<Models.Hrrecruit.support_personnel_qualification> _hr)
        {
            Report report = new Report();
            report.Load(_setting.report_path + "support_personnel_qualification"+  ".frx");
            report.RegisterData(_hr, "support_personnel_qualification");
            report.Prepare();
            // As in every action, the stream position starts at 0, and Export advances it; the
            // Seek before each File call undoes that advance.
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders appoint_higher_position.frx from a JSON array of appoint_higher_position items.
        /// The format switch behaves exactly as in the first action, including the empty 200 OK for
        /// unknown types.
        /// </summary>
        [HttpPost]
        [Route("reports/appoint_higher_position/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetAppointHigherPositionReport([FromRoute] string type,[FromBody] List<Models.Hrrecruit.appoint_higher_position> _hr)
        {
            Report report = new Report();
            report.Load(_setting.report_path + "appoint_higher_position"+  ".frx");
            // The "appoint_higher_position" name links these rows to the bands in
            // appoint_higher_position.frx.
            report.RegisterData(_hr, "appoint_higher_position");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders directive_employment.frx from a JSON array of directive_employment items, one
        /// element per row, with no server-side change to the data.
        /// </summary>
        [HttpPost]
        [Route("reports/directive_employment/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetDirectiveEmploymentReport([FromRoute] string type,[FromBody] List<Models.Hrrecruit.directive_employment> _hr)
        {
            Report report = new Report();
            report.Load(_setting.report_path + "directive_employment"+  ".frx");
            // What the caller posts is exactly what the template receives under
            // "directive_employment"; no fields are computed or defaulted here.
            report.RegisterData(_hr, "directive_employment");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Takes one personnel_retire object instead of an array, like the summary action, so the
        /// report is built from a single row.
        /// </summary>
        [HttpPost]
        [Route("reports/personnel_retire/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonnelRetireReport([FromRoute] string type,[FromBody] Models.Hrrecruit.personnel_retire _hr)
        {
            // The one object is wrapped in a single-element list so RegisterData gets a
            // collection. A null body still produces a list with one null element.
            List<Models.Hrrecruit.personnel_retire> data = new List<Models.Hrrecruit.personnel_retire>();
            data.Add(_hr);
            Report report = new Report();
            report.Load(_setting.report_path + "personnel_retire"+  ".frx");
            // The data source name matches the template file name, personnel_retire.
            report.RegisterData(data, "personnel_retire");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders request_salary_document.frx from a JSON array of request_salary_document items.
        /// For example, two array elements give a data source of two rows.
        /// </summary>
        [HttpPost]
        [Route("reports/request_salary_document/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRequestSalaryDocumentReport([FromRoute] string type,[FromBody] List<Models.Hrrecruit.request_salary_document> _hr)
        {
            Report report = new Report();
            report.Load(_setting.report_path + "request_salary_document"+  ".frx");
            // Rows are registered under "request_salary_document", the same string used for the
            // template file.
            report.RegisterData(_hr, "request_salary_document");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Takes one person_recruiting_selection object and renders it with the
        /// person_recruiting_selection_university_staff.frx template.
        /// </summary>
        [HttpPost]
        [Route("reports/person_recruiting_selection_university_staff/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonRecruitingSelectionUniversityStaffReport([FromRoute] string type,[FromBody] Models.Hrrecruit.person_recruiting_selection _hr)
        {
            // The object is wrapped in a one-item list, so the template always sees a single row
            // built from this request body.
            List<Models.Hrrecruit.person_recruiting_selection> data = new List<Models.Hrrecruit.person_recruiting_selection>();
            data.Add(_hr);
            Report report = new Report();
            report.Load(_setting.report_path + "person_recruiting_selection_university_staff"+  ".frx");
            // The data source name is person_recruiting_selection, not the template's file name.
            // The university staff template must therefore bind to the same name that the next
            // action uses.
            report.RegisterData(data, "person_recruiting_selection");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Takes the same person_recruiting_selection model as the action above and registers it
        /// under the same data source name. The two actions differ only in which .frx file is
        /// loaded, so one JSON body posted to both routes gives two layouts of the same record.
        /// </summary>
        [HttpPost]
        [Route("reports/person_recruiting_selection/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonRecruitingSelectionReport([FromRoute] string type,[FromBody] Models.Hrrecruit.person_recruiting_selection _hr)
        {
            // Wrapping the object in a one-item list matches the action above, so both templates
            // receive a data source of exactly one row.
            List<Models.Hrrecruit.person_recruiting_selection> data = new List<Models.Hrrecruit.person_recruiting_selection>();
            data.Add(_hr);
            Report report = new Report();
            report.Load(_setting.report_path + "person_recruiting_selection"+  ".frx");
            report.RegisterData(data, "person_recruiting_selection");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Unlike the two person_recruiting_selection actions above, this one takes a JSON array of
        /// person_recruiting_selection_status items. Each element becomes one row of
        /// person_recruiting_selection_status.frx.
        /// </summary>
        [HttpPost]
        [Route("reports/person_recruiting_selection_status/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonRecruitingSelectionStatusReport([FromRoute] string type,[FromBody] List<Models.Hrrecruit.person_recruiting_selection_status> _hr)
        {
            Report report = new Report();
            report.Load(_setting.report_path + "person_recruiting_selection_status"+  ".frx");
            // The array is registered directly, without wrapping, under a name that matches the
            // template file name.
            report.RegisterData(_hr, "person_recruiting_selection_status");
            report.Prepare();
            MemoryStream stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");

                case "xls":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new MHTExport();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new CSVExport();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");

                default:
                    return Ok();
            }
        }
    }
}
