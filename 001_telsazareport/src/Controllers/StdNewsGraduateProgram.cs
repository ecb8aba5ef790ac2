/*
 * Builds four graduate-program enrollment reports, each served by an HTTP POST action. Each action
 * takes a JSON body whose data list holds per-row counts and writes derived totals and percentages
 * back into those same row objects. Column grand totals are summed once across all rows before the
 * loop and then copied onto every row, so each row carries both its own figures and the
 * report-wide ones. Each action then loads its .frx template from the configured report path,
 * registers the body under a fixed name, prepares the report and exports it in the format named by
 * the route's type segment. The only state shared between actions is the injected Setting.
 */
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models;

using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.Mht;
using FastReport.Export.Csv;
using FastReport.Export.OoXML;
using System.Data;

namespace braberio.Controllers
{
    /// <summary>
    /// Each action computes its figures in place on the posted model and then renders it. No state
    /// is kept between requests beyond the injected settings.
    /// </summary>
    [SwaggerTag("สำหรับรายงานนักศึกษาเข้าใหม่หลักสูตรบัณฑิตศึกษา")]
    public class StdNewsGraduateProgram : Controller
    {
        /// <summary>
        /// Holds report_path, which is joined directly to each template file name, so it must end
        /// with a path separator.
        /// </summary>
        private readonly Setting _setting;
        /// <summary>
        /// Setting comes from dependency injection and is only read here.
        /// </summary>
        public StdNewsGraduateProgram(Setting setting)
        {
            _setting = setting;
        }

        #region Mudelor ครั้งแรก
        /// <summary>
        /// The route's type segment picks the output format. Rows are changed in place, so the
        /// rendered report reads the calculated fields straight from the posted objects.
        /// </summary>
        [HttpPost]
        [Route("reports/student_news_graduate_program/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStudentNewsGraduateProgramReport([FromRoute] string type, [FromBody] student_news_graduate_program _student_news_faculty)
        {
            int percentSign = 100;
            // dataCollection and _student_news_faculty.data are the same list, so edits made in
            // the loop land in the object that is later registered with the report. A null data
            // list makes the Sum calls throw.
            List<student_news_graduate_program_detail> dataCollection = _student_news_faculty.data;
            // Grand totals per degree column across all rows. Sum over decimal? skips null entries
            // and returns 0 for an empty list.
            decimal? total1_cal = _student_news_faculty.data.Where(d => d.ph_degree == d.ph_degree).Sum(o => o.ph_degree);
            decimal? total2_cal = _student_news_faculty.data.Where(d => d.ph_master_degree == d.ph_master_degree).Sum(o => o.ph_master_degree);
            decimal? total3_cal = _student_news_faculty.data.Where(d => d.master_degree == d.master_degree).Sum(o => o.master_degree);

            foreach (var dataDetail in dataCollection)
            {
                // Every row receives the same three grand totals, so the template can print them
                // from any row.
                dataDetail.total1 = total1_cal;
                dataDetail.total2 = total2_cal;
                dataDetail.total3 = total3_cal;
                // sum1 is the overall grand total. If any column total is null, lifted addition
                // makes sum1 null.
                decimal? sum1 = dataDetail.total1 + dataDetail.total2 + dataDetail.total3;

                var total4 = dataDetail.ph_degree + dataDetail.ph_master_degree + dataDetail.master_degree;
                // The row's share of the grand total, as a percentage. Example: row counts 2, 3
                // and 5 (row total 10) against grand totals 20, 30 and 50 (sum1 100) give 10 * 100
                // / 100 = 10. A sum1 of zero makes decimal division throw DivideByZeroException; a
                // null operand yields null instead.
                var total5 = total4 * percentSign / sum1;

                // sum_degree is set only when some count is non-zero. An all-zero row keeps
                // whatever value the request sent.
                if (!(dataDetail.ph_degree == 0 && dataDetail.ph_master_degree == 0 && dataDetail.master_degree == 0))
                {
                    dataDetail.sum_degree = dataDetail.ph_degree + dataDetail.ph_master_degree + dataDetail.master_degree;
                }

                dataDetail.sum_percentage = total5;
                // total4 repeats the grand total sum1 on each row.
                dataDetail.total4 = total1_cal + total2_cal + total3_cal;
                dataDetail.total5 = total5;
            }
            // FastReport binds to a collection, so the single request body is wrapped in a
            // one-element list. The template reaches the detail rows through the body's data
            // property.
            List<student_news_graduate_program> dataSource = new List<student_news_graduate_program>()
            {
                _student_news_faculty
            };

            Report report = new Report();
            // Plain string concatenation of folder and file name. A template that does not exist
            // makes Load throw.
            report.Load(_setting.report_path + "student_news_graduate_program.frx");
            // The name passed here must match the data source name the template refers to, or its
            // bands bind to nothing.
            report.RegisterData(dataSource, "student_news_graduate_program");
            // Prepare must run before any export, because export writes the prepared pages.
            report.Prepare();

            // Not disposed here: the File result writes it to the response and then disposes it.
            MemoryStream stream = new MemoryStream();
            // type is matched case-sensitively, so "PDF" falls through to default.
            switch (type)
            {
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    // Rewind after export; without it the response would start reading at the end
                    // of the stream and send an empty body.
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                // Both xls and xlsx produce the Office Open XML workbook from Excel2007Export,
                // served under the application/vnd.ms-excel type.
                case "xls":
                case "xlsx":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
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

                // Any other type returns 200 with an empty body, after the report has already been
                // prepared.
                default:
                    return Ok();
            }

        }
        #endregion

        #region Culum
        /// <summary>
        /// Same pipeline as the first report, but each degree level is split into science and
        /// social columns. This gives six grand totals plus both per-row and report-wide
        /// science/social shares.
        /// </summary>
        [HttpPost]
        [Route("reports/student_graduate_program_area/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStudentGraduateProgramAreaReport([FromRoute] string type, [FromBody] student_graduate_program_area _student_news_faculty)
        {
            int percentSign = 100;
            List<student_news_graduate_programs_detail> dataCollection = _student_news_faculty.data;
            // Grand totals of ph_degree_science, ph_degree_social, ph_master_science,
            // ph_master_social, master_science and master_social, in that order, across all rows.
            decimal? total1_cal = _student_news_faculty.data.Where(d => d.ph_degree_science == d.ph_degree_science).Sum(o => o.ph_degree_science);
            decimal? total2_cal = _student_news_faculty.data.Where(d => d.ph_degree_social == d.ph_degree_social).Sum(o => o.ph_degree_social);
            decimal? total3_cal = _student_news_faculty.data.Where(d => d.ph_master_science == d.ph_master_science).Sum(o => o.ph_master_science);
            decimal? total4_cal = _student_news_faculty.data.Where(d => d.ph_master_social == d.ph_master_social).Sum(o => o.ph_master_social);
            decimal? total5_cal = _student_news_faculty.data.Where(d => d.master_science == d.master_science).Sum(o => o.master_science);
            decimal? total6_cal = _student_news_faculty.data.Where(d => d.master_social == d.master_social).Sum(o => o.master_social);
            foreach (var dataDetail in dataCollection)
            {
                var ph1 = dataDetail.ph_degree_science + dataDetail.master_science;
                var ph2 = dataDetail.ph_degree_social + dataDetail.master_social;
                var ph3 = dataDetail.ph_degree_science + dataDetail.master_science;
                var ph4 = dataDetail.ph_degree_science + dataDetail.ph_master_science + dataDetail.master_science + dataDetail.ph_degree_social + dataDetail.ph_master_social + dataDetail.master_social;

                // Per-row level totals add science and social together for each of the three
                // levels.
                dataDetail.ph_total = dataDetail.ph_degree_science + dataDetail.ph_degree_social; //6
                dataDetail.ph_master_total = dataDetail.ph_master_science + dataDetail.ph_master_social; //7
                dataDetail.master_total = dataDetail.master_science + dataDetail.master_social; //8
                dataDetail.total1 = total1_cal; //1
                dataDetail.total2 = total2_cal; //2
                // total1 to total9 lay out the column grand totals as science, social and combined
                // for each level; for example, total3 = total1 + total2.
                dataDetail.total3 = total1_cal + total2_cal; //3
                dataDetail.total4 = total3_cal; //4
                dataDetail.total5 = total4_cal; //5
                dataDetail.total6 = total3_cal + total4_cal; //45
                dataDetail.total7 = total5_cal; //7
                dataDetail.total8 = total6_cal; //8
                dataDetail.total9 = total5_cal + total6_cal; //9
                dataDetail.sum_degree_science = dataDetail.ph_degree_science + dataDetail.ph_master_science + dataDetail.master_science; //10
                dataDetail.sum_degree_social = dataDetail.ph_degree_social + dataDetail.ph_master_social + dataDetail.master_social; //11
                // total10 is the science grand total and total11 the social grand total across all
                // levels. total12 is their sum, the report-wide grand total.
                dataDetail.total10 = dataDetail.total1 + dataDetail.total4 + dataDetail.total7; //14
                dataDetail.total11 = dataDetail.total2 + dataDetail.total5 + dataDetail.total8; //18
                dataDetail.sum_degree = ph4; //12
                dataDetail.total12 = dataDetail.total10 + dataDetail.total11; //19
                // This guard keeps an all-zero row from dividing by zero; such a row keeps its
                // incoming percentage values.
                if (dataDetail.sum_degree_science + dataDetail.sum_degree_social != 0)
                {
                    var cal1 = dataDetail.ph_degree_science + dataDetail.ph_master_science + dataDetail.master_science;
                    // Science share of the row. Example: science counts summing to 3 and social
                    // counts to 1 give 3 * 100 / 4 = 75, and the social share below gives 25. The
                    // two add up to 100 apart from decimal rounding.
                    var percent1 = cal1 * percentSign / (dataDetail.sum_degree_science + dataDetail.sum_degree_social);
                    dataDetail.sum_percentage_science = percent1;

                    var cal2 = dataDetail.ph_degree_social + dataDetail.ph_master_social + dataDetail.master_social;
                    var percent2 = cal2 * percentSign / (dataDetail.sum_degree_science + dataDetail.sum_degree_social);
                    dataDetail.sum_percentage_social = percent2;
                }

                // Report-wide science and social shares, recomputed identically on every row.
                // Unlike the row shares there is no zero guard, so a total12 of zero (all counts
                // zero) makes decimal division throw. Example: total10 60 and total11 40 give
                // total12 100, so total13 is 60 and total14 is 40.
                var p1 = dataDetail.total10 * percentSign  / dataDetail.total12;
                dataDetail.total13 = p1;

                var p2 = dataDetail.total11 * percentSign / dataDetail.total12;
                dataDetail.total14 = p2;
            }
            List<student_graduate_program_area> dataSource = new List<student_graduate_program_area>()
            {
                _student_news_faculty
            };
            // Same load, register, prepare and export sequence as the first report, using this
            // report's own template and data source name.
            Report report = new Report();
            report.Load(_setting.report_path + "student_graduate_program_area.frx");
            report.RegisterData(dataSource, "student_graduate_program_area");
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
                case "xlsx":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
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

        #endregion

        #region Bangsabpawitaya
        /// <summary>
        /// Same pipeline over science and social columns at three levels, with the report-wide
        /// shares guarded against zero.
        /// </summary>
        [HttpPost]
        [Route("reports/student_graduate_program_faculty/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStudentGraduateProgramFacultyReport([FromRoute] string type, [FromBody] student_graduate_program_faculty _student_news_faculty)
        {
            int percentSign = 100;
            List<student_graduate_program_faculty_detail> dataCollection = _student_news_faculty.data;
            // Column grand totals across all rows. The science totals become total1 to total3 and
            // the social totals total5 to total7 on every row.
            decimal? ph_degree_science = dataCollection.Where(d => d.ph_degree_science == d.ph_degree_science).Sum(o => o.ph_degree_science);
            decimal? ph_master_degree_science = dataCollection.Where(d => d.ph_master_degree_science == d.ph_master_degree_science).Sum(o => o.ph_master_degree_science);
            decimal? master_science = dataCollection.Where(d => d.master_science == d.master_science).Sum(o => o.master_science);
            decimal? sum_degree_ph = dataCollection.Where(d => d.sum_degree_ph == d.sum_degree_ph).Sum(o => o.sum_degree_ph);
            decimal? ph_degree_social = dataCollection.Where(d => d.ph_degree_social == d.ph_degree_social).Sum(o => o.ph_degree_social);
            decimal? ph_master_degree_social = dataCollection.Where(d => d.ph_master_degree_social == d.ph_master_degree_social).Sum(o => o.ph_master_degree_social);
            decimal? master_social = dataCollection.Where(d => d.master_social == d.master_social).Sum(o => o.master_social);
            decimal? social_total = dataCollection.Where(d => d.social_total == d.social_total).Sum(o => o.social_total);

            foreach (var dataDetail in dataCollection)
            {
                decimal? science_total = dataDetail.science_total + dataDetail.social_total;

                dataDetail.total1 = ph_degree_science; //a1
                dataDetail.total2 = ph_master_degree_science; //a2
                dataDetail.total3 = master_science; //a3
                // science_total and social_total are overwritten with this row's sums. The
                // percentage block below must run after both assignments, so it divides by freshly
                // computed row totals rather than the values sent in the request.
                dataDetail.science_total = dataDetail.ph_degree_science + dataDetail.ph_master_degree_science + dataDetail.master_science; //4
                dataDetail.total4 = dataDetail.total1 + dataDetail.total2 + dataDetail.total3; //5
                dataDetail.total5 = ph_degree_social; //b1
                dataDetail.total6 = ph_master_degree_social; //b2
                dataDetail.total7 = master_social; //b3
                dataDetail.social_total = dataDetail.ph_degree_social + dataDetail.ph_master_degree_social + dataDetail.master_social; //9
                // total8 is the social grand total, mirroring total4 for science.
                dataDetail.total8 = dataDetail.total5 + dataDetail.total6 + dataDetail.total7;
                dataDetail.sum_degree_ph = dataDetail.ph_degree_science + dataDetail.ph_degree_social; //6 
                dataDetail.sum_degree_ph_master = dataDetail.ph_master_degree_science + dataDetail.ph_master_degree_social; //7 
                dataDetail.sum_degree_master = dataDetail.master_science + dataDetail.master_social; //8
                dataDetail.sum_degree = dataDetail.sum_degree_ph + dataDetail.sum_degree_ph_master + dataDetail.sum_degree_master; //9
                // total9 to total11 combine the science and social grand totals per level. total12
                // is the report-wide grand total, equal to total4 + total8.
                dataDetail.total9 = dataDetail.total1 + dataDetail.total5;
                dataDetail.total10 = dataDetail.total2 + dataDetail.total6;
                dataDetail.total11 = dataDetail.total3 + dataDetail.total7;
                dataDetail.total12 = dataDetail.total9 + dataDetail.total10 + dataDetail.total11;

                // Row shares of science and social; an all-zero row leaves the incoming percentage
                // fields untouched. Example: a row with science 6 and social 2 gives 75 and 25.
                if (dataDetail.science_total + dataDetail.social_total != 0)
                {
                    var sum_percentage_science = dataDetail.ph_degree_science + dataDetail.ph_master_degree_science + dataDetail.master_science;
                    var percentage_science = sum_percentage_science * percentSign / (dataDetail.science_total + dataDetail.social_total);
                    dataDetail.sum_percentage_science = percentage_science;

                    var sum_percentage_social = dataDetail.ph_degree_social + dataDetail.ph_master_degree_social + dataDetail.master_social;
                    var percentage_social = sum_percentage_social * percentSign / (dataDetail.science_total + dataDetail.social_total);
                    dataDetail.sum_percentage_social = percentage_social;
                }

                // Report-wide science share, set only when both totals are non-zero; otherwise
                // total13 keeps its incoming value. Example: total4 30, total8 70 and total12 100
                // give total13 30 and total14 70.
                if (dataDetail.total4 != 0 && dataDetail.total12 != 0)
                {
                    var p1 = dataDetail.total4 * percentSign / dataDetail.total12;
                    dataDetail.total13 = p1;
                }

                if (dataDetail.total8 != 0 && dataDetail.total12 != 0)
                {
                    var p2 = dataDetail.total8 * percentSign / dataDetail.total12;
                    dataDetail.total14 = p2;
                }
            }

            List<student_graduate_program_faculty> dataSource = new List<student_graduate_program_faculty>()
            {
                _student_news_faculty
            };
            // Same load, register, prepare and export sequence, with this report's template and
            // data source name.
            Report report = new Report();
            report.Load(_setting.report_path + "student_graduate_program_faculty.frx");
            report.RegisterData(dataSource, "student_graduate_program_faculty");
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
                case "xlsx":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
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
        #endregion

        #region Mudelor ที่สอง
        /// <summary>
        /// Compares two periods, suffixed 1 and 2, over the same columns. It totals each period per
        /// row and report-wide, then computes the percentage change from period 1 to period 2.
        /// </summary>
        [HttpPost]
        [Route("reports/student_graduate_program_year/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStudentGraduateProgramYearReport([FromRoute] string type, [FromBody] student_graduate_program_year _student_news_faculty)
        {

            int percentSign = 100;
            List<student_graduate_program_year_detail> dataCollection = _student_news_faculty.data;
            // Twelve column grand totals, six per period, summed across all rows before the loop.
            decimal? ph_degree_science1 = _student_news_faculty.data.Where(d => d.ph_degree_science1 == d.ph_degree_science1).Sum(o => o.ph_degree_science1);
            decimal? ph_master_degree_science1 = _student_news_faculty.data.Where(d => d.ph_master_degree_science1 == d.ph_master_degree_science1).Sum(o => o.ph_master_degree_science1);
            decimal? master_science1 = _student_news_faculty.data.Where(d => d.master_science1 == d.master_science1).Sum(o => o.master_science1);
            decimal? ph_degree_social1 = _student_news_faculty.data.Where(d => d.ph_degree_social1 == d.ph_degree_social1).Sum(o => o.ph_degree_social1);
            decimal? ph_master_degree_social1 = _student_news_faculty.data.Where(d => d.ph_master_degree_social1 == d.ph_master_degree_social1).Sum(o => o.ph_master_degree_social1);
            decimal? master_social1 = _student_news_faculty.data.Where(d => d.master_social1 == d.master_social1).Sum(o => o.master_social1);
            decimal? ph_degree_science2 = _student_news_faculty.data.Where(d => d.ph_degree_science2 == d.ph_degree_science2).Sum(o => o.ph_degree_science2);
            decimal? ph_master_degree_science2 = _student_news_faculty.data.Where(d => d.ph_master_degree_science2 == d.ph_master_degree_science2).Sum(o => o.ph_master_degree_science2);
            decimal? master_science2 = _student_news_faculty.data.Where(d => d.master_science2 == d.master_science2).Sum(o => o.master_science2);
            decimal? ph_degree_social2 = _student_news_faculty.data.Where(d => d.ph_degree_social2 == d.ph_degree_social2).Sum(o => o.ph_degree_social2);
            decimal? ph_master_degree_social2 = _student_news_faculty.data.Where(d => d.ph_master_degree_social2 == d.ph_master_degree_social2).Sum(o => o.ph_master_degree_social2);
            decimal? master_social2 = _student_news_faculty.data.Where(d => d.master_social2 == d.master_social2).Sum(o => o.master_social2);
            foreach (var dataDetail in dataCollection)
            {
                // Row totals for period 1: science, social and combined.
                dataDetail.science_total1 = dataDetail.ph_degree_science1 + dataDetail.ph_master_degree_science1 + dataDetail.master_science1; //20
                dataDetail.social_total1 = dataDetail.ph_degree_social1 + dataDetail.ph_master_degree_social1 + dataDetail.master_social1; //21
                dataDetail.science_social_total1 = dataDetail.science_total1 + dataDetail.social_total1; //52                
                // total1 to total9 hold the period-1 grand totals, with total4 as science, total8
                // as social and total9 as combined. total10 to total18 repeat that layout for
                // period 2, using total13, total17 and total18.
                dataDetail.total1 = ph_degree_science1;
                dataDetail.total2 = ph_master_degree_science1;
                dataDetail.total3 = master_science1;
                dataDetail.total4 = dataDetail.total1 + dataDetail.total2 + dataDetail.total3; //20
                dataDetail.total5 = ph_degree_social1;
                dataDetail.total6 = ph_master_degree_social1;
                dataDetail.total7 = master_social1;
                dataDetail.total8 = dataDetail.total5 + dataDetail.total6 + dataDetail.total7; //21
                dataDetail.total9 = dataDetail.total4 + dataDetail.total8; //52
                // Row totals for period 2, built the same way as period 1.
                dataDetail.science_total2 = dataDetail.ph_degree_science2 + dataDetail.ph_master_degree_science2 + dataDetail.master_science2;
                dataDetail.social_total2 = dataDetail.ph_degree_social2 + dataDetail.ph_master_degree_social2 + dataDetail.master_social2;
                dataDetail.science_social_total2 = dataDetail.science_total2 + dataDetail.social_total2;
                dataDetail.total10 = ph_degree_science2;
                dataDetail.total11 = ph_master_degree_science2;
                dataDetail.total12 = master_science2;
                dataDetail.total13 = dataDetail.total10 + dataDetail.total11 + dataDetail.total12;
                dataDetail.total14 = ph_degree_social2;
                dataDetail.total15 = ph_master_degree_social2;
                dataDetail.total16 = master_social2;
                dataDetail.total17 = dataDetail.total14 + dataDetail.total15 + dataDetail.total16;
                dataDetail.total18 = dataDetail.total13 + dataDetail.total17;

                if (dataDetail.science_total2 != 0 && (dataDetail.science_total1 != 0))
                {
                    // Relative change from period 1 to period 2. Example: science_total1 20 and
                    // science_total2 25 give (25 - 20) / 20 * 100 = 25; a drop to 15 gives -25.
                    dataDetail.sum_percentage_science = ((dataDetail.science_total2 - dataDetail.science_total1) / dataDetail.science_total1) * percentSign;
                }

                // These checks run after the change calculation and force 0 whenever either period
                // total is zero. A zero baseline therefore reports 0 instead of dividing by zero,
                // and a fall to zero reports 0 instead of -100.
                if (dataDetail.science_total2 == 0)
                {
                    dataDetail.sum_percentage_science = 0;
                }
                if (dataDetail.science_total1 == 0)
                {
                    dataDetail.sum_percentage_science = 0;
                }

                // Social change, with the same formula and the same zero overrides as science.
                if (dataDetail.social_total2 != 0 && (dataDetail.social_total1 != 0))
                {
                    dataDetail.sum_percentage_social = ((dataDetail.social_total2 - dataDetail.social_total1) / dataDetail.social_total1) * percentSign;
                }

                if (dataDetail.social_total2 == 0)
                {
                    dataDetail.sum_percentage_social = 0;
                }
                if (dataDetail.social_total1 == 0)
                {
                    dataDetail.sum_percentage_social = 0;
                }
                // A change left null is shown as 0. Lifted arithmetic produces null when a period
                // total is null.
                if (dataDetail.sum_percentage_science == null)
                {
                    dataDetail.sum_percentage_science = 0;
                }
                if (dataDetail.sum_percentage_social == null)
                {
                    dataDetail.sum_percentage_social = 0;
                }
                // Report-wide change per subject, computed only when both period totals are
                // non-zero. Otherwise total19 and total20 keep their incoming values and are not
                // reset to 0. Example: total4 40 and total13 50 give 25.
                if (dataDetail.total4 != 0 && (dataDetail.total13 != 0))
                {
                    dataDetail.total19 = ((dataDetail.total13 - dataDetail.total4) / dataDetail.total4) * percentSign;
                }

                if (dataDetail.total8 != 0 && (dataDetail.total17 != 0))
                {
                    dataDetail.total20 = ((dataDetail.total17 - dataDetail.total8) / dataDetail.total8) * percentSign;
                }
            }

            List<student_graduate_program_year> dataSource = new List<student_graduate_program_year>()
            {
                _student_news_faculty
            };
            // Same load, register, prepare and export sequence, with this report's template and
            // data source name.
            Report report = new Report();
            report.Load(_setting.report_path + "student_graduate_program_year.frx");
            report.RegisterData(dataSource, "student_graduate_program_year");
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
                case "xlsx":
                    Excel2007Export xls = new Excel2007Export();
                    report.Export(xls, stream);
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
        #endregion

    }
}
