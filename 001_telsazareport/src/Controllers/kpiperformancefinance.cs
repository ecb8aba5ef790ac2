/*
 * Builds a ten-column Excel worksheet of strategic-plan indicators grouped by strategic issue and
 * returns it as an .xlsx file. GetDetailKpiReport writes a merged title row and a heading row. For
 * each group it writes a shaded, merged label row, then one bordered row per indicator carrying
 * its unit, supervising, responsible and reporting people, plan value, result, achievement mark
 * and note. A row pointer and two running numbers are threaded through the nested loops. Only
 * after every row is written is the workbook serialised into the response.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;
using Microsoft.Extensions.Configuration;
using ClosedXML.Excel;
using FastReport.Export.Pdf;
using FastReport;
using System.Drawing;
using System.IO;

 
namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงานผลการปฏิบัติงานตัวชี้วัดแผนกลยุทธ์ทางการเงิน")]
    public class kpiperformancefinance : Controller
    {
        private readonly Setting _setting;
        public kpiperformancefinance(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// Handles POST reports/kpi_performance_finance/{type} with the body bound to
        /// kpi_performance_finance. The layout matches the five-column report, widened to columns A
        /// through J. Exceptions from malformed input leave the action unhandled.
        /// </summary>
        [HttpPost]
        [Route("reports/kpi_performance_finance/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetDetailKpiReport([FromRoute] string type, [FromBody] kpi_performance_finance _kpi)
        {
            var workbook = new XLWorkbook();

            var worksheet = workbook.Worksheets.Add("kpi");
            // The title merge covers A1:J1, one cell per data column. If a column is added or
            // removed, this range, the heading ranges and the per-row ranges below must all change
            // together.
            worksheet.Range("A1:J1").Merge().Value = "ผลการปฏิบัติงานตัวชี้วัดแผนกลยุทธ์ทางการเงิน (พ.ศ. " + _kpi.year_range + ") สถาบันตัวอย่าง ประจำปี " + _kpi.budget_year + " รอบ " + _kpi.budget_month + " เดือน";
            worksheet.Cell("A1").Style.Font.Bold = true;
            worksheet.Cell("A1").Style.Alignment.WrapText = true;
            worksheet.Cell("A2").Value = "ลำดับ";
            worksheet.Cell("A2").Style.Font.Bold = true;
            worksheet.Cell("B2").Value = "ตัวชี้วัด";
            worksheet.Cell("B2").Style.Font.Bold = true;
            worksheet.Cell("B2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("C2").Value = "หน่วยนับ";
            worksheet.Cell("C2").Style.Font.Bold = true;
            worksheet.Cell("C2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("D2").Value = "ผู้กำกับ";
            worksheet.Cell("D2").Style.Font.Bold = true;
            worksheet.Cell("D2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("E2").Value = "ผู้รับผิดชอบ";
            worksheet.Cell("E2").Style.Font.Bold = true;
            worksheet.Cell("E2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("F2").Value = "ผู้รวบรวมและรายงานผล";
            worksheet.Cell("F2").Style.Font.Bold = true;
            worksheet.Cell("F2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            // plan_year needs at least four characters, because Substring(2, 2) throws
            // ArgumentOutOfRangeException otherwise. For "1234" the heading shows "34".
            worksheet.Cell("G2").Value = "แผนปี " + _kpi.plan_year.Substring(2,2) ;
            worksheet.Cell("G2").Style.Font.Bold = true;
            worksheet.Cell("G2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("H2").Value = "ผลลัพธ์";
            worksheet.Cell("H2").Style.Font.Bold = true;
            worksheet.Cell("H2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("I2").Value = "บรรลุ √ ไม่บรรลุ X";
            worksheet.Cell("I2").Style.Font.Bold = true;
            worksheet.Cell("I2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Cell("J2").Value = "หมายเหตุ";
            worksheet.Cell("J2").Style.Font.Bold = true;
            worksheet.Cell("J2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            // The alignment and thin outline on both heading rows are applied after all ten
            // heading cells are filled.
            worksheet.Range("A2:J2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("A2:J2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.General;
            worksheet.Range("A2:J2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Range("A1:J1").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Range("A1:J1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("A1:J1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.General;

            // Widths are in Excel character units. Column H, which receives the result, is set
            // narrower than the plan column G.
            worksheet.Column(1).Width = 10;
            worksheet.Column(2).Width = 40;
            worksheet.Column(3).Width = 20;
            worksheet.Column(4).Width = 30;
            worksheet.Column(5).Width = 30;
            worksheet.Column(6).Width = 30;
            worksheet.Column(7).Width = 30;
            worksheet.Column(8).Width = 10;
            worksheet.Column(9).Width = 20;
            worksheet.Column(10).Width = 30;

            // A column-wide font covers the title and heading rows. Each data row re-applies the
            // same font to its own A–J range.
            worksheet.Column(1).Style.Font.FontName = "TH Sarabun New";
            worksheet.Column(1).Style.Font.FontSize = 16;
            worksheet.Column(2).Style.Font.FontName = "TH Sarabun New";
            worksheet.Column(2).Style.Font.FontSize = 16;
            worksheet.Column(3).Style.Font.FontName = "TH Sarabun New";
            worksheet.Column(3).Style.Font.FontSize = 16;
            worksheet.Column(4).Style.Font.FontName = "TH Sarabun New";
            worksheet.Column(4).Style.Font.FontSize = 16;
            worksheet.Column(5).Style.Font.FontName = "TH Sarabun New";
            worksheet.Column(5).Style.Font.FontSize = 16;
            worksheet.Column(6).Style.Font.FontName = "TH Sarabun New";
            worksheet.Column(6).Style.Font.FontSize = 16;
            worksheet.Column(7).Style.Font.FontName = "TH Sarabun New";
            worksheet.Column(7).Style.Font.FontSize = 16;
            worksheet.Column(8).Style.Font.FontName = "TH Sarabun New";
            worksheet.Column(8).Style.Font.FontSize = 16;
            worksheet.Column(9).Style.Font.FontName = "TH Sarabun New";
            worksheet.Column(9).Style.Font.FontSize = 16;
            worksheet.Column(10).Style.Font.FontName = "TH Sarabun New";
            worksheet.Column(10).Style.Font.FontSize = 16;

            // i starts at row 3, under the title and heading rows. k is the running indicator
            // number shared across all groups. j is the group number. For example, groups of three
            // and two indicators fill row 3 (group 1), rows 4–6 (items 1–3), row 7 (group 2) and
            // rows 8–9 (items 4–5).
            int k = 1, i = 3, j = 1;



            if (_kpi != null)
            {
                // An empty header_data list leaves only the two heading rows in the file.
                foreach (var h in _kpi.header_data)
                {
                    //ประเด็นยุทธ์ศาสตร์ที่
                    string a = "ประเด็นยุทธ์ศาสตร์ที่ "+j.ToString()+" "+h.strategic_issues;
                    // Unlike the five-column report, the label joins the group number and
                    // strategic_issues with a single space and no colon. j is bumped after use, so
                    // numbering starts at 1.
                    j = j+1;
                    worksheet.Cell(i, 1).SetValue(a).Style.Font.Bold = true;
                    worksheet.Cell(i, 1).Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Cell(i, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Dotted;
                    // Merging A through J turns the group row into one shaded band across the
                    // whole table. Styles set on the first cell afterwards apply to the merged
                    // block.
                    worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 10)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                    // CenterContinuous centres the label across the band instead of inside column
                    // A.
                    worksheet.Cell(i, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.CenterContinuous;
                    worksheet.Cell(i, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    // The thin right edge on column J closes the outer border next to the dotted
                    // group cell.
                    worksheet.Cell(i, 10).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    i = i + 1;

                    foreach (var d in h.data)
                    {
                        // The ten values map one-to-one onto the headings in row 2, so reordering
                        // them means reordering those headings too.
                        worksheet.Cell(i, 1).Value = k;
                        worksheet.Cell(i, 2).Value = d.name;
                        worksheet.Cell(i, 3).Value = d.unit;
                        worksheet.Cell(i, 4).Value = d.director;
                        worksheet.Cell(i, 5).Value = d.responsible_person;
                        worksheet.Cell(i, 6).Value = d.compiler_reporter;
                        // Plan and result go into columns G and H, matching the headings built
                        // from plan_year and the result label.
                        worksheet.Cell(i, 7).Value = d.plan_value;
                        worksheet.Cell(i, 8).Value = d.result;
                        worksheet.Cell(i, 9).Value = d.achieve;
                        worksheet.Cell(i, 10).Value = d.note;

                        // Alignment is set per data row because the heading-row range styling
                        // above does not reach these rows.
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 10)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.General;
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 10)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        
                        // Each cell gets its own thin outline, so every indicator row forms closed
                        // grid cells across all ten columns.
                        worksheet.Cell(i, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(i, 1).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(i, 1).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(i, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(i, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(i, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(i, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(i, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(i, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(i, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(i, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(i, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Wrapping lets long names, people and notes grow the row height instead
                        // of spilling into neighbouring cells.
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 10)).Style.Alignment.WrapText = true;
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 10)).Style.Font.FontName = "TH Sarabun New";
                        worksheet.Range(worksheet.Cell(i, 1), worksheet.Cell(i, 10)).Style.Font.FontSize = 16;


                        // Both counters move once per indicator, while group rows move only i.
                        // This keeps the sequence numbers consecutive even though the sheet rows
                        // skip.
                        i = i + 1;
                        k = k + 1;
                    }
                  
                }

            }



            // The stream is disposed when the using block ends. ToArray has already copied every
            // byte by then, so the returned content stays valid.
            using (var stream = new MemoryStream())
            {
                workbook.SaveAs(stream);
                var content = stream.ToArray();

                // The file name is the server's local time as a 14-digit yyyyMMddHHmmss string
                // plus .xlsx, so two reports produced in the same second share a name.
                var filename = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                return File(
                   content,
                   "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                   filename + ".xlsx");
            }
        }
    }
}
