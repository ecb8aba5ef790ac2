/*
 * Builds a KPI financial-strategy report as an Excel workbook from a posted model and returns it
 * as a file download. The single action writes a merged title in row 1 and a two-row header in
 * rows 2–3 across columns A to O. Starting at row 4, it walks each entry of header_data: it writes
 * one merged, shaded heading row for the strategic issue, followed by one bordered row per item in
 * that entry's data list. A running cursor tracks the current sheet row. Two counters number the
 * issue headings and the item rows. The finished workbook is serialised to memory and sent back as
 * an .xlsx attachment.
 */
using System;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;
using ClosedXML.Excel;
using System.IO;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงานตัวชี้วัดแผนกลยุทธ์ทางการเงิน")]
    public class kpi_financial_strategy : Controller
    {
        private readonly Models.Setting _setting;

        public kpi_financial_strategy(Models.Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// POST action that returns the workbook bytes rather than JSON. The body model supplies
        /// the title parts, six plan-year labels and the grouped rows. Each plan_yearN string must
        /// have at least four characters, or Substring(2, 2) throws.
        /// </summary>
        [HttpPost]
        [Route("reports/kpi_financial_strategy/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetDetailKpiReport([FromRoute] string type, [FromBody] Models.kpi_financial _kpi)
        {
            // The workbook lives only for this request, and a single sheet named "kpi" holds the
            // whole report.
            XLWorkbook excelWB_new = new XLWorkbook();
            var ws1_new = excelWB_new.Worksheets.Add("kpi");
            // The title spans all fifteen report columns, A through O, so it sits centred over the
            // table. It embeds year_range and budget_year exactly as they arrive in the body.
            ws1_new.Range("A1:O1").Merge().Value = @"ตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;
            ws1_new.Cell("A1").Style.Font.Bold = true;
            // Wrapping lets a long title break inside the merged row 1 instead of spilling past
            // column O.
            ws1_new.Cell("A1").Style.Alignment.WrapText = true;

            //เขียนหัว
            ws1_new.Range("A2:A3").Merge().Value = @$"ลำดับ";
            ws1_new.Cell("A2").Style.Font.Bold = true;
            ws1_new.Range("A2:A3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws1_new.Range("B2:B3").Merge().Value = @$"มิติ";
            ws1_new.Cell("B2").Style.Font.Bold = true;
            ws1_new.Range("B2:B3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws1_new.Range("C2:C3").Merge().Value = @$"วัตถุประสงค์เชิงยุทธ์ศาสตร์";
            ws1_new.Cell("C2").Style.Font.Bold = true;
            ws1_new.Range("C2:C3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws1_new.Range("D2:D3").Merge().Value = @"ตัวชี้วัด";
            ws1_new.Cell("D2").Style.Font.Bold = true;
            ws1_new.Range("D2:D3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws1_new.Range("E2:E3").Merge().Value = @$"หน่วยนับ";
            ws1_new.Cell("E2").Style.Font.Bold = true;
            ws1_new.Range("E2:E3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            // Substring(2, 2) keeps the third and fourth characters of the plan year. For "2566"
            // the label becomes "แผนปี 66". A string shorter than four characters throws
            // ArgumentOutOfRangeException, and a null string throws NullReferenceException.
            ws1_new.Range("F2:F3").Merge().Value = @$"แผนปี " + _kpi.plan_year1.Substring(2, 2);
            ws1_new.Cell("F2").Style.Font.Bold = true;
            ws1_new.Range("F2:F3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws1_new.Range("G2:G3").Merge().Value = @$"แผนปี " + _kpi.plan_year2.Substring(2, 2);
            ws1_new.Cell("G2").Style.Font.Bold = true;
            ws1_new.Range("G2:G3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws1_new.Range("H2:H3").Merge().Value = @$"แผนปี " + _kpi.plan_year3.Substring(2, 2);
            ws1_new.Cell("H2").Style.Font.Bold = true;
            ws1_new.Range("H2:H3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws1_new.Range("I2:I3").Merge().Value = @$"แผนปี " + _kpi.plan_year4.Substring(2, 2);
            ws1_new.Cell("I2").Style.Font.Bold = true;
            ws1_new.Range("I2:I3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws1_new.Range("J2:J3").Merge().Value = @$"แผนปี " + _kpi.plan_year5.Substring(2, 2);
            ws1_new.Cell("J2").Style.Font.Bold = true;
            ws1_new.Range("J2:J3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws1_new.Range("K2:K3").Merge().Value = @$"แผนปี " + _kpi.plan_year6.Substring(2, 2);
            ws1_new.Cell("K2").Style.Font.Bold = true;
            ws1_new.Cell("K2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1_new.Range("K2:K3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws1_new.Range("L2:L3").Merge().Value = @"ผู้กำกับ";
            ws1_new.Cell("L2").Style.Font.Bold = true;
            ws1_new.Range("L2:L3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws1_new.Range("M2:M3").Merge().Value = @"ผู้รับผิดชอบตัวชี้วัด";
            ws1_new.Cell("M2").Style.Font.Bold = true;
            ws1_new.Cell("M2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            // Here the merge is done first, and the value is then set on the top-left cell N2. A
            // merged range shows only its first cell's value, so this gives the same result as
            // setting Value on the merged range.
            ws1_new.Range("N2:N3").Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1_new.Cell("N2").Value = "ผู้รวบรวมและรายงานผล";
            ws1_new.Cell("N2").Style.Font.Bold = true;
            ws1_new.Cell("N2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1_new.Range("N2:N3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            ws1_new.Range("O2:O3").Merge().Value = @"กลยุทธ์";
            ws1_new.Cell("O2").Style.Font.Bold = true;
            ws1_new.Range("O2:O3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            // Centring and an outer border are applied to the whole header block after the
            // per-column settings, so the block gets one continuous frame around A2:O3.
            ws1_new.Range("A2:O3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1_new.Range("A2:O3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1_new.Range("A2:O3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1_new.Range("A1:O1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1_new.Range("A1:O1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

            // Widths are in Excel character units. The narrow first column holds only the running
            // number, and the four wide columns L to O hold the person and strategy texts.
            ws1_new.Column(1).Width = 10;
            ws1_new.Column(2).Width = 30;
            ws1_new.Column(3).Width = 40;
            ws1_new.Column(4).Width = 30;
            ws1_new.Column(5).Width = 20;
            ws1_new.Column(6).Width = 15;
            ws1_new.Column(7).Width = 15;
            ws1_new.Column(8).Width = 15;
            ws1_new.Column(9).Width = 15;
            ws1_new.Column(10).Width = 15;
            ws1_new.Column(11).Width = 15;
            ws1_new.Column(12).Width = 40;
            ws1_new.Column(13).Width = 40;
            ws1_new.Column(14).Width = 40;
            ws1_new.Column(15).Width = 40;

            // The font is set on whole columns, so any cell later written in columns 1 to 15
            // inherits this face and size unless a cell style overrides it.
            ws1_new.Column(1).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(1).Style.Font.FontSize = 16;

            ws1_new.Column(2).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(2).Style.Font.FontSize = 16;

            ws1_new.Column(3).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(3).Style.Font.FontSize = 16;

            ws1_new.Column(4).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(4).Style.Font.FontSize = 16;

            ws1_new.Column(5).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(5).Style.Font.FontSize = 16;

            ws1_new.Column(6).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(6).Style.Font.FontSize = 16;

            ws1_new.Column(7).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(7).Style.Font.FontSize = 16;

            ws1_new.Column(8).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(8).Style.Font.FontSize = 16;

            ws1_new.Column(9).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(9).Style.Font.FontSize = 16;

            ws1_new.Column(10).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(10).Style.Font.FontSize = 16;

            ws1_new.Column(11).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(11).Style.Font.FontSize = 16;

            ws1_new.Column(12).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(12).Style.Font.FontSize = 16;

            ws1_new.Column(13).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(13).Style.Font.FontSize = 16;

            ws1_new.Column(14).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(14).Style.Font.FontSize = 16;

            ws1_new.Column(15).Style.Font.FontName = "TH Sarabun New";
            ws1_new.Column(15).Style.Font.FontSize = 16;

            // execute
            int i = 1;
            // row_number is the sheet row cursor. It starts at 4 because rows 1 to 3 hold the
            // title and the two-row header. Every heading and every item advances it by one.
            int row_number = 4;
            // rowStrategy numbers the strategic-issue headings 1, 2, 3… in the order header_data
            // lists them.
            int rowStrategy = 1;
            // rowExcel numbers item rows continuously across all groups and is never reset per
            // heading. With two issues holding 2 and 1 items, the rows are: 4 heading, 5 item 1, 6
            // item 2, 7 heading, 8 item 3.
            int rowExcel = 1;
            if (_kpi != null)
            {
                foreach (var header_data in _kpi.header_data)
                {
                    // The heading text is the fixed prefix, the group number and the issue text,
                    // e.g. "ประเด็นยุทธ์ศาสตร์ที่ 1 " followed by strategic_issues.
                    var strategic_issues = @"ประเด็นยุทธ์ศาสตร์ที่ " + rowStrategy + " " + header_data.strategic_issues;
                    rowStrategy++;
                    ws1_new.Cell(row_number, 1).SetValue(strategic_issues).Style.Font.Bold = true;
                    ws1_new.Cell(row_number, 1).Style.Fill.BackgroundColor = XLColor.Bisque;
                    ws1_new.Cell(row_number, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                    // The heading row is merged across columns 1 to 15 and filled, so the issue
                    // text spans the full table width as a band between groups.
                    ws1_new.Range(ws1_new.Cell(row_number, 1), ws1_new.Cell(row_number, 15)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                    // Headings are left-aligned, unlike the centred header and item rows.
                    ws1_new.Cell(row_number, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws1_new.Cell(row_number, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                    // The right border is set on column 15 so the band's right edge still lines up
                    // with the bordered item cells below it.
                    ws1_new.Cell(row_number, 15).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    row_number++;
                    // Each item fills exactly fifteen cells in the same order as the header
                    // columns, from the running number through to strategy.
                    foreach (var data in header_data.data)
                    {
                        // The first column gets the report-wide running number, not the item's
                        // position within its own group.
                        ws1_new.Cell(row_number, 1).Value = rowExcel;
                        ws1_new.Cell(row_number, 2).Value = data.dimension;
                        ws1_new.Cell(row_number, 3).Value = data.objective;
                        ws1_new.Cell(row_number, 4).Value = data.kpi;
                        ws1_new.Cell(row_number, 5).Value = data.unit;
                        // The six plan values map to columns F to K, which line up with the
                        // plan_year1..plan_year6 labels in the header.
                        ws1_new.Cell(row_number, 6).Value = data.plan_value1;
                        ws1_new.Cell(row_number, 7).Value = data.plan_value2;
                        ws1_new.Cell(row_number, 8).Value = data.plan_value3;
                        ws1_new.Cell(row_number, 9).Value = data.plan_value4;
                        ws1_new.Cell(row_number, 10).Value = data.plan_value5;
                        ws1_new.Cell(row_number, 11).Value = data.plan_value6;
                        ws1_new.Cell(row_number, 12).Value = data.director;
                        ws1_new.Cell(row_number, 13).Value = data.responsible_person;
                        ws1_new.Cell(row_number, 14).Value = data.compiler_reporter;
                        ws1_new.Cell(row_number, 15).Value = data.strategy;
                        ws1_new.Range(ws1_new.Cell(row_number, 1), ws1_new.Cell(row_number, 15)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws1_new.Range(ws1_new.Cell(row_number, 1), ws1_new.Cell(row_number, 15)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        // Every item cell gets its own thin outer border, which produces a full
                        // grid. Borders are set per cell because styling the range as a whole
                        // would only frame its outside edge.
                        ws1_new.Cell(row_number, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 1).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 1).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                        ws1_new.Cell(row_number, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws1_new.Cell(row_number, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        // Wrapping, font and size are reapplied on the item range so long Thai
                        // text wraps inside the fixed column widths with the same face as the
                        // header.
                        ws1_new.Range(ws1_new.Cell(row_number, 1), ws1_new.Cell(row_number, 15)).Style.Alignment.WrapText = true;
                        ws1_new.Range(ws1_new.Cell(row_number, 1), ws1_new.Cell(row_number, 15)).Style.Font.FontName = "TH Sarabun New";
                        ws1_new.Range(ws1_new.Cell(row_number, 1), ws1_new.Cell(row_number, 15)).Style.Font.FontSize = 16;
                        // The row cursor moves past this item, and the running number advances so
                        // the next item, even in a later group, continues the sequence.
                        row_number++;
                        rowExcel++;
                    }
                }


            }

            // The workbook is written to memory so no temporary file is created. ToArray copies
            // the buffer before the stream is disposed at the end of the using block.
            using (var stream = new MemoryStream())
            {
                excelWB_new.SaveAs(stream);
                var content = stream.ToArray();
                // The 14-digit yyyyMMddHHmmss stamp uses server local time. It gives each download
                // a distinct name, except for two requests in the same second.
                var datetime = DateTime.Now.ToString("yyyyMMddHHmmss");
                // The MIME type is the standard one for .xlsx, and passing a file name makes the
                // response carry an attachment name, so browsers save it as a file.
                return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "kpi_financial" + datetime + ".xlsx");
            }
        }

    }

}
