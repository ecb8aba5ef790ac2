/*
 * Turns JSON request bodies into downloadable HR reports using FastReport templates. Each action
 * takes a route segment that names the output format and a body that holds the report data. It
 * optionally reshapes that data, wraps it as a data source, and loads the matching .frx template
 * from the configured report folder. It then prepares the report and streams it back as PDF,
 * Excel, MHT or CSV. The personnel summary action fills in a total of the type counts. The
 * postponement compensation action sets check marks and rewrites dates and amounts with Thai
 * digits and thousands commas before rendering.
 */
using Microsoft.AspNetCore.Mvc; 
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FastReport;
using FastReport.Export.Pdf;
using braberio.Models;
using braberio.Models.Hr;
using Swashbuckle.AspNetCore.Annotations;
using System.Data;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงาน HR")]
    public partial class PersonnelController : Controller
    {
        /// <summary>
        /// Configuration shared by every action; only its report_path is read here, as the folder
        /// prefix for every template file name.
        /// </summary>
        private readonly Setting _setting;

        /// <summary>
        /// The Setting instance is supplied by the framework's dependency injection when the
        /// controller is created for a request.
        /// </summary>
        public PersonnelController(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// Renders the personnel summary for one posted object, after storing the sum of its
        /// per-type counts in total_pertype.
        /// </summary>
        [HttpPost]
        [Route("reports/personnel_summary/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetHrReport([FromRoute] string type, [FromBody] personnel_summary personnel_summarys)
        {
            // Iterating a null personnel_types list throws NullReferenceException. With an empty
            // list, or when every count is null, total_pertype keeps whatever value the request
            // sent.
            foreach (var item in personnel_summarys.personnel_types)
            {
                if (item.count != null)
                {
                    // Sums every count in the list with nulls taken as 0, so the result does not
                    // depend on which item triggered it. For counts 3, null and 5, this gives 3 +
                    // 0 + 5 = 8. It runs once per non-null item, but each run stores the same
                    // total.
                    int totalCount = personnel_summarys.personnel_types.Select(r => r.count).Sum(t => t.GetValueOrDefault());
                    personnel_summarys.total_pertype = totalCount;
                }else{
                    continue;

                }
            }

            // RegisterData takes an enumerable source, so the single posted object becomes a
            // one-row list for the template to bind to.
            var listdata = new List<personnel_summary>() { personnel_summarys };

            Report report = new Report();
            // The file name is appended to report_path with no separator added, so the configured
            // path must already end with one.
            report.Load(_setting.report_path + "personnel_summary.frx");
            // The registered name is how the template refers to this source, so it must match the
            // data source name used inside the .frx file.
            report.RegisterData(listdata, "personnel_summary");
            // Prepare builds the report pages from the registered data; the exports below write
            // those prepared pages.
            report.Prepare();
            // The stream is handed to File(...), which writes it to the response body, so it is
            // not disposed here.
            var stream = new MemoryStream();
            // Matching on type is case-sensitive, so "PDF" or "Pdf" falls through to the default
            // branch.
            switch (type)
            {
                case "pdf":
                    var pdfExport = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdfExport, stream);
                    // Exporting leaves the stream position at its end; rewinding is needed so the
                    // response is written from the first byte instead of sending nothing.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                // Both "xls" and "xlsx" produce the same Office Open XML workbook, served under
                // the application/vnd.ms-excel content type.
                case "xls":
                case "xlsx":
                    var xlsxExport = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xlsxExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                // MHT output is a single MIME document, hence the multipart/related content type.
                case "mht":
                    var mhtExport = new FastReport.Export.Mht.MHTExport();
                    report.Export(mhtExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    var csvExport = new FastReport.Export.Csv.CSVExport();
                    report.Export(csvExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                // Any other format gets 200 OK with an empty body, even though the report was
                // already loaded and prepared above.
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders the manpower report straight from the posted list, so each element becomes one
        /// data row with no reshaping.
        /// </summary>
        [HttpPost]
        [Route("reports/man_power/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetManReport([FromRoute] string type, [FromBody] List<man_power> man_powers)
        {
            var report = new Report();
            report.Load(_setting.report_path + "man_power.frx");
            // An empty list still produces a report, rendered with no data rows.
            report.RegisterData(man_powers, "man_power");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdfExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xlsxExport = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xlsxExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    var mhtExport = new FastReport.Export.Mht.MHTExport();
                    report.Export(mhtExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    var csvExport = new FastReport.Export.Csv.CSVExport();
                    report.Export(csvExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders the support-line data report from one posted object, following the same load,
        /// register, prepare and export steps as the personnel summary.
        /// </summary>
        [HttpPost]
        [Route("reports/data_line_support/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetDataLineReport([FromRoute] string type, [FromBody] data_line_support data_line_supports)
        {
            // Wrapped as a one-row source, as the template expects a collection.
            var listdata = new List<data_line_support>() { data_line_supports };

            var report = new Report();
            report.Load(_setting.report_path + "data_line_support.frx");
            report.RegisterData(listdata, "data_line_support");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdfExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xlsxExport = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xlsxExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    var mhtExport = new FastReport.Export.Mht.MHTExport();
                    report.Export(mhtExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    var csvExport = new FastReport.Export.Csv.CSVExport();
                    report.Export(csvExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders the academic-line data report from one posted object, wrapped as a single row
        /// like the other single-object actions.
        /// </summary>
        [HttpPost]
        [Route("reports/data_line_academic/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetDataLineAcaReport([FromRoute] string type, [FromBody] data_line_academic data_line_academicss)
        {
            var listdata = new List<data_line_academic>() { data_line_academicss };

            var report = new Report();
            report.Load(_setting.report_path + "data_line_academic.frx");
            report.RegisterData(listdata, "data_line_academic");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdfExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xlsxExport = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xlsxExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    var mhtExport = new FastReport.Export.Mht.MHTExport();
                    report.Export(mhtExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    var csvExport = new FastReport.Export.Csv.CSVExport();
                    report.Export(csvExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders the teacher qualifications report from one posted object, with no changes to the
        /// data before rendering.
        /// </summary>
        [HttpPost]
        [Route("reports/qualifications_teacher/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetQualificationsTeacherReport([FromRoute] string type, [FromBody] qualifications_teacher qualifications_teachers)
        {
            var listdata = new List<qualifications_teacher>() { qualifications_teachers };

            var report = new Report();
            report.Load(_setting.report_path + "qualifications_teacher.frx");
            report.RegisterData(listdata, "qualifications_teacher");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdfExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xlsxExport = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xlsxExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    var mhtExport = new FastReport.Export.Mht.MHTExport();
                    report.Export(mhtExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    var csvExport = new FastReport.Export.Csv.CSVExport();
                    report.Export(csvExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders the academic position report from one posted object, passed to the template
        /// unchanged.
        /// </summary>
        [HttpPost]
        [Route("reports/academic_position/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetAcademicPositionReport([FromRoute] string type, [FromBody] academic_position _academic_position)
        {
            var listdata = new List<academic_position>() { _academic_position };

            var report = new Report();
            report.Load(_setting.report_path + "academic_position.frx");
            report.RegisterData(listdata, "academic_position");
            report.Prepare();
            var stream = new MemoryStream();
            switch (type)
            {
                case "pdf":
                    var pdfExport = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdfExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xlsxExport = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xlsxExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    var mhtExport = new FastReport.Export.Mht.MHTExport();
                    report.Export(mhtExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    var csvExport = new FastReport.Export.Csv.CSVExport();
                    report.Export(csvExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                default:
                    return Ok();
            }
        }

        /// <summary>
        /// Renders the postponement compensation report. Before export it turns the two promotion
        /// flags into check-mark text, converts five date strings to Thai digits, and formats
        /// amounts and a percentage taken from the data items.
        /// </summary>
        [HttpPost]
        [Route("reports/postponement_compensation/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPostponementCompensationReport([FromRoute] string type, [FromBody] postponement_compensation postponement_compensations)
        {
            // A true get_promoted sets the printed mark to "/" and clears reason, so no reason
            // text appears next to a promotion.
            if (postponement_compensations.get_promoted == true)
            {
                 postponement_compensations.check_get_promoted = "/";
                 postponement_compensations.reason = "";
            }
            // Each flag is compared with true and with false separately, so a value that matches
            // neither leaves its check field as the request sent it.
            if (postponement_compensations.get_promoted == false)
            {
                 postponement_compensations.check_get_promoted = "";
            }
           // Sets the mark for the not-promoted box the same way; reason is left as received in
           // this case.
           if (postponement_compensations.not_get_promoted == true)
            {
                 postponement_compensations.check_not_get_promoted = "/";
                
            }
            if (postponement_compensations.not_get_promoted == false)
            {
                 postponement_compensations.check_not_get_promoted = "";
            }
           
            // Each date string is rewritten digit by digit. A null date makes the Replace call
            // throw NullReferenceException.
            var data_date = postponement_compensations.data_date;
            // Swaps each ASCII digit 0–9 for the Thai digit at the same position and leaves all
            // other characters untouched. For example, "ab12" becomes "ab๑๒".
            string result_data_date = data_date.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
            postponement_compensations.data_date = result_data_date;
           
            var start_date = postponement_compensations.start_date;
            string result_start_date = start_date.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
            postponement_compensations.start_date = result_start_date;

            var end_date = postponement_compensations.end_date;
            string result_end_date = end_date.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
            postponement_compensations.end_date = result_end_date;

            var base_calculation_date = postponement_compensations.base_calculation_date;
            string result_base_calculation_date = base_calculation_date.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
            postponement_compensations.base_calculation_date = result_base_calculation_date;

            var director_date = postponement_compensations.director_date;
            string result_director_date = director_date.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
            postponement_compensations.director_date = result_director_date;

            // Every item writes to the same top-level money1, money2, money3 and percentage
            // fields. After the loop, each money field holds the value from the last item where
            // that amount was non-null, and percentage holds the last item's value. An empty data
            // list leaves all four fields as received.
            foreach (var item1 in postponement_compensations.data)
            {
               
                // A null amount skips formatting, so the matching money field keeps its previous
                // value.
                if (item1.base_calculation != null)
                {
                    // The comma rules count every character of ToString's output, so any sign or
                    // decimal point counts toward the length.
                    string money1 = item1.base_calculation.ToString();
                    string result1 = money1.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    // Only lengths 4 and 5 get a thousands comma; any other length is stored with
                    // no comma at all.
                    if (result1.Length == 4)
                    {
                        // For a length of 4, the loop runs once at i = 1 and then stops, because i
                        // becomes 5 and 5 > 3. For example, "๑๒๓๔" becomes "๑,๒๓๔".
                        for (int i = 1; i <= result1.Length - 1; i += 4 )
                        {
                            postponement_compensations.money1 = result1.Insert(i, ",");
                        }
                    }else if (result1.Length == 5)
                    {
                        // For a length of 5, the loop runs once at i = 2 and then stops at i = 7.
                        // For example, "๑๒๓๔๕" becomes "๑๒,๓๔๕".
                        for (int i = 2; i <= result1.Length - 1; i += 5 )
                        {
                            postponement_compensations.money1 = result1.Insert(i, ",");
                        }
                    }  else
                    {
                       // Values of three or fewer characters, or six or more, keep their Thai
                       // digits with no separator; a six-digit amount prints as "๑๒๓๔๕๖".
                       postponement_compensations.money1 = result1;
                    }    
                }
                // Same conversion and comma rules as base_calculation, applied to
                // compensation_slide and stored in money2.
                if (item1.compensation_slide != null)
                {
                    string money2 = item1.compensation_slide.ToString();
                    string result2 = money2.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    if (result2.Length == 4)
                    {
                        for (int i = 1; i <= result2.Length - 1; i += 4 )
                        {
                            postponement_compensations.money2 = result2.Insert(i, ",");
                        }
                    }else if (result2.Length == 5)
                    {
                        for (int i = 2; i <= result2.Length - 1; i += 5 )
                        {
                            postponement_compensations.money2 = result2.Insert(i, ",");
                        }
                    }  else
                    {
                       postponement_compensations.money2 = result2;
                    }   
                }
                 // Same conversion and comma rules, applied to compensation_receive and stored in
                 // money3.
                 if (item1.compensation_receive != null)
                {
                    string money3 = item1.compensation_receive.ToString();
                    string result3 = money3.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                    if (result3.Length == 4)
                    {
                        for (int i = 1; i <= result3.Length - 1; i += 4 )
                        {
                            postponement_compensations.money3 = result3.Insert(i, ",");
                        }
                    }else if (result3.Length == 5)
                    {
                        for (int i = 2; i <= result3.Length - 1; i += 5 )
                        {
                            postponement_compensations.money3 = result3.Insert(i, ",");
                        }
                    }  else
                    {
                       postponement_compensations.money3 = result3;
                    }   
                }

                // The percentage gets the digit swap only, with no comma handling, and is read for
                // every item without a null check.
                string per = item1.percentage.ToString();
                string result_per = per.Replace('0', '๐').Replace('1', '๑').Replace('2', '๒').Replace('3', '๓').Replace('4', '๔').Replace('5', '๕').Replace('6', '๖').Replace('7', '๗').Replace('8', '๘').Replace('9', '๙');
                postponement_compensations.percentage = result_per;
            }
           
            
           
            // The adjusted object becomes the single row the template binds to, so the converted
            // strings are what the report prints.
            var listdata = new List<postponement_compensation>() { postponement_compensations };

            var report = new Report();
            report.Load(_setting.report_path + "postponement_compensation.frx");
            report.RegisterData(listdata, "postponement_compensation");
            report.Prepare();
            var stream = new MemoryStream();
            // Uses the same format switch as the other actions; the digit conversion above affects
            // every output format, including CSV.
            switch (type)
            {
                case "pdf":
                    var pdfExport = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdfExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                case "xls":
                case "xlsx":
                    var xlsxExport = new FastReport.Export.OoXML.Excel2007Export();
                    report.Export(xlsxExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    var mhtExport = new FastReport.Export.Mht.MHTExport();
                    report.Export(mhtExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    var csvExport = new FastReport.Export.Csv.CSVExport();
                    report.Export(csvExport, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                // Unrecognised formats return an empty 200 response here too, after the data has
                // already been rewritten.
                default:
                    return Ok();
            }
        }
    }
}
