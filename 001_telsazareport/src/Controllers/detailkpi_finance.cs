/*
 * Builds an Excel workbook in memory from a posted financial-strategy KPI request and returns it
 * as an .xlsx download. The action first writes a fixed block of seven header columns, A to G,
 * across rows 2 and 3. It then adds one rotated name cell per agency from column H, and a title in
 * row 1 merged from A to the last agency column. Each entry of header_data becomes a shaded,
 * merged issue row, followed by one row per KPI: fixed fields go in A to G and per-agency values
 * are placed by position from H. The row, issue and KPI counters are shared across the whole issue
 * loop, so numbering continues through the sheet, and the finished workbook is serialized to bytes
 * and sent with a timestamp file name.
 */
using System;
using System.IO;
using System.Linq;
using System.ComponentModel.DataAnnotations;
using Microsoft.AspNetCore.Mvc;
using ClosedXML.Excel; 
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    /// <summary>
    /// The tag groups this controller's endpoints under one heading in the Swagger UI; the Thai
    /// text is the description shown for that group.
    /// </summary>
    [SwaggerTag("สำหรับรายงานรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน")]
    public class detailkpi_finance : Controller
    {
        /// <summary>
        /// Settings object received through dependency injection; the constructor stores it once
        /// and the readonly field keeps it fixed for the life of the controller instance.
        /// </summary>
        private readonly Setting _setting;

        /// <summary>
        /// ASP.NET Core supplies the Setting through constructor injection, so Setting must be
        /// registered in the service container or activating this controller throws before the
        /// action runs.
        /// </summary>
        public detailkpi_finance(Setting setting)
        {
            _setting = setting;

        }

        /// <summary>
        /// Exposed as POST reports/detail_kpi_finance/{type}; the JSON request body binds to
        /// detail_kpi_finance and the route segment binds to type. The ApiExplorer group name
        /// places the endpoint in the "reports" Swagger document. The only return in the method is
        /// the generated spreadsheet file.
        /// </summary>
        [HttpPost]
        [Route("reports/detail_kpi_finance/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetDetailKpiReport(
                            [FromRoute] string type,
                            [FromBody] detail_kpi_finance _kpi
        ){

                // The workbook exists only in memory for this request; it is serialized into a
                // stream at the end of the method and never written to disk.
                var workbook = new ClosedXML.Excel.XLWorkbook();
                // A single worksheet receives every cell written below; its name is the sheet tab
                // the user sees when opening the file.
                var ws = workbook.Worksheets.Add("detailkpi");
                
                // หัวคอลัม
                ws.Range("A2:A3").Merge().Value = "ลำดับ";
                // Each fixed label is merged over rows 2 and 3 so that A to G match the height of
                // the two-row agency header, which has the group label in row 2 and the agency
                // names in row 3.
                ws.Range("A2:A3").Style.Font.Bold = true;

                // Column B receives each KPI's name in the data rows; its label is bold and boxed
                // with a thin outside border around the merged pair of cells.
                ws.Range("B2:B3").Merge().Value = "ตัวชี้วัด";
                ws.Range("B2:B3").Style.Font.Bold = true;
                ws.Range("B2:B3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Column C receives each KPI's unit; the label gets the same bold text and thin
                // box as the other fixed headers.
                ws.Range("C2:C3").Merge().Value = "หน่วยนับ";
                ws.Range("C2:C3").Style.Font.Bold = true;
                ws.Range("C2:C3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Columns D, E and F receive the director, responsible_person and
                // compiler_reporter fields of each KPI, in that order, so their labels are set up
                // the same way.
                ws.Range("D2:D3").Merge().Value = "ผู้กำกับ";
                ws.Range("D2:D3").Style.Font.Bold = true;
                ws.Range("D2:D3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("E2:E3").Merge().Value = "ผู้รับผิดชอบตัวชี้วัด";
                ws.Range("E2:E3").Style.Font.Bold = true;
                ws.Range("E2:E3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("F2:F3").Merge().Value = "ผู้รวบรวมและรายงานผล";
                ws.Range("F2:F3").Style.Font.Bold = true;
                // F gets only a right border at this point; the outside border for the whole A2:G3
                // block is drawn after all seven labels are in place.
                ws.Range("F2:F3").Style.Border.RightBorder = XLBorderStyleValues.Thin;

                // Column G's label embeds two characters of plan_year taken by Substring(2,2): a
                // plan_year of "2567" yields "67". plan_year must be non-null and at least four
                // characters long, otherwise this call throws and the request fails before any
                // file is produced.
                ws.Range("G2:G3").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " มหาวิทยาลัย";
                ws.Range("G2:G3").Style.Font.Bold = true;
                ws.Range("G2:G3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                // Wrapping lets the longer plan-year label break across lines inside the width-30
                // column instead of spilling into H.
                ws.Range("G2:G3").Style.Alignment.WrapText = true;
                
                // Applied after the individual labels so the whole fixed block shares center
                // vertical and left horizontal alignment, whatever each merge left behind.
                ws.Range("A2:G3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
               ws.Range("A2:G3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                // Thin outside border around the full A2:G3 header block, giving the table its
                // outer edge on the left, top and bottom.
                ws.Range("A2:G3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // Redraws a box around B and C as a pair, on top of the per-column boxes already
                // set on each of them.
                ws.Range("B2:C3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // ทุบความกว้าง ข้อมูล
                ws.Column(1).Width = 10;
                // Widths are in Excel character units. Column 3 is 20, and columns 2 and 4 to 7
                // are 30 because they hold free text. Columns 8 to 23, H to W, are 10 because they
                // hold rotated agency names and values. A 17th or later agency lands in column 24
                // or beyond, which keeps the sheet's default width.
                ws.Column(2).Width = 30;
                ws.Column(3).Width = 20;
                ws.Column(4).Width = 30;
                ws.Column(5).Width = 30;
                ws.Column(6).Width = 30;
                ws.Column(7).Width = 30;
                // From column 8 onward every width is 10, which suits short rotated text; the
                // count of width settings ends at column 23.
                ws.Column(8).Width = 10;
                ws.Column(9).Width = 10;
                ws.Column(10).Width = 10;
                ws.Column(11).Width = 10;
                ws.Column(12).Width = 10;
                ws.Column(13).Width = 10;
                ws.Column(14).Width = 10;
                ws.Column(15).Width = 10;
                ws.Column(16).Width = 10;
                ws.Column(17).Width = 10;
                ws.Column(18).Width = 10;
                ws.Column(19).Width = 10;
                ws.Column(20).Width = 10;
                ws.Column(21).Width = 10;
                ws.Column(22).Width = 10;
                ws.Column(23).Width = 10;
             //กำหนดขนาดqรายการหัว คอลัมที่ถอด
                ws.Column(1).Style.Font.FontName = "TH Sarabun New";
                // Column-level font settings cover the cells of A to G, including rows the loops
                // below create later; the data rows set the same font again explicitly over their
                // full width.
                ws.Column(1).Style.Font.FontSize = 16;
                ws.Column(2).Style.Font.FontName = "TH Sarabun New";
                ws.Column(2).Style.Font.FontSize = 16;
                ws.Column(3).Style.Font.FontName = "TH Sarabun New";
                ws.Column(3).Style.Font.FontSize = 16;
                ws.Column(4).Style.Font.FontName = "TH Sarabun New";
                ws.Column(4).Style.Font.FontSize = 16;
                ws.Column(5).Style.Font.FontName = "TH Sarabun New";
                ws.Column(5).Style.Font.FontSize = 16;
                ws.Column(6).Style.Font.FontName = "TH Sarabun New";
                ws.Column(6).Style.Font.FontSize = 16;
                ws.Column(7).Style.Font.FontName = "TH Sarabun New";
                ws.Column(7).Style.Font.FontSize = 16;
                // Row 3 from H to W holds the agency names, so its font is set by range here; each
                // agency cell also sets the same font in the agency loop.
                ws.Range("H3:W3").Style.Font.FontName = "TH Sarabun New";
                ws.Range("H3:W3").Style.Font.FontSize = 16;

                //หัวคอลัม ต้นไม้
                int co_num = 8;
                // co_num, declared just above, is the column for the next agency name and starts
                // at 8, which is H. headerRow stays fixed at 3, the row that carries the agency
                // names.
                int headerRow = 3;
                // startRow is the next free row. Issue bands and KPI rows are appended from row 4
                // downward, and each written row advances it by one.
                int startRow = 4;
                // num1 numbers the strategic issues in their labels, starting at 1 and rising only
                // when an issue label is written.
                int num1 = 1;
                // num is the running KPI number shown in column A. It is never reset between
                // issues, so numbering carries on from one issue's KPIs to the next.
                int num = 1;

                // The agency headers, the title row and every issue and KPI row are written inside
                // this block; only the fixed A to G headers and the column formats are set before
                // it.
                if (_kpi != null){


                // agency
                foreach (var agency in _kpi.agencys)
                {
                    // Each agency name goes in row 3, one column per agency in list order: with
                    // three agencies the names fill H3, I3 and J3.
                    ws.Cell(headerRow,co_num).Value = agency.agency_name;
                    // A 90-degree rotation lets long agency names stand upright in the width-10
                    // columns; wrapping, set a few steps later, allows a second line of rotated
                    // text.
                    ws.Cell(headerRow,co_num).Style.Alignment.SetTextRotation(90);
                    // Alignment, borders and font on each name cell match what the value cells
                    // beneath it receive in the KPI loop, so each agency column looks uniform from
                    // header to last row.
                    ws.Cell(headerRow,co_num).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell(headerRow,co_num).Style.Alignment.Vertical  = XLAlignmentVerticalValues.Center;
                    ws.Cell(headerRow,co_num).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell(headerRow,co_num).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(headerRow,co_num).Style.Font.FontName = "TH Sarabun New";
                    ws.Cell(headerRow,co_num).Style.Font.FontSize = 16;
                    ws.Cell(headerRow,co_num).Style.Alignment.WrapText = true;
                    // Moving co_num one step right places the next agency name in the adjacent
                    // column.
                    co_num++;

                    // Headers
                    int countagency = _kpi.agencys.Count;
                    // countagency is the total number of agencies, not the loop position, so the
                    // same branch runs on every pass of this loop. Each branch merges row 2 from H
                    // to column 7 plus the count for the agency group label, and merges row 1 from
                    // A to that same column for the report title. Counts from 1 to 20 have a
                    // branch; any other count leaves row 1 and row 2 beyond G unwritten.
                    if (countagency == 1) {
                    // With one agency there is nothing to merge, so the group label is written
                    // straight into H2, the cell above the single agency name in H3.
                    ws.Range("H2").Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    // Row 2's label gets its own alignment, bold size-16 font and wrap because the
                    // range font settings made earlier cover only A to G and row 3 of H to W.
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("H2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("H2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    // The right border on H4 continues the table's right edge into row 4, the row
                    // where the first issue band begins.
                    ws.Cell("H4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    // The top border closes the upper edge of the agency group label.
                    ws.Cell("H2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    // The title takes year_range and budget_year exactly as received and is merged
                    // across A1:H1, the full table width when there is one agency column.
                    ws.Range("A1:H1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    // Only A1 is styled; after the merge the whole A1:H1 range shows A1's content,
                    // so its bold size-16 font applies to the visible title.
                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Range("A1:H1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Range("A1:H1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                    } 
                    if (countagency == 2) {
                    // The same Substring(2,2) rule as in column G applies, so this short year
                    // always matches the one in G's label.
                    ws.Range("H2:I2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    // Borders go on the last agency column in row 2 (I2 here) and on that column's
                    // cell in row 4, closing the table's right edge above and below the agency
                    // names.
                    ws.Cell("I2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("I2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("I4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                     ws.Range("H2:I2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    // Title merged from A to I, the last agency column for this count, so it spans
                    // exactly the width of the table.
                    ws.Range("A1:I1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }  
                    // Three agencies occupy columns 8 to 10, H to J: group label over H2:J2, edge
                    // borders on J2 and J4, title over A1:J1.
                    if (countagency == 3) {
                    ws.Range("H2:J2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("J2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("J2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("J4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("H2:J2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:J1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Four agencies occupy columns 8 to 11, H to K, with the edge borders on K2
                    // and K4 and the title over A1:K1.
                    if (countagency == 4) {
                    ws.Range("H2:K2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("K2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("K2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("K4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                     ws.Range("H2:K2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:K1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Five agencies occupy columns 8 to 12, H to L; the right edge and title end
                    // at L.
                    if (countagency == 5) {
                    ws.Range("H2:L2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("L2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("L2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("L4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                     ws.Range("H2:L2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:L1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Six agencies occupy columns 8 to 13, H to M; the right edge and title end at
                    // M.
                    if (countagency == 6) {
                    ws.Range("H2:M2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("M2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("M2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("M4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                     ws.Range("H2:M2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:M1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Seven agencies occupy columns 8 to 14, H to N; the right edge and title end
                    // at N.
                    if (countagency == 7) {
                    ws.Range("H2:N2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("N2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("N2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("N4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("H2:N2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:N1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Eight agencies occupy columns 8 to 15, H to O; the right edge and title end
                    // at O.
                    if (countagency == 8) {
                    ws.Range("H2:O2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("O2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("O2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("O4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("H2:O2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:O1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Nine agencies occupy columns 8 to 16, H to P; the right edge and title end
                    // at P.
                    if (countagency == 9) {
                    ws.Range("H2:P2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("P2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("P2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("P4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("H2:P2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:P1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Ten agencies occupy columns 8 to 17, H to Q; the right edge and title end at
                    // Q.
                    if (countagency == 10) {
                    ws.Range("H2:Q2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("Q2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("Q2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("Q4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                     ws.Range("H2:Q2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:Q1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Eleven agencies occupy columns 8 to 18, H to R; the right edge and title end
                    // at R.
                    if (countagency == 11) {
                    ws.Range("H2:R2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("R2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("R2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("R4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("H2:R2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:R1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Twelve agencies occupy columns 8 to 19, H to S; the right edge and title end
                    // at S.
                    if (countagency == 12) {
                    ws.Range("H2:S2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("S2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("S2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("S4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("H2:S2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:S1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Thirteen agencies occupy columns 8 to 20, H to T; the right edge and title
                    // end at T.
                    if (countagency == 13) {
                    ws.Range("H2:T2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("T2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("T2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("T4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                     ws.Range("H2:T2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:T1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Fourteen agencies occupy columns 8 to 21, H to U; the right edge and title
                    // end at U.
                    if (countagency == 14) {
                    ws.Range("H2:U2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("U2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("U2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("U4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("H2:U2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:U1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Fifteen agencies occupy columns 8 to 22, H to V; the right edge and title
                    // end at V.
                    if (countagency == 15) {
                    ws.Range("H2:V2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("V2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("V2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("V4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                     ws.Range("H2:V2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:V1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Sixteen agencies occupy columns 8 to 23, H to W. W is the last column
                    // covered by the width-10 setting and by the H3:W3 font range.
                    if (countagency == 16) {
                    ws.Range("H2:W2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("W2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("W2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("W4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("H2:W2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:W1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Seventeen agencies occupy columns 8 to 24, H to X; from this count onward
                    // the extra agency columns keep the sheet's default width.
                    if (countagency == 17) {
                    ws.Range("H2:X2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("X2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("X2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("X4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("H2:X2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:X1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Eighteen agencies occupy columns 8 to 25, H to Y; the right edge and title
                    // end at Y.
                    if (countagency == 18) {
                    ws.Range("H2:Y2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("Y2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("Y2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("Y4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("H2:Y2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:Y1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Nineteen agencies occupy columns 8 to 26, H to Z; the right edge and title
                    // end at Z.
                    if (countagency == 19) {
                    ws.Range("H2:Z2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("Z2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("Z2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("Z4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("H2:Z2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:Z1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                    // Twenty agencies occupy columns 8 to 27, H to AA. This is the widest layout
                    // handled, and the KPI row styling further down covers exactly up to column
                    // 27.
                    if (countagency == 20) {
                    ws.Range("H2:AA2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2,2) + " หน่วยงาน";
                    ws.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("H2").Style.Alignment.WrapText = true; 
                    ws.Cell("AA2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("AA2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("AA4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("H2:AA2").Style.Border.TopBorder = XLBorderStyleValues.Thin;

                    ws.Range("A1:AA1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ทางการเงิน พ.ศ. " + _kpi.year_range + " สถาบันอุดมศึกษาตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;

                    ws.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                    ws.Cell("A1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; 
                    ws.Cell("A1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    }
                }
                //คอลัมเหลือง แสดงจำนวน ประเด็น
                foreach (var header in _kpi.header_data)
                {
                       // Each header_data entry yields one shaded issue row followed by its KPI
                       // rows. The agency total, read again here, sets the merge width of that row
                       // to 7 plus the count, matching the title and agency header. With two
                       // agencies and two issues of two KPIs each: row 4 holds issue 1 over A4:I4,
                       // rows 5 and 6 hold KPIs 1 and 2, row 7 holds issue 2 over A7:I7, and rows
                       // 8 and 9 hold KPIs 3 and 4.
                       int countstra = _kpi.agencys.Count;
                     //  ถ้าหน่วยงานเป็น 1 ชุด
                    if (countstra == 1 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        // num1 rises only inside a matching branch, so issue labels are numbered
                        // 1, 2, 3 in header_data order.
                        num1 += 1;
                       // SetValue<string> stores the label as text, so the number inside it is
                       // never parsed into a numeric cell. The label is a fixed Thai prefix, the
                       // issue number, a space and strategic_issues: the second issue reads prefix
                       // plus "2 " plus its text.
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       // The medium outline is set on A alone before the merge, while the Bisque
                       // fill is applied to the whole merged range that follows.
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // One agency: the issue row is merged from A to column 8, H, and filled;
                       // for the first issue, in row 4, that is A4:H4.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,8)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                   // จบ 1 ชุด
                    // ประดวย 2 ชุด
                   if (countstra == 2 ){
                         //  ประเด็น
                        string issue_1 = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue_1).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Two agencies: the issue row is merged from A to column 9, I, matching the
                       // two-agency title width.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,9)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                       // จบ ประดวย 2 ชุด

                   // ต้ปได 3 หน่วยงาน
                   if (countstra == 3 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Three agencies: merged from A to column 10, J.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,10)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดคัพ 3
                    // ตัไดคัพ 4
                   if (countstra == 4 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Four agencies: merged from A to column 11, K.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,11)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดคัพ 4

                    // ตัไดคัพ 5
                   if (countstra == 5 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Five agencies: merged from A to column 12, L.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,12)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดคัพ 5

                    // ตัไดหน่วยงาน 6 header
                   if (countstra == 6 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Six agencies: merged from A to column 13, M.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,13)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 6 header

                    // ตัไดหน่วยงาน 7 header
                   if (countstra == 7 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Seven agencies: merged from A to column 14, N.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,14)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 7 header
                    // ตัไดหน่วยงาน 8 header
                   if (countstra == 8 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Eight agencies: merged from A to column 15, O.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,15)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 8 header
                   // ตัไดหน่วยงาน 9 header
                   if (countstra == 9 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Nine agencies: merged from A to column 16, P.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,16)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 9 header
                   // ตัไดหน่วยงาน 10 header
                   if (countstra == 10 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Ten agencies: merged from A to column 17, Q.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,17)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 10 header

                    // ตัไดหน่วยงาน 11 header
                   if (countstra == 11 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Eleven agencies: merged from A to column 18, R.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,18)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 11 header

                    // ตัไดหน่วยงาน 12 header
                   if (countstra == 12 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Twelve agencies: merged from A to column 19, S.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,19)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 12 header

                    // ตัไดหน่วยงาน 13 header
                   if (countstra == 13 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Thirteen agencies: merged from A to column 20, T.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,20)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 13 header

                    // ตัไดหน่วยงาน 14 header
                   if (countstra == 14 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Fourteen agencies: merged from A to column 21, U.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,21)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 14 header

                    // ตัไดหน่วยงาน 15 header
                   if (countstra == 15 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Fifteen agencies: merged from A to column 22, V.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,22)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 15 header

                    // ตัไดหน่วยงาน 16 header
                   if (countstra == 16 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Sixteen agencies: merged from A to column 23, W, the last width-10
                       // column.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,23)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 16 header


                    // ตัไดหน่วยงาน 17 header
                   if (countstra == 17 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Seventeen agencies: merged from A to column 24, X.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,24)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 17 header

                    // ตัไดหน่วยงาน 18 header
                   if (countstra == 18 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Eighteen agencies: merged from A to column 25, Y.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,25)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 18 header

                    // ตัไดหน่วยงาน 19 header
                   if (countstra == 19 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Nineteen agencies: merged from A to column 26, Z.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,26)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 19 header

                    // ตัไดหน่วยงาน 20 header
                   if (countstra == 20 ){
                         //  ประเด็น
                        string issue = "ประเด็นยุทธ์ศาสตร์ที่ " + num1.ToString() + " " + header.strategic_issues;
                        num1 += 1;
                       ws.Cell(startRow, 1).SetValue<string>(issue).Style.Font.Bold = true; ; 
                       ws.Cell(startRow, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;
                       // Twenty agencies: merged from A to column 27, AA, the full width that
                       // every KPI row is styled to.
                       ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,27)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
                   }
                    // จบ ตัไดหน่วยงาน 20 header

                   //ปรับ ให้คอลัมหัั้วประเด็น เนื่องจากต้นไม้เกิน 8 เลย flex ขึ้น
                   ws.Cell(startRow, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                   ws.Cell(startRow, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center; 
                   // The KPIs of this issue start on the row directly below its shaded band.
                   startRow++; 
                    // kpi_data
                    foreach (var kpy in header.data)
                    {    
                        // num is stored as a number, so column A of KPI rows holds numeric cells,
                        // while the issue label above is text.
                        ws.Cell(startRow, 1).Value = num;
                        // name, unit, director, responsible_person and compiler_reporter fill B to
                        // F, in the same order as the fixed header labels in rows 2 and 3.
                        ws.Cell(startRow, 2).Value = kpy.name;
                        ws.Cell(startRow, 3).Value = kpy.unit;
                        ws.Cell(startRow, 4).Value = kpy.director;
                        ws.Cell(startRow, 5).Value = kpy.responsible_person;
                        ws.Cell(startRow, 6).Value = kpy.compiler_reporter;
                     
                        // plan_value goes in G, under the label that carries the plan year.
                        ws.Cell(startRow, 7).Value = kpy.plan_value;
                        
                        // co restarts at column 8 for every KPI, so the nth entry of kpy.agencys
                        // lands under the nth agency name in row 3. Placement is by position only;
                        // nothing matches agency identity, so each KPI's list must follow the
                        // order of _kpi.agencys. With values 5 and 7 for two agencies, 5 goes to H
                        // and 7 to I.
                        int co = 8;

                        foreach (var rnd in kpy.agencys)
                        {    
                              // A KPI with more entries than there are agencies writes the extra
                              // values into columns past the last header; one with fewer leaves
                              // the trailing agency cells empty.
                              ws.Cell(startRow, co).Value = rnd.value;
                              // Each value cell gets the same rotation, thin border, font and wrap
                              // as the agency name cells in row 3.
                              ws.Cell(startRow,co).Style.Alignment.SetTextRotation(90);
                              ws.Cell(startRow,co).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                              ws.Cell(startRow,co).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                              ws.Cell(startRow,co).Style.Font.FontName = "TH Sarabun New";
                              ws.Cell(startRow,co).Style.Font.FontSize = 16;
                              ws.Cell(startRow,co).Style.Alignment.WrapText = true;
                              co++;
                        }
                        // The row-wide styling always spans columns 1 to 27, A to AA, whatever the
                        // agency count, so cells to the right of the last agency are styled too,
                        // even though they stay empty.
                        ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,27)).Style.Alignment.Horizontal =XLAlignmentHorizontalValues.Left;
                        ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,27)).Style.Alignment.Vertical =XLAlignmentVerticalValues.Center;
                        // Rotation and wrap over columns 8 to 27 repeat the per-cell settings for
                        // the agency columns and extend them to the rest of the row up to AA.
                        ws.Range(ws.Cell(startRow,8), ws.Cell(startRow,27)).Style.Alignment.SetTextRotation(90);
                        ws.Range(ws.Cell(startRow,8), ws.Cell(startRow,27)).Style.Alignment.WrapText = true;
                        // Thin boxes around A to G one cell at a time; the agency cells already
                        // received their borders inside the inner loop.
                        ws.Cell(startRow,1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(startRow,1).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                        ws.Cell(startRow,1).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        ws.Cell(startRow,2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(startRow,3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(startRow,4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(startRow,5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                          ws.Cell(startRow,6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(startRow,7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        // Wrap, font name and size are applied to the full A to AA span last, so
                        // every styled cell in the row shares one font.
                        ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,27)).Style.Alignment.WrapText = true;
                        ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,27)).Style.Font.FontName = "TH Sarabun New";
                        ws.Range(ws.Cell(startRow,1), ws.Cell(startRow,27)).Style.Font.FontSize = 16; 
                        // startRow moves down for the next KPI, or for the next issue band once
                        // this issue's KPIs are done.
                        startRow++;
                        // num keeps counting across issues: if issue 1 has two KPIs numbered 1 and
                        // 2, the first KPI of issue 2 is numbered 3.
                        num++;
                        co_num++;
                        }
                }
                }            
             
            // ToArray copies the stream's contents into a new byte array before the using block
            // disposes the MemoryStream, so the bytes handed to File stay valid afterward.
            using (MemoryStream stream = new MemoryStream())
            {
                // SaveAs writes the whole workbook into the stream in the .xlsx format.
                workbook.SaveAs(stream);
                var content = stream.ToArray();

                // The file name is the server's local time as a 14-digit year, month, day, hour,
                // minute and second stamp, followed by ".xlsx"; two requests in the same second
                // get the same name.
                string currentTime = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                // Output.....
                return File(
                    content,
                    "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", //.xlsx
                    currentTime + ".xlsx"
                );
            }//End

        }
    }
}
