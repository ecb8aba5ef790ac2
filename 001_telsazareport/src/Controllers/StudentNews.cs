/*
 * Takes report rows as JSON in a POST body, fills in derived totals and percentages on those row
 * objects in place, and renders them through a FastReport template chosen per endpoint. Every
 * action follows the same order: a first pass computes per-row values, and a second pass computes
 * whole-set totals from what the first pass wrote. The request object is then wrapped in a
 * one-element list and registered under the name the template expects. The report is prepared and
 * exported to a memory stream in the format named by the route's type segment. The only shared
 * state is the injected Setting, whose report_path locates the template files.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;
using FastReport;
using FastReport.Export.Pdf;
using ClosedXML.Excel;
using braberio.Models;
using FastReport.Export.Image;
using FastReport.Export.OoXML;
using FastReport.Export.Mht;
using Microsoft.Extensions.Configuration;
using System.Security.Cryptography.X509Certificates;
using Microsoft.AspNetCore.Http.Features;
using FastReport.Export.Csv;

namespace braberio.Controllers
{
    /// <summary>
    /// Exposes four POST endpoints under reports/, grouped as "reports" in the API explorer; no
    /// action keeps state between requests beyond reading the injected setting.
    /// </summary>
    [SwaggerTag("สำหรับรายงานนักศึกษาเข้าใหม่", null)]
    public class StudentNews : Controller
    {
        /// <summary>
        /// Supplies report_path, which is prepended to each template file name by plain string
        /// concatenation, so it must already end with a directory separator for Load to find the
        /// file.
        /// </summary>
        private readonly Setting _setting;

        /// <summary>
        /// Setting arrives through dependency injection and is only read afterwards.
        /// </summary>
        public StudentNews(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// Computes each faculty row's share of the overall bachelors_degree count and returns the
        /// rendered report. Example: rows of 30 and 70 give total1 100, sum_percentage 30 and 70,
        /// and total2 100. An unrecognised type still prepares the report but ends in an empty 200
        /// response.
        /// </summary>
        [Route("reports/student_news_faculty/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        [HttpPost]
        public IActionResult GetStudentNewsFacultyReport([FromRoute] string type, [FromBody] student_news_faculty _student_news_faculty)
        {


            decimal percentSign = 100;

            List<student_news_faculty_detail> data = _student_news_faculty.data;
            // The Where predicate compares each value with itself, which for decimal? is true even
            // when both sides are null, so every row passes; Sum skips nulls and returns 0 for an
            // empty list.
            decimal? total1 = data.Where(d => d.bachelors_degree == d.bachelors_degree).Sum(o => o.bachelors_degree);

            foreach (student_news_faculty_detail detail in data)
            {
                detail.total1 = total1;
                // Rows with a zero count skip the division and keep whatever sum_percentage
                // arrived in the request body.
                if (detail.bachelors_degree != 0)
                {
                    detail.sum_percentage = (detail.bachelors_degree * percentSign) / total1;
                }
            }
            // This pass must follow the first one because it sums the sum_percentage values that
            // loop just set; the sum always covers the whole list, so every row gets the same
            // total2.
            foreach (student_news_faculty_detail detail in data)
            {
                var total2 = data.Where(d => d.sum_percentage == d.sum_percentage).Sum(o => o.sum_percentage); ;
                detail.total2 = total2;
            }


            // FastReport binds to an enumerable, so the single request object is wrapped in a
            // one-element list; the registration name must match the data source name inside the
            // .frx template.
            var dataSource = new List<student_news_faculty>() { _student_news_faculty };
            Report report = new Report();
            report.Load(_setting.report_path + "student_news_faculty.frx");
            report.RegisterData(dataSource, "student_news_faculty");
            report.Prepare();

            var ms = new MemoryStream();
            // Each case exports the prepared report and then rewinds the stream, because Export
            // leaves the position at the end and File() would otherwise send an empty body.
            switch (type)
            {

                case "pdf":
                    // PDF export
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/pdf");
                // "xls" and "xlsx" both produce the Excel 2007 format, served with the
                // application/vnd.ms-excel content type.
                case "xls":
                case "xlsx":
                    Excel2007Export xlsxExport = new Excel2007Export();
                    report.Export(xlsxExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-excel");
                case "mht":
                    // Web Archive export
                    MHTExport mhtExport = new MHTExport();
                    report.Export(mhtExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "multipart/related");
                case "csv":
                    // csv export
                    CSVExport csvExport = new CSVExport();
                    report.Export(csvExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "text/csv");

            }


            // Reached only when type matches none of the cases above.
            return Ok();
        }


        /// <summary>
        /// Splits each area row into science and social counts and gives each its percentage of the
        /// row total. Example: science 30 and social 10 give bachelors_degree_total 40,
        /// sum_percentage_science 75 and sum_percentage_social 25. The grand totals are also
        /// expressed as percentages of the combined count.
        /// </summary>
        [Route("reports/student_news_area/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        [HttpPost]
        public IActionResult GetStudentNewsAreaReport([FromRoute] string type, [FromBody] student_news_area _student_news_faculty)
        {

            decimal percentSign = 100;
            List<student_news_area_detail> data = _student_news_faculty.data;
            // Grand science and social counts across all rows, computed before the loops so each
            // row can receive them; the self-comparing filter keeps every row.
            decimal? total1 = data.Where(d => d.bachelors_degree_science == d.bachelors_degree_science).Sum(o => o.bachelors_degree_science);
            decimal? total2 = data.Where(d => d.bachelors_degree_social == d.bachelors_degree_social).Sum(o => o.bachelors_degree_social);


            foreach (student_news_area_detail detail in data)
            {
                // The row total must be set before the two percentage blocks read it; when it is
                // zero, both percentages are left as received.
                detail.bachelors_degree_total = detail.bachelors_degree_science + detail.bachelors_degree_social;
                detail.total1 = total1;
                if (detail.bachelors_degree_total != 0)
                {
                    detail.sum_percentage_science = (detail.bachelors_degree_science * percentSign) / detail.bachelors_degree_total;
                }

                if (detail.bachelors_degree_total != 0)
                {
                    detail.sum_percentage_social = (detail.bachelors_degree_social * percentSign) / detail.bachelors_degree_total;
                }
            }
            // Runs after every row total exists, since total3 is their sum. With total1 60, total2
            // 40 and total3 100, total4 and total5 come out as 60 and 40, the science and social
            // shares of the combined count.
            foreach (student_news_area_detail detail in data)
            {
                var total3 = data.Where(d => d.bachelors_degree_total == d.bachelors_degree_total).Sum(o => o.bachelors_degree_total); ;
                var total4 = data.Where(d => d.sum_percentage_science == d.sum_percentage_science).Sum(o => o.sum_percentage_science); ;
                var total5 = data.Where(d => d.sum_percentage_social == d.sum_percentage_social).Sum(o => o.sum_percentage_social); ;

                detail.total2 = total2;
                detail.total3 = total3;
                detail.total4 = (detail.total1 * percentSign) / detail.total3;
                detail.total5 = (detail.total2 * percentSign) / detail.total3;

            }

            var dataSource = new List<student_news_area>() { _student_news_faculty };
            Report report = new Report();
            // Uses the student_news_area.frx template; the next line registers the data under the
            // name student_news_area.
            report.Load(_setting.report_path + "student_news_area.frx");
            report.RegisterData(dataSource, "student_news_area");
            report.Prepare();

            var ms = new MemoryStream();
            // The same format dispatch as the faculty report: PDF, Excel 2007 for both Excel
            // names, web archive or CSV, each rewound before returning.
            switch (type)
            {

                case "pdf":
                    // PDF export
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export xlsxExport = new Excel2007Export();
                    report.Export(xlsxExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-excel");
                case "mht":
                    // Web Archive export
                    MHTExport mhtExport = new MHTExport();
                    report.Export(mhtExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "multipart/related");
                case "csv":
                    // csv export
                    CSVExport csvExport = new CSVExport();
                    report.Export(csvExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "text/csv");

            }


            return Ok();
        }

        /// <summary>
        /// Repeats the area calculation row for row but renders student_news_area_major.frx. It
        /// registers the data under the same name, student_news_area, so that template must use
        /// this name for its data source.
        /// </summary>
        [Route("reports/student_news_area_major/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        [HttpPost]
        public IActionResult GetStudentNewsAreaMajorReport([FromRoute] string type, [FromBody] student_news_area _student_news_faculty)
        {

            decimal percentSign = 100;
            List<student_news_area_detail> data = _student_news_faculty.data;
            decimal? total1 = data.Where(d => d.bachelors_degree_science == d.bachelors_degree_science).Sum(o => o.bachelors_degree_science);
            decimal? total2 = data.Where(d => d.bachelors_degree_social == d.bachelors_degree_social).Sum(o => o.bachelors_degree_social);


            foreach (student_news_area_detail detail in data)
            {
                detail.bachelors_degree_total = detail.bachelors_degree_science + detail.bachelors_degree_social; ;
                detail.total1 = total1;
                if (detail.bachelors_degree_total != 0)
                {
                    detail.sum_percentage_science = (detail.bachelors_degree_science * percentSign) / detail.bachelors_degree_total;
                }

                if (detail.bachelors_degree_total != 0)
                {
                    detail.sum_percentage_social = (detail.bachelors_degree_social * percentSign) / detail.bachelors_degree_total;
                }
            }
            // The second pass relies on bachelors_degree_total from the loop above, exactly as in
            // the area report.
            foreach (student_news_area_detail detail in data)
            {
                var total3 = data.Where(d => d.bachelors_degree_total == d.bachelors_degree_total).Sum(o => o.bachelors_degree_total); ;
                var total4 = data.Where(d => d.sum_percentage_science == d.sum_percentage_science).Sum(o => o.sum_percentage_science); ;
                var total5 = data.Where(d => d.sum_percentage_social == d.sum_percentage_social).Sum(o => o.sum_percentage_social); ;

                detail.total2 = total2;
                detail.total3 = total3;
                detail.total4 = (detail.total1 * percentSign) / detail.total3;
                detail.total5 = (detail.total2 * percentSign) / detail.total3;

            }

            var dataSource = new List<student_news_area>() { _student_news_faculty };
            Report report = new Report();
            report.Load(_setting.report_path + "student_news_area_major.frx");
            report.RegisterData(dataSource, "student_news_area");
            report.Prepare();

            var ms = new MemoryStream();
            // Format dispatch identical to the other endpoints; any other type falls through to
            // the empty Ok().
            switch (type)
            {

                case "pdf":
                    // PDF export
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export xlsxExport = new Excel2007Export();
                    report.Export(xlsxExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-excel");
                case "mht":
                    // Web Archive export
                    MHTExport mhtExport = new MHTExport();
                    report.Export(mhtExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "multipart/related");
                case "csv":
                    // csv export
                    CSVExport csvExport = new CSVExport();
                    report.Export(csvExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "text/csv");

            }


            return Ok();
        }

        /// <summary>
        /// Compares the fields suffixed 1 with those suffixed 2 in each row, computing percent
        /// change as (second − first) / first × 100 per row and across the grand totals. Zero or
        /// missing comparisons end up as 0 rather than null, so the template always receives a
        /// number.
        /// </summary>
        [Route("reports/student_news_year/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        [HttpPost]
        public IActionResult GetStudentNewsYearReport([FromRoute] string type, [FromBody] student_news_year _student_news_faculty)
        {

            decimal percentSign = 100;
            List<student_news_year_detail> data = _student_news_faculty.data;
            // Grand science and social counts for the side suffixed 1; their counterparts for the
            // side suffixed 2 are summed in the second pass.
            decimal? total1 = data.Where(d => d.bachelors_degree_science1 == d.bachelors_degree_science1).Sum(o => o.bachelors_degree_science1);
            decimal? total2 = data.Where(d => d.bachelors_degree_social1 == d.bachelors_degree_social1).Sum(o => o.bachelors_degree_social1);


            foreach (student_news_year_detail detail in data)
            {

                // The blocks below can overwrite one another, so their order decides the final row
                // totals. Example: science1 10, social1 0, science2 12, social2 5. The first block
                // sets total1 to 10, the second keeps 10, and the fourth sets total2 to 17.
                // Neither remaining block applies.
                if (detail.bachelors_degree_science1 != 0 || detail.bachelors_degree_social1 != 0)
                {
                    detail.bachelors_degree_total1 = detail.bachelors_degree_science1 + detail.bachelors_degree_social1;
                }

                if (detail.bachelors_degree_social1 == 0)
                {
                    detail.bachelors_degree_total1 = detail.bachelors_degree_science1;
                }
                if (detail.bachelors_degree_social1 == 0 && detail.bachelors_degree_social2 == 0)
                {
                    detail.bachelors_degree_total1 = detail.bachelors_degree_science1;
                    detail.bachelors_degree_total2 = detail.bachelors_degree_science2;
                }
                if (detail.bachelors_degree_science2 != 0 || detail.bachelors_degree_social2 != 0)
                {
                    detail.bachelors_degree_total2 = detail.bachelors_degree_science2 + detail.bachelors_degree_social2;
                }

                if (detail.bachelors_degree_science1 == 0 && detail.bachelors_degree_science2 == 0)
                {
                    detail.bachelors_degree_total2 = detail.bachelors_degree_social2;
                    detail.bachelors_degree_total1 = detail.bachelors_degree_social1;
                }

                // Change in the science count as a percentage of the first side. Example: science1
                // 10 and science2 12 give (2 / 10) × 100 = 20. The division happens before
                // multiplying by 100.
                if (detail.bachelors_degree_science1 != 0 && detail.bachelors_degree_science2 != 0)
                {
                    detail.sum_percentage_science = ((detail.bachelors_degree_science2 - detail.bachelors_degree_science1) / detail.bachelors_degree_science1) * percentSign;
                }

                if (detail.bachelors_degree_social1 != 0 && detail.bachelors_degree_social2 != 0)
                {
                    detail.sum_percentage_social = ((detail.bachelors_degree_social2 - detail.bachelors_degree_social1) / detail.bachelors_degree_social1) * percentSign;
                }

                // A zero on either side clears the percentage to null, overriding any value sent
                // in the request; the second pass later turns these nulls into 0.
                if (detail.bachelors_degree_science1 == 0 || detail.bachelors_degree_science2 == 0)
                {
                    detail.sum_percentage_science = null;
                }
                if (detail.bachelors_degree_social1 == 0 || detail.bachelors_degree_social2 == 0)
                {
                    detail.sum_percentage_social = null;
                }
            }
            // Must follow the first pass because total3 and total6 sum the row totals it set.
            // total1 and total4 are the grand science counts for the two sides, total2 and total5
            // the social ones, and total3 and total6 the combined counts.
            foreach (student_news_year_detail detail in data)
            {
                var total3 = data.Where(d => d.bachelors_degree_total1 == d.bachelors_degree_total1).Sum(o => o.bachelors_degree_total1); ;
                var total4 = data.Where(d => d.bachelors_degree_science2 == d.bachelors_degree_science2).Sum(o => o.bachelors_degree_science2); ;
                var total5 = data.Where(d => d.bachelors_degree_social2 == d.bachelors_degree_social2).Sum(o => o.bachelors_degree_social2); ;
                var total6 = data.Where(d => d.bachelors_degree_total2 == d.bachelors_degree_total2).Sum(o => o.bachelors_degree_total2); ;

                detail.total1 = total1;
                detail.total2 = total2;
                detail.total3 = total3;
                detail.total4 = total4;
                detail.total5 = total5;
                detail.total6 = total6;

                // Science change across the grand totals. Example: total1 40 and total4 50 give
                // (10 / 40) × 100 = 25. If either is zero, the next block sets total7 to 0
                // instead.
                if (detail.total1 != 0 && detail.total4 != 0)
                {
                    detail.total7 = ((detail.total4 - detail.total1) / detail.total1) * percentSign;
                }
                if (detail.total1 == 0 || detail.total4 == 0)
                {
                    detail.total7 = (decimal)0;
                }

                // The same rule for social counts: total8 is derived from total2 and total5, or is
                // 0 when either is zero.
                if (detail.total2 != 0 && detail.total5 != 0)
                {
                    detail.total8 = ((detail.total5 - detail.total2) / detail.total2) * percentSign;
                }

                if (detail.total2 == 0 || detail.total5 == 0)
                {
                    detail.total8 = (decimal)0;
                }



                // Percentages left null by the first pass become 0, so the template receives a
                // number for every row.
                if (detail.sum_percentage_science == null)
                {
                    detail.sum_percentage_science = (decimal)0;
                }
                if (detail.sum_percentage_social == null)
                {
                    detail.sum_percentage_social = (decimal)0;
                }
            }

            // Wrapped and registered under student_news_year, the data source name the
            // student_news_year.frx template must use.
            var dataSource = new List<student_news_year>() { _student_news_faculty };
            Report report = new Report();
            report.Load(_setting.report_path + "student_news_year.frx");
            report.RegisterData(dataSource, "student_news_year");
            report.Prepare();

            var ms = new MemoryStream();
            // Format dispatch identical to the other endpoints; Export runs on the prepared report
            // and the stream is rewound before File() returns it.
            switch (type)
            {

                case "pdf":
                    // PDF export
                    PDFExport pdfExport = new PDFExport();
                    report.Export(pdfExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/pdf");
                case "xls":
                case "xlsx":
                    Excel2007Export xlsxExport = new Excel2007Export();
                    report.Export(xlsxExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "application/vnd.ms-excel");
                case "mht":
                    // Web Archive export
                    MHTExport mhtExport = new MHTExport();
                    report.Export(mhtExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "multipart/related");
                case "csv":
                    // csv export
                    CSVExport csvExport = new CSVExport();
                    report.Export(csvExport, ms);
                    ms.Seek(0, System.IO.SeekOrigin.Begin);
                    return File(ms, "text/csv");

            }


            return Ok();
        }

    }

}
