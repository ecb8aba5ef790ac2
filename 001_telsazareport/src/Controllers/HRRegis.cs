/*
 * Exposes POST endpoints that turn a JSON request body into a FastReport document and return it in
 * the format named by the {type} route segment. Some actions first rewrite numeric and date fields
 * into Thai digits, with comma separators chosen by string length. Each action then wraps a single
 * model object in a one-item list, or passes a posted list as is. It loads an .frx template from
 * the folder in Setting.report_path, registers the data under the name the template binds to,
 * prepares the report and exports it into a MemoryStream. The injected Setting is the only state
 * the actions share, and every request builds its own Report and stream.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using System.IO;
using System.Data;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Cors;
using braberio.Models;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.OoXML;
using FastReport.Export.Json;
using FastReport.Export.Html;
using FastReport.Export.Image;
using FastReport.Export.Text;
using FastReport.Export.Csv;
using FastReport.Export.Mht;
using FastReport.Export.Odf;
using braberio.Models.Hrregister;

namespace braberio.Controllers
{
    /// <summary>
    /// Controller for the HR report endpoints. It keeps no per-request fields, so each action works
    /// only on its own request body and the shared settings.
    /// </summary>
    [SwaggerTag("สำหรับรายงาน งานทะเบียนประวัติและค่าตอบแทน")]
    public class HRRegis : Controller
    {
        /// <summary>
        /// Injected settings, of which only report_path is read. It is joined to each template file
        /// name by plain string concatenation, so it must end with a path separator for the file to
        /// be found.
        /// </summary>
        private readonly Setting _setting;
        /// <summary>
        /// Receives Setting through dependency injection and keeps only this reference.
        /// </summary>
        public HRRegis(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// Managerial-position report. Before rendering, it writes Thai-digit display strings into
        /// each row's money1 and money2 and into the request's total1 and total2, then renders
        /// hr_position_manage.frx.
        /// </summary>
        [HttpPost]
        [Route("reports/hr_position_manage/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrPositionManageReport([FromRoute] string type, [FromBody] hr_position_manage _hr)
        {
            // Rows are changed in place. They are the same objects that get registered with the
            // report below, so the formatted strings reach the template.
            foreach (var data in _hr.data)
            {
                // Rows with no salary keep whatever money1 the request sent and do not cause
                // total1 to be computed.
                if (data.position_manage_salary.HasValue)
                {
                    var point = data.position_manage_salary.ToString();
                    // Swaps each ASCII digit 0-9 for the matching Thai digit, one character at a
                    // time. Any other character passes through unchanged, so the string keeps the
                    // same length as its ASCII form.
                    var num1 = point.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    // Commas are placed by length alone. A four-character value gets one comma
                    // after its first character and a five-character value one after its second.
                    // For example, 1500 becomes ๑,๕๐๐ and 25000 becomes ๒๕,๐๐๐.
                    if (num1.Length == 4)
                    {
                        // The loop body runs exactly once: i starts at 1 and its next value, 5, is
                        // already past the bound of 3. In effect it is a single Insert at index 1.
                        for (int i = 1; i <= num1.Length - 1; i += 4)
                        {
                            data.money1 = num1.Insert(i, ",");
                        }
                    }
                    else if (num1.Length == 5)
                    {
                        // Also runs once, with i = 2 against a bound of 4, so a single comma goes
                        // in after the second character.
                        for (int i = 2; i <= num1.Length - 1; i += 5)
                        {
                            data.money1 = num1.Insert(i, ",");
                        }
                    }
                    else
                    {
                        // Any other length is copied with no separator. A salary such as 150000
                        // therefore comes out as ๑๕๐๐๐๐.
                        data.money1 = num1;
                    }

                    // Sums this column over all rows, counting missing values as zero. The sum is
                    // recomputed on every row that has a salary, but it gives the same result each
                    // time, so total1 reflects the whole list.
                    var total1 = _hr.data.Select(t => t.position_manage_salary).Sum(h => h.GetValueOrDefault());
                    // Converts the total to Thai digits in the same way as a single row value.
                    var num1_total = total1.ToString().Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    // Same four- and five-character rule as for rows. For example, a total of 3500
                    // becomes ๓,๕๐๐.
                    if (num1_total.Length == 4)
                    {
                        for (int i = 1; i <= num1_total.Length - 1; i += 4)
                        {
                            _hr.total1 = num1_total.Insert(i, ",");
                        }
                    }
                    else if (num1_total.Length == 5)
                    {
                        for (int i = 2; i <= num1_total.Length - 1; i += 5)
                        {
                            _hr.total1 = num1_total.Insert(i, ",");
                        }
                    }
                    else
                    {
                        // For other lengths, the pattern adds a comma before each group of three
                        // digits counted from the right. In .NET, \d matches any Unicode decimal
                        // digit, so it also works on Thai digits: 1250000 becomes ๑,๒๕๐,๐๐๐.
                        // Totals of one to three characters get no comma.
                        _hr.total1 = Regex.Replace(num1_total, @"\B(?=(\d{3})+(?!\d))", ",");
                    }

                    if (!data.position_manage_salary.HasValue)
                    {
                        _hr.total1 = null;
                    }
                }

                // Compensation goes through the same steps, writing to money2 and total2. Rows
                // without compensation keep their incoming money2.
                if (data.compensation.HasValue)
                {
                    var point = data.compensation.ToString();
                    var num2 = point.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    if (num2.Length == 4)
                    {
                        for (int i = 1; i <= num2.Length - 1; i += 4)
                        {
                            data.money2 = num2.Insert(i, ",");
                        }
                    }
                    else if (num2.Length == 5)
                    {
                        for (int i = 2; i <= num2.Length - 1; i += 5)
                        {
                            data.money2 = num2.Insert(i, ",");
                        }
                    }
                    else
                    {
                        data.money2 = num2;
                    }

                    // Grand total of compensation across every row, with null counted as zero. It
                    // is recomputed per row with the same result each time.
                    var total2 = _hr.data.Select(t => t.compensation).Sum(h => h.GetValueOrDefault());
                    var num2_total = total2.ToString().Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    if (num2_total.Length == 4)
                    {
                        for (int i = 1; i <= num2_total.Length - 1; i += 4)
                        {
                            _hr.total2 = num2_total.Insert(i, ",");
                        }
                    }
                    else if (num2_total.Length == 5)
                    {
                        for (int i = 2; i <= num2_total.Length - 1; i += 5)
                        {
                            _hr.total2 = num2_total.Insert(i, ",");
                        }
                    }
                    else
                    {
                        _hr.total2 = Regex.Replace(num2_total, @"\B(?=(\d{3})+(?!\d))", ",");
                    }
                }
                // Checked on every row. When no row at all has compensation, total2 is set to
                // null, whatever the request carried. total1 has no such step, so it keeps its
                // incoming value when no row has a salary.
                if (!_hr.data.Any(d => d.compensation.HasValue))
                {
                    _hr.total2 = null;
                }
            }

            // The template's data source is a collection, so the single request object is wrapped
            // in a one-item list. Its rows stay nested inside it.
            var items = new List<hr_position_manage> { _hr };

            // A fresh Report is created per request, and the template file named here must exist
            // under report_path.
            var report = new Report();
            report.Load(_setting.report_path + "hr_position_manage.frx");
            // The name hr_position_manage must match the data source name inside the template for
            // its fields to bind.
            report.RegisterData(items, "hr_position_manage");
            // Prepare runs the report engine over the registered data. It has to come before
            // Export, which writes out the prepared pages.
            report.Prepare();


            // The stream is passed to File() and not disposed here. The FileStreamResult disposes
            // it after writing the response.
            var stream = new MemoryStream();
            // The type segment is compared case-sensitively, so "PDF" falls through to the default
            // branch.
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new();
                    report.Export(pdf, stream);
                    // Export leaves the stream positioned at its end. Without rewinding to the
                    // start, the response would carry no bytes.
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                // Both xls and xlsx are produced by Excel2007Export as an Office Open XML workbook
                // and sent under the application/vnd.ms-excel content type.
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                // MHT output is a single-file web archive, returned as multipart/related.
                case "mht":
                    MHTExport mht = new();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                // CSV export of the prepared report, sent as text/csv.
                case "csv":
                    CSVExport csv = new();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");


                // Any other type returns 200 with an empty body. The template was still loaded and
                // prepared above, and the stream goes unused.
                default:
                    return Ok();
            }
        }
        /// <summary>
        /// Academic-position report. It follows the same steps as GetHrPositionManageReport, but
        /// money1 and total1 come from position_academic_salary and the template is
        /// hr_position_academic.frx.
        /// </summary>
        [HttpPost]
        [Route("reports/hr_position_academic/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrPositionAcademicReport([FromRoute] string type, [FromBody] hr_position_manage _hr)
        {
            // Rows are updated in place, as in the managerial report, so the registered object
            // carries the formatted strings.
            foreach (var data in _hr.data)
            {
                if (data.position_academic_salary.HasValue)
                {
                    var point = data.position_academic_salary.ToString();
                    var num1 = point.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    if (num1.Length == 4)
                    {
                        for (int i = 1; i <= num1.Length - 1; i += 4)
                        {
                            data.money1 = num1.Insert(i, ",");
                        }
                    }
                    else if (num1.Length == 5)
                    {
                        for (int i = 2; i <= num1.Length - 1; i += 5)
                        {
                            data.money1 = num1.Insert(i, ",");
                        }
                    }
                    else
                    {
                        data.money1 = num1;
                    }


                    // Total of academic salaries over every row, with missing values as zero. A
                    // four- or five-character total gets a single comma; any other length uses the
                    // three-digit regex grouping.
                    var total1 = _hr.data.Select(t => t.position_academic_salary).Sum(h => h.GetValueOrDefault());
                    var num1_total = total1.ToString().Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    if (num1_total.Length == 4)
                    {
                        for (int i = 1; i <= num1_total.Length - 1; i += 4)
                        {
                            _hr.total1 = num1_total.Insert(i, ",");
                        }
                    }
                    else if (num1_total.Length == 5)
                    {
                        for (int i = 2; i <= num1_total.Length - 1; i += 5)
                        {
                            _hr.total1 = num1_total.Insert(i, ",");
                        }
                    }
                    else
                    {
                        _hr.total1 = Regex.Replace(num1_total, @"\B(?=(\d{3})+(?!\d))", ",");
                    }

                    if (!data.position_academic_salary.HasValue)
                    {
                        _hr.total1 = null;
                    }
                }

                // Compensation uses the same length-based comma rule to fill money2, and its
                // full-list total fills total2.
                if (data.compensation.HasValue)
                {
                    var point = data.compensation.ToString();
                    var num2 = point.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    if (num2.Length == 4)
                    {
                        for (int i = 1; i <= num2.Length - 1; i += 4)
                        {
                            data.money2 = num2.Insert(i, ",");
                        }
                    }
                    else if (num2.Length == 5)
                    {
                        for (int i = 2; i <= num2.Length - 1; i += 5)
                        {
                            data.money2 = num2.Insert(i, ",");
                        }
                    }
                    else
                    {
                        data.money2 = num2;
                    }

                    var total2 = _hr.data.Select(t => t.compensation).Sum(h => h.GetValueOrDefault());
                    var num2_total = total2.ToString().Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    if (num2_total.Length == 4)
                    {
                        for (int i = 1; i <= num2_total.Length - 1; i += 4)
                        {
                            _hr.total2 = num2_total.Insert(i, ",");
                        }
                    }
                    else if (num2_total.Length == 5)
                    {
                        for (int i = 2; i <= num2_total.Length - 1; i += 5)
                        {
                            _hr.total2 = num2_total.Insert(i, ",");
                        }
                    }
                    else
                    {
                        _hr.total2 = Regex.Replace(num2_total, @"\B(?=(\d{3})+(?!\d))", ",");
                    }
                }
                // Sets total2 to null when no row has compensation. total1 is not cleared in the
                // matching case.
                if (!_hr.data.Any(d => d.compensation.HasValue))
                {
                    _hr.total2 = null;
                }
            }

            // Wrapped as a one-item list, like the other single-object reports.
            var items = new List<hr_position_manage> { _hr };

            var report = new Report();
            report.Load(_setting.report_path + "hr_position_academic.frx");
            // Registered under hr_position_manage, the same name as the managerial report, because
            // the body uses that model. The academic template has to refer to this data source
            // name.
            report.RegisterData(items, "hr_position_manage");
            report.Prepare();


            var stream = new MemoryStream();
            // Same export switch as the managerial report, so unknown types return an empty 200.
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");


                default:
                    return Ok();
            }
        }
        /// <summary>
        /// Professional-position report. Same flow as the managerial report, with
        /// position_profession_salary feeding money1 and total1, rendered from
        /// hr_position_profession.frx.
        /// </summary>
        [HttpPost]
        [Route("reports/hr_position_profession/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrPositionProfessionReport([FromRoute] string type, [FromBody] hr_position_manage _hr)
        {
            foreach (var data in _hr.data)
            {
                // Only rows with a professional salary get money1 set and cause total1 to be
                // computed.
                if (data.position_profession_salary.HasValue)
                {
                    var point = data.position_profession_salary.ToString();
                    var num1 = point.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    if (num1.Length == 4)
                    {
                        for (int i = 1; i <= num1.Length - 1; i += 4)
                        {
                            data.money1 = num1.Insert(i, ",");
                        }
                    }
                    else if (num1.Length == 5)
                    {
                        for (int i = 2; i <= num1.Length - 1; i += 5)
                        {
                            data.money1 = num1.Insert(i, ",");
                        }
                    }
                    else
                    {
                        data.money1 = num1;
                    }


                    // Sum of position_profession_salary across all rows, with null as zero. For
                    // example, 12000 and 8500 give 20500, which has five characters and becomes
                    // ๒๐,๕๐๐.
                    var total1 = _hr.data.Select(t => t.position_profession_salary).Sum(h => h.GetValueOrDefault());
                    var num1_total = total1.ToString().Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    if (num1_total.Length == 4)
                    {
                        for (int i = 1; i <= num1_total.Length - 1; i += 4)
                        {
                            _hr.total1 = num1_total.Insert(i, ",");
                        }
                    }
                    else if (num1_total.Length == 5)
                    {
                        for (int i = 2; i <= num1_total.Length - 1; i += 5)
                        {
                            _hr.total1 = num1_total.Insert(i, ",");
                        }
                    }
                    else
                    {
                        _hr.total1 = Regex.Replace(num1_total, @"\B(?=(\d{3})+(?!\d))", ",");
                    }

                    if (!data.position_profession_salary.HasValue)
                    {
                        _hr.total1 = null;
                    }
                }

                // Compensation gets the same per-row and total formatting into money2 and total2.
                if (data.compensation.HasValue)
                {
                    var point = data.compensation.ToString();
                    var num2 = point.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    if (num2.Length == 4)
                    {
                        for (int i = 1; i <= num2.Length - 1; i += 4)
                        {
                            data.money2 = num2.Insert(i, ",");
                        }
                    }
                    else if (num2.Length == 5)
                    {
                        for (int i = 2; i <= num2.Length - 1; i += 5)
                        {
                            data.money2 = num2.Insert(i, ",");
                        }
                    }
                    else
                    {
                        data.money2 = num2;
                    }

                    var total2 = _hr.data.Select(t => t.compensation).Sum(h => h.GetValueOrDefault());
                    var num2_total = total2.ToString().Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    if (num2_total.Length == 4)
                    {
                        for (int i = 1; i <= num2_total.Length - 1; i += 4)
                        {
                            _hr.total2 = num2_total.Insert(i, ",");
                        }
                    }
                    else if (num2_total.Length == 5)
                    {
                        for (int i = 2; i <= num2_total.Length - 1; i += 5)
                        {
                            _hr.total2 = num2_total.Insert(i, ",");
                        }
                    }
                    else
                    {
                        _hr.total2 = Regex.Replace(num2_total, @"\B(?=(\d{3})+(?!\d))", ",");
                    }
                }
                // total2 becomes null when no row carries compensation.
                if (!_hr.data.Any(d => d.compensation.HasValue))
                {
                    _hr.total2 = null;
                }
            }

            var items = new List<hr_position_manage> { _hr };

            var report = new Report();
            report.Load(_setting.report_path + "hr_position_profession.frx");
            // Also bound as hr_position_manage, matching the model type shared by the three
            // position reports.
            report.RegisterData(items, "hr_position_manage");
            report.Prepare();


            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");


                default:
                    // Unrecognised types end here with an empty 200.
                    return Ok();
            }
        }

        /// <summary>
        /// Discipline report. The body is registered exactly as the client sent it, with no digit
        /// conversion or separators, and rendered from discipline.frx.
        /// </summary>
        [HttpPost]
        [Route("reports/hr_discipline/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrDisciplineReport([FromRoute] string type, [FromBody] hr_discipline _hr)
        {

            // One-item list so the single object can be registered as a data source.
            var items = new List<hr_discipline> { _hr };

            var report = new Report();
            report.Load(_setting.report_path + "discipline.frx");
            // The data source name hr_discipline links the object to the template's fields.
            report.RegisterData(items, "hr_discipline");
            report.Prepare();

            var stream = new MemoryStream();
            // The output format is chosen by the same case list used in every action here.
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");


                default:
                    return Ok();
            }
        }
        /// <summary>
        /// Attendance report from hr_attend.frx. No field is converted before rendering.
        /// </summary>
        [HttpPost]
        [Route("reports/hr_attend/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrAttendReport([FromRoute] string type, [FromBody] hr_attend _hr)
        {

            // The single posted object becomes a one-row data source.
            var items = new List<hr_attend> { _hr };

            var report = new Report();
            report.Load(_setting.report_path + "hr_attend.frx");
            // Registered as hr_attend, the name the attendance template binds to.
            report.RegisterData(items, "hr_attend");
            report.Prepare();

            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");


                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Retirement report. It takes the hr_attend model and registers it under hr_attend but
        /// loads hr_retire.frx, so that template binds to the hr_attend data source name.
        /// </summary>
        [HttpPost]
        [Route("reports/hr_retire/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrRetireReport([FromRoute] string type, [FromBody] hr_attend _hr)
        {

            // Wrapped in a one-item list, as in the attendance report.
            var items = new List<hr_attend> { _hr };

            var report = new Report();
            report.Load(_setting.report_path + "hr_retire.frx");
            report.RegisterData(items, "hr_attend");
            report.Prepare();

            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");


                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Contract-history report. The body is already a list, so it is registered directly
        /// without wrapping, giving one data row per posted item.
        /// </summary>
        [HttpPost]
        [Route("reports/hr_contract_history/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrContractHistoryReport([FromRoute] string type, [FromBody] List<hr_contract_history> _hr)
        {
            var report = new Report();
            report.Load(_setting.report_path + "hr_contract_history.frx");
            // An empty posted list gives a data source with no rows.
            report.RegisterData(_hr, "hr_contract_history");
            report.Prepare();

            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");


                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Insignia report. The posted list is registered directly as hr_insignia, with no
        /// reformatting.
        /// </summary>
        [HttpPost]
        [Route("reports/hr_insignia/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrInsigniaReport([FromRoute] string type, [FromBody] List<hr_insignia> _hr)
        {
            var report = new Report();
            report.Load(_setting.report_path + "hr_insignia.frx");
            // Each list item is one row of the hr_insignia data source.
            report.RegisterData(_hr, "hr_insignia");
            report.Prepare();

            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");


                default:
                    return Ok();
            }
        }
        /// <summary>
        /// Insignia request report. It converts the header dates, the year and several per-person
        /// fields to Thai digits, and formats each salary with a length-based comma, before
        /// rendering hr_askfor_insignia.frx.
        /// </summary>
        [HttpPost]
        [Route("reports/hr_askfor_insignia/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrAskforInsigniaReport([FromRoute] string type, [FromBody] hr_askfor_insignia _hr)
        {
            // String.Replace is called directly on these fields. insignia_date, note_insignia_date
            // and year must all be non-null, or the action throws before any report is built.
            _hr.insignia_date = _hr.insignia_date.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');

            _hr.note_insignia_date = _hr.note_insignia_date.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');

            // Only the digits change; letters and separators in the value are kept. For example,
            // 12 becomes ๑๒.
            _hr.year = _hr.year.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');

            // Two-level walk: each group in data holds its own data_detail list, and every detail
            // object is rewritten in place.
            foreach (var data in _hr.data)
            {
                foreach (var data_detail in data.data_detail)
                {

                    // Every digit in id_card becomes a Thai digit. Like the other string fields in
                    // this block, it must be non-null.
                    data_detail.id_card = data_detail.id_card.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');


                    data_detail.insignia_start_date = data_detail.insignia_start_date.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');

                    data_detail.insignia_receive_date = data_detail.insignia_receive_date.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');


                    // note and position_current_past are converted too, so numbers inside free
                    // text also come out as Thai digits.
                    data_detail.note = data_detail.note.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');

                    data_detail.position_current_past = data_detail.position_current_past.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');

                    // Salary is formatted into money. Details without a salary keep their incoming
                    // money value, and this report computes no total.
                    if (data_detail.salary.HasValue)
                    {
                        var point = data_detail.salary.ToString();
                        var num1 = point.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                        // This column also handles six characters. Length 4 puts the comma after
                        // the first character, 5 after the second and 6 after the third, so 123456
                        // becomes ๑๒๓,๔๕๖.
                        if (num1.Length == 4)
                        {
                            for (int i = 1; i <= num1.Length - 1; i += 4)
                            {
                                data_detail.money = num1.Insert(i, ",");
                            }
                        }
                        else if (num1.Length == 5)
                        {
                            for (int i = 2; i <= num1.Length - 1; i += 5)
                            {
                                data_detail.money = num1.Insert(i, ",");
                            }
                        }
                        else if (num1.Length == 6)
                        {
                            // Runs once, with i = 3 against a bound of 5, inserting one comma
                            // after the third character.
                            for (int i = 3; i <= num1.Length - 1; i += 6)
                            {
                                data_detail.money = num1.Insert(i, ",");
                            }
                        }
                        else
                        {
                            // Other lengths are copied with no separator. For example, 1000000, at
                            // seven characters, becomes ๑๐๐๐๐๐๐.
                            data_detail.money = num1;
                        }

                    }
                }
            }

            // The request, with its nested groups and details, is wrapped into a one-item list.
            var items = new List<hr_askfor_insignia> { _hr };

            // A new report instance per request, loaded from the hr_askfor_insignia.frx template.
            var report = new Report();
            report.Load(_setting.report_path + "hr_askfor_insignia.frx");
            // Registered as hr_askfor_insignia, the name the template binds to. The nested lists
            // come along as part of the object.
            report.RegisterData(items, "hr_askfor_insignia");
            report.Prepare();

            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");


                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Leave summary. The posted list is registered directly under hr_summary_leave, with no
        /// field conversion.
        /// </summary>
        [HttpPost]
        [Route("reports/hr_summary_leave/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrSummaryLeaveReport([FromRoute] string type, [FromBody] List<hr_summary_leave> _hr)
        {
            var report = new Report();
            report.Load(_setting.report_path + "hr_summary_leave.frx");
            // Each posted item is one row of the hr_summary_leave data source.
            report.RegisterData(_hr, "hr_summary_leave");
            report.Prepare();

            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");


                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Leave statistics reuse the hr_summary_leave model and data source name but render
        /// hr_leave_statistics.frx, so both leave templates bind to the same name.
        /// </summary>
        [HttpPost]
        [Route("reports/hr_leave_statistics/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrLeaveStatisticsReport([FromRoute] string type, [FromBody] List<hr_summary_leave> _hr)
        {
            var report = new Report();
            report.Load(_setting.report_path + "hr_leave_statistics.frx");
            // Same data source name as the leave summary, so the same posted shape works for both
            // templates.
            report.RegisterData(_hr, "hr_summary_leave");
            report.Prepare();

            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");


                default:
                    return Ok();
            }
        }
        /// <summary>
        /// Per-agency leave summary. One object is wrapped in a list and rendered from
        /// hr_summary_leave_agency.frx without reformatting.
        /// </summary>
        [HttpPost]
        [Route("reports/hr_summary_leave_agency/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrSummaryLeaveAgencyReport([FromRoute] string type, [FromBody] hr_summary_leave_agency _hr)
        {

            // One-item list holding the agency object and whatever it nests.
            var items = new List<hr_summary_leave_agency> { _hr };

            var report = new Report();
            report.Load(_setting.report_path + "hr_summary_leave_agency.frx");
            report.RegisterData(items, "hr_summary_leave_agency");
            report.Prepare();

            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");


                default:
                    return Ok();
            }
        }



        /// <summary>
        /// Study-leave summary. The posted list is registered directly as hr_summary_study_leave.
        /// </summary>
        [HttpPost]
        [Route("reports/hr_summary_study_leave/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrSummaryStudyLeaveReport([FromRoute] string type, [FromBody] List<hr_summary_study_leave> _hr)
        {
            var report = new Report();
            report.Load(_setting.report_path + "hr_summary_study_leave.frx");
            // One row per posted item under the hr_summary_study_leave name.
            report.RegisterData(_hr, "hr_summary_study_leave");
            report.Prepare();

            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new();
                    report.Export(pdf, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export excel = new();
                    report.Export(excel, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");

                case "mht":
                    MHTExport mht = new();
                    report.Export(mht, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "multipart/related");

                case "csv":
                    CSVExport csv = new();
                    report.Export(csv, stream);
                    stream.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(stream, "text/csv");


                // As in every action, an unknown type returns 200 with no file, after the report
                // was already prepared.
                default:
                    return Ok();
            }
        }



    }


}
