/*
 * Builds an Excel report of strategic-plan indicators from a posted JSON body and returns it as an
 * .xlsx download. The single action first lays out a fixed header in columns A to G. It then adds
 * one rotated column per agency from H onward and sizes the merged title and group label from the
 * agency count. Next it walks each strategic-issue group, writing a merged banner row followed by
 * one row per indicator, with per-agency values filling columns from H in list order. A row cursor
 * and two counters shared across the nested loops keep banners, numbering and rows in sequence.
 * The finished workbook is saved to memory and sent with a timestamped file name.
 */
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using System;
using System.IO;
using ClosedXML.Excel;
using Microsoft.AspNetCore.Authorization;
using Swashbuckle.AspNetCore.Annotations;
using System.Linq;
using Microsoft.Extensions.Logging;
using System.Net.NetworkInformation;
using System.Net.Http;
using Microsoft.AspNetCore.Http;
using System.Security.Cryptography;
using braberio.Models;
using Microsoft.Extensions.Options;

namespace braberio.Controllers
{
    /// <summary>
    /// Swashbuckle uses this Thai text as the tag that groups the controller's operations in the
    /// generated Swagger document.
    /// </summary>
    [SwaggerTag("สำหรับรายงานรายละเอียดตัวชี้วัดแผนกลยุทธ์")]
    public class Detail_Kpi : Controller
    {
        /// <summary>
        /// The Setting instance comes from dependency injection, so it must be registered with the
        /// container or the controller cannot be created.
        /// </summary>
        public Detail_Kpi(Setting setting)
        {
            // Stored for the life of this controller instance; ASP.NET Core creates a new
            // controller for each request by default.
            _setting = setting;
        }
        private readonly Setting _setting;

        /// <summary>
        /// Accepts a POST whose JSON body is bound to detail_kpi, while the route segment is bound
        /// to the type parameter. GroupName "reports" places the endpoint in the Swagger document
        /// named reports.
        /// </summary>
        [HttpPost]
        [Route("reports/detail_kpi/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetDetailsKpiReport([FromRoute] string type, [FromBody] detail_kpi _kpi)
        {
            // The workbook is built entirely in memory and only becomes bytes when it is saved
            // into the stream at the end of the method.
            var workbook = new ClosedXML.Excel.XLWorkbook();
            // All content goes on one sheet named detailkpi, and every cell address below refers
            // to this sheet.
            var worksheet = workbook.Worksheets.Add("detailkpi");
            // Each fixed header in columns A to G is merged over rows 2 and 3. This lines them up
            // with the two-row agency header, whose group label sits in row 2 and whose individual
            // agency names sit in row 3.
            worksheet.Range("A2:A3").Merge().Value = "ลำดับตัวชี้วัด";
            worksheet.Range("A2:A3").Style.Font.Bold = true;
            worksheet.Range("B2:B3").Merge().Value = "ตัวชี้วัด";
            worksheet.Range("B2:B3").Style.Font.Bold = true;
            // Borders are set on each merged range here; the later outside border on A2:G3 frames
            // the whole fixed block as one.
            worksheet.Range("B2:B3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Range("C2:C3").Merge().Value = "หน่วยนับ";
            worksheet.Range("C2:C3").Style.Font.Bold = true;
            worksheet.Range("C2:C3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            // Substring(2, 2) takes the third and fourth characters, so a budget_year of "1234"
            // makes the header read "เป้าหมายปี 34". The value must be at least four characters
            // long, otherwise Substring throws ArgumentOutOfRangeException.
            worksheet.Range("D2:D3").Merge().Value = "เป้าหมายปี " + _kpi.budget_year.Substring(2, 2) + "";
            worksheet.Range("D2:D3").Style.Font.Bold = true;
            worksheet.Range("D2:D3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            // Columns E, F and G are the header cells for each indicator's director,
            // responsible_person and compiler_reporter values, which the data rows write into
            // these same columns.
            worksheet.Range("E2:E3").Merge().Value = "ผู้กำกับ";
            worksheet.Range("E2:E3").Style.Font.Bold = true;
            worksheet.Range("E2:E3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Range("F2:F3").Merge().Value = "ผู้รับผิดชอบ";
            worksheet.Range("F2:F3").Style.Font.Bold = true;
            // F and G receive only a right border at this point. Their top, bottom and left edges
            // come from the A2:G3 outside border and the neighbouring cells' borders.
            worksheet.Range("F2:F3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            worksheet.Range("G2:G3").Merge().Value = "ผู้รวบรวมและรายงานผล";
            worksheet.Range("G2:G3").Style.Font.Bold = true;
            worksheet.Range("G2:G3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            // Only the top-left cell's style shows on a merged range. Centering A1 here therefore
            // also centers the title, whatever width it is merged to later.
            worksheet.Range("A1:W1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("A1:W1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            // H2 is centered before any label exists. The agency branches below set the same
            // alignment again once the group label is written.
            worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // Centers the fixed header labels both horizontally and vertically inside their merged
            // two-row cells.
            worksheet.Range("A2:G3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("A2:G3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            // Draws the outer frame around the whole fixed header block, A2 to G3.
            worksheet.Range("A2:G3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Range("B2:C3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            // Widths are in Excel character units. The indicator name column B is widest at 40,
            // text columns C to G are 30, and agency columns from H (8) onward are 10 because
            // their text is rotated vertically.
            worksheet.Column(1).Width = 15;
            worksheet.Column(2).Width = 40;
            worksheet.Column(3).Width = 30;
            worksheet.Column(4).Width = 30;
            worksheet.Column(5).Width = 30;
            worksheet.Column(6).Width = 30;
            worksheet.Column(7).Width = 30;
            worksheet.Column(8).Width = 10;
            worksheet.Column(9).Width = 10;
            worksheet.Column(10).Width = 10;
            worksheet.Column(11).Width = 10;
            worksheet.Column(12).Width = 10;
            worksheet.Column(13).Width = 10;
            worksheet.Column(15).Width = 10;
            worksheet.Column(16).Width = 10;
            worksheet.Column(17).Width = 10;
            worksheet.Column(18).Width = 10;
            worksheet.Column(19).Width = 10;
            worksheet.Column(20).Width = 10;
            worksheet.Column(21).Width = 10;
            worksheet.Column(22).Width = 10;
            worksheet.Column(23).Width = 10;
            // The Thai font at size 16 is applied to whole columns A to G, so data rows written
            // later in those columns inherit it. Agency columns get the font cell by cell instead.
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
            // Pre-styles the agency name row from H to W. The agency loop sets the same font on
            // each name cell it writes, which also covers names placed beyond W.
            worksheet.Range("H3:W3").Style.Font.FontName = "TH Sarabun New";
            worksheet.Range("H3:W3").Style.Font.FontSize = 16;
            // col_header is the column for the next agency name in row 3. Its start value 8 is
            // column H, the first column after the fixed block.
            int col_header = 8;
            // Agency names go in row 3, directly under the merged group label in row 2.
            int row_header = 3;
            // next_agency is the row cursor for the report body. It starts at 5 because rows 1 to
            // 3 hold the header and row 4 holds the plan-period line.
            int next_agency = 5;
            // Numbers the strategic-issue banners 1, 2, 3 and so on across the whole report.
            int count_number_ordinal_strategic_issues = 1;
            // Numbers indicators continuously across all issue groups and is never reset per
            // group. With a first group of three indicators, the second group starts at 4.
            int count_number_items = 1;
            // Everything that reads the posted lists lives inside this block.
            if(_kpi != null)
            {
                // One pass per entry in the top-level agency list. The order of this list fixes
                // the left-to-right order of agency columns, which the data rows later follow by
                // position.
                foreach (var item in _kpi.agencys)
                {
                    // Writes the agency name at row 3 in the current column, rotated 90 degrees so
                    // long names fit the width-10 columns, with wrap text allowing extra lines.
                    worksheet.Cell(row_header, col_header).Value = item.agency_name;
                    worksheet.Cell(row_header, col_header).Style.Alignment.SetTextRotation(90);
                    worksheet.Cell(row_header, col_header).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell(row_header, col_header).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell(row_header, col_header).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_header, col_header).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    worksheet.Cell(row_header, col_header).Style.Font.FontName = "TH Sarabun New";
                    worksheet.Cell(row_header, col_header).Style.Font.FontSize = 16;
                    worksheet.Cell(row_header, col_header).Style.Alignment.WrapText = true;
                    // Advances to the next agency column. For three agencies the names land in H3,
                    // I3 and J3.
                    col_header++;
                    // length is the total list size, not the current position. The same branch
                    // below therefore runs once per agency and rewrites the same merged header
                    // each time with the same result.
                    int length = _kpi.agencys.Count;
                    // At most one branch matches. Each branch merges the row-2 group label from H
                    // to the last agency column (column 7 + count) and merges the row-1 title from
                    // A to that same column. With one agency there is nothing to merge, so H2
                    // alone holds the label. Counts outside 1 to 20 match no branch, so rows 1 and
                    // 2 get no label or title.
                    if (length == 1)
                    {
                        // plan_year is cut the same way as budget_year, so "1234" gives "แผนปี 34
                        // หน่วยงาน". It must also be at least four characters long.
                        worksheet.Range("H2").Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        // SetBold returns the font object, so the size can be chained in the same
                        // statement.
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        // H2 gets the full outline because, with one agency, it is the entire
                        // group label.
                        worksheet.Cell("H2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("H2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("H2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        // The title spans A to H, which is the seven fixed columns plus the single
                        // agency column. The full budget_year appears here, unlike the two-digit
                        // form in D2.
                        worksheet.Range("A1:H1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        // The yellow fill covers the same merged width as the title.
                        worksheet.Range("A1:H1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Two agencies: the group label is merged over H2:I2 and the title over A1:I1.
                    // The outline goes on I2 so the label's right edge is framed.
                    if (length == 2)
                    {
                        worksheet.Range("H2:I2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("I2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("I2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        // The top border runs across the whole merged label so its upper edge is
                        // drawn from H to the last agency column.
                        worksheet.Range("H2:I2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:I1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:I1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Three agencies: the last agency column is 7 + 3 = 10 (J), so the label spans
                    // H2:J2 and the title spans A1:J1.
                    if (length == 3)
                    {
                        worksheet.Range("H2:J2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("J2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("J2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:J2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:J1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:J1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Four agencies: the last column is 11 (K), giving a label over H2:K2, a title
                    // over A1:K1, and the outline on K2.
                    if (length == 4)
                    {
                        worksheet.Range("H2:K2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("K2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("K2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:K2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:K1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:K1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Five agencies: the last column is 12 (L), giving a label over H2:L2 and a
                    // yellow title over A1:L1.
                    if (length == 5)
                    {
                        worksheet.Range("H2:L2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("L2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("L2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:L2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:L1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:L1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Six agencies: the last column is 13 (M), giving a label over H2:M2 and a
                    // title over A1:M1.
                    if (length == 6)
                    {
                        worksheet.Range("H2:M2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("M2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("M2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:M2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:M1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:M1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Seven agencies: the last column is 14 (N), giving a label over H2:N2 and a
                    // title over A1:N1. Column N is the one agency column whose width is not set
                    // above, so it keeps the sheet default.
                    if (length == 7)
                    {
                        worksheet.Range("H2:N2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("N2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("N2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:N2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:N1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:N1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Eight agencies: the last column is 15 (O), giving a label over H2:O2 and a
                    // title over A1:O1.
                    if (length == 8)
                    {
                        worksheet.Range("H2:O2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("O2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("O2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:O2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:O1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:O1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Nine agencies: the last column is 16 (P), giving a label over H2:P2 and a
                    // title over A1:P1.
                    if (length == 9)
                    {
                        worksheet.Range("H2:P2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("P2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("P2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:P2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:P1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:P1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Ten agencies: the last column is 17 (Q), giving a label over H2:Q2 and a
                    // title over A1:Q1.
                    if (length == 10)
                    {
                        worksheet.Range("H2:Q2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("Q2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("Q2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:Q2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:Q1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:Q1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Eleven agencies: the last column is 18 (R), giving a label over H2:R2 and a
                    // title over A1:R1.
                    if (length == 11)
                    {
                        worksheet.Range("H2:R2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("R2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("R2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:R2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:R1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:R1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Twelve agencies: the last column is 19 (S), giving a label over H2:S2 and a
                    // title over A1:S1.
                    if (length == 12)
                    {
                        worksheet.Range("H2:S2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("S2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("S2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:S2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:S1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:S1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Thirteen agencies: the last column is 20 (T), giving a label over H2:T2 and
                    // a title over A1:T1.
                    if (length == 13)
                    {
                        worksheet.Range("H2:T2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("T2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("T2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:T2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:T1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:T1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Fourteen agencies: the last column is 21 (U), giving a label over H2:U2 and
                    // a title over A1:U1.
                    if (length == 14)
                    {
                        worksheet.Range("H2:U2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("U2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("U2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:U2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:U1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:U1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Fifteen agencies: the last column is 22 (V), giving a label over H2:V2 and a
                    // title over A1:V1.
                    if (length == 15)
                    {
                        worksheet.Range("H2:V2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("V2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("V2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:V2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:V1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:V1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Sixteen agencies: the last column is 23 (W), the last column whose width is
                    // set above, giving a label over H2:W2 and a title over A1:W1.
                    if (length == 16)
                    {
                        worksheet.Range("H2:W2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("W2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("W2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:W2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:W1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:W1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Seventeen agencies: the last column is 24 (X), giving a label over H2:X2 and
                    // a title over A1:X1. Column X has no width set above, so it uses the sheet
                    // default.
                    if (length == 17)
                    {
                        worksheet.Range("H2:X2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("X2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("X2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:X2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:X1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:X1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Eighteen agencies: the last column is 25 (Y), giving a label over H2:Y2 and
                    // a title over A1:Y1. Columns X and Y keep the default width.
                    if (length == 18)
                    {
                        worksheet.Range("H2:Y2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("Y2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("Y2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:Y2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:Y1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:Y1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Nineteen agencies: the last column is 26 (Z), giving a label over H2:Z2 and
                    // a title over A1:Z1.
                    if (length == 19)
                    {
                        worksheet.Range("H2:Z2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("Z2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("Z2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:Z2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:Z1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:Z1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                    // Twenty agencies: the last column is 27 (AA), giving a label over H2:AA2 and
                    // a title over A1:AA1. This is the widest layout any branch handles.
                    if(length == 20)
                    {
                        worksheet.Range("H2:AA2").Merge().Value = "แผนปี " + _kpi.plan_year.Substring(2, 2) + " หน่วยงาน";
                        worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell("H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                        worksheet.Cell("H2").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Cell("H2").Style.Alignment.WrapText = true;
                        worksheet.Cell("AA2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell("AA2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("H2:AA2").Style.Border.TopBorder = XLBorderStyleValues.Thin;
                        worksheet.Range("A1:AA1").Merge().Value = "แจ้งรายละเอียดตัวชี้วัดแผนกลยุทธ์ ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year + "";
                        worksheet.Cell("A1").Style.Font.SetBold().Font.FontSize = 16;
                        worksheet.Range("A1:AA1").Style.Fill.BackgroundColor = XLColor.Yellow;
                    }
                }
                // One pass per strategic-issue group. Each pass writes the shared plan-period
                // line, then a banner row for the group, then one row per indicator, advancing the
                // row cursor as it goes.
                foreach (var item in _kpi.header_data)
                {
                    // The same agency count as the header decides how far the period line, the
                    // banner and the right border reach, so they line up with the agency columns.
                    int length = _kpi.agencys.Count;
                    // At most one branch matches. Each branch merges row 4 and the current banner
                    // row from A to column 7 + count, matching the header width. Counts outside 1
                    // to 20 match no branch, so the banner text is not written and the issue
                    // ordinal does not advance.
                    if(length == 1)
                    {
                        // Row 4 is rewritten for every group, so the period text that remains is
                        // the year_range of the last group in header_data.
                        worksheet.Range("A4:H4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:H4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        // The PurpleX11 fill covers the merged period line.
                        worksheet.Range("A4:H4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        // A right border on the last agency column over rows 4 and 5 closes the
                        // frame beside the period line and the first banner row.
                        worksheet.Range("H4:H5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        // Joins the running ordinal with the group's strategic_issues text. The
                        // second group's banner, for example, reads "ประเด็นยุทธ์ศาสตร์ที่ 2 "
                        // followed by that text.
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        // Advanced only inside a matching branch, once per group.
                        count_number_ordinal_strategic_issues++;
                        // SetValue writes the text at column A of the current row and returns the
                        // cell, so bold can be set in the same statement.
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        // Clears borders on the banner's first cell; the merged banner is set
                        // apart by its fill instead.
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        // Merges the banner from A to the last agency column (H for one agency)
                        // and fills it BlizzardBlue. For the first group, where next_agency is 5,
                        // this is A5:H5.
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 8)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Two agencies: the period line spans A4:I4 and the banner is merged out to
                    // column 9 (I).
                    if (length == 2)
                    {
                        worksheet.Range("A4:I4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:I4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:I4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("I4:I5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 9)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Three agencies: the period line spans A4:J4, the right border runs on J4:J5,
                    // and the banner reaches column 10.
                    if (length == 3)
                    {
                        worksheet.Range("A4:J4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:J4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:J4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("J4:J5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 10)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Four agencies: the period line spans A4:K4 and the banner reaches column 11
                    // (K).
                    if (length == 4)
                    {
                        worksheet.Range("A4:K4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:K4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:K4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("K4:K5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 11)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Five agencies: the period line spans A4:L4 and the banner reaches column 12
                    // (L).
                    if (length == 5)
                    {
                        worksheet.Range("A4:L4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:L4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:L4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("L4:L5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 12)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Six agencies: the period line spans A4:M4 and the banner reaches column 13
                    // (M).
                    if (length == 6)
                    {
                        worksheet.Range("A4:M4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:M4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:M4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("M4:M5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 13)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Seven agencies: the period line spans A4:N4 and the banner reaches column 14
                    // (N).
                    if (length == 7)
                    {
                        worksheet.Range("A4:N4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:N4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:N4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("N4:N5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 14)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Eight agencies: the period line spans A4:O4 and the banner reaches column 15
                    // (O).
                    if (length == 8)
                    {
                        worksheet.Range("A4:O4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:O4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:O4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("O4:O5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 15)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Nine agencies: the period line spans A4:P4 and the banner reaches column 16
                    // (P).
                    if(length == 9)
                    {
                        worksheet.Range("A4:P4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:P4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:P4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("P4:P5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 16)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Ten agencies: the period line spans A4:Q4 and the banner reaches column 17
                    // (Q).
                    if (length == 10)
                    {
                        worksheet.Range("A4:Q4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:Q4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:Q4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("Q4:Q5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 17)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Eleven agencies: the period line spans A4:R4 and the banner reaches column
                    // 18 (R).
                    if (length == 11)
                    {
                        worksheet.Range("A4:R4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:R4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:R4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("R4:R5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 18)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Twelve agencies: the period line spans A4:S4 and the banner reaches column
                    // 19 (S).
                    if (length == 12)
                    {
                        worksheet.Range("A4:S4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:S4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:S4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("S4:S5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency,19)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Thirteen agencies: the period line spans A4:T4 and the banner reaches column
                    // 20 (T).
                    if (length == 13)
                    {
                        worksheet.Range("A4:T4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:T4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:T4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("T4:T5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 20)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Fourteen agencies: the period line spans A4:U4 and the banner reaches column
                    // 21 (U).
                    if (length == 14)
                    {
                        worksheet.Range("A4:U4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:U4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:U4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("U4:U5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 21)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Fifteen agencies: the period line spans A4:V4 and the banner reaches column
                    // 22 (V).
                    if (length == 15)
                    {
                        worksheet.Range("A4:V4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:V4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:V4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("V4:V5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 22)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Sixteen agencies: the period line spans A4:W4 and the banner reaches column
                    // 23 (W).
                    if (length == 16)
                    {
                        worksheet.Range("A4:W4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:W4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:W4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("W4:W5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 23)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Seventeen agencies: the period line spans A4:X4 and the banner reaches
                    // column 24 (X).
                    if (length == 17)
                    {
                        worksheet.Range("A4:X4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:X4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:X4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("X4:X5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 24)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Eighteen agencies: the period line spans A4:Y4 and the banner reaches column
                    // 25 (Y).
                    if (length == 18)
                    {
                        worksheet.Range("A4:Y4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:Y4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:Y4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("X4:Y5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 25)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Nineteen agencies: the period line spans A4:Z4 and the banner reaches column
                    // 26 (Z).
                    if (length == 19)
                    {
                        worksheet.Range("A4:Z4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:Z4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:Z4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("X4:Z5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 26)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Twenty agencies: the period line spans A4:AA4 and the banner reaches column
                    // 27 (AA), the widest layout handled.
                    if (length == 20)
                    {
                        worksheet.Range("A4:AA4").Merge().Value = "ตัวชี้วัดแผนกลยุทธ์ พ.ศ. " + item.year_range + "";
                        worksheet.Cell("A4").Style.Font.Bold = true;
                        worksheet.Cell("A4").Style.Alignment.WrapText = true;
                        worksheet.Range("A4:AA4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range("A4:AA4").Style.Fill.BackgroundColor = XLColor.PurpleX11;
                        worksheet.Range("X4:AA5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        String text = "ประเด็นยุทธ์ศาสตร์ที่ " + count_number_ordinal_strategic_issues + " " + item.strategic_issues;
                        count_number_ordinal_strategic_issues++;
                        worksheet.Cell(next_agency, 1).SetValue(text).Style.Font.Bold = true;
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 27)).Merge().Style.Fill.BackgroundColor = XLColor.BlizzardBlue;
                    }
                    // Runs after any branch, so the banner text is centered both ways whatever
                    // width it was merged to.
                    worksheet.Cell(next_agency, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell(next_agency, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    // Wrap text is set out to column 30, beyond the widest banner at column 27.
                    // Long issue text therefore wraps inside the merged cell instead of spilling
                    // over.
                    worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 30)).Style.Alignment.WrapText = true;
                    // Moves the cursor below the banner so the group's first indicator lands on
                    // the next row, which is row 6 for the first group.
                    next_agency++;
                    // One row per indicator in this group, written in list order.
                    foreach (var item2 in item.data)
                    {
                        // Column A shows the running indicator number, shared across groups.
                        worksheet.Cell(next_agency, 1).Value = count_number_items;
                        // Columns B to G receive name, unit, target, director, responsible_person
                        // and compiler_reporter, matching the fixed header above them.
                        worksheet.Cell(next_agency, 2).Value = item2.name;
                        worksheet.Cell(next_agency, 3).Value = item2.unit;
                        worksheet.Cell(next_agency, 4).Value = item2.target;
                        worksheet.Cell(next_agency, 5).Value = item2.director;
                        worksheet.Cell(next_agency, 6).Value = item2.responsible_person;
                        worksheet.Cell(next_agency, 7).Value = item2.compiler_reporter;

                        // Agency values restart at column H (8) on every indicator row.
                        int agency_col = 8;
                        // Values go left to right in the order of this indicator's own agency
                        // list. Both this loop and the header start at H and step by one, so a
                        // value sits under the matching agency name only when the two lists share
                        // order and length. Extra values run past the named columns, and a shorter
                        // list leaves the remaining agency cells empty.
                        foreach (var item3 in item2.agencys)
                        {
                            // Each value is rotated 90 degrees like the agency names, framed, and
                            // given the report font, because columns from H have no column-wide
                            // font set.
                            worksheet.Cell(next_agency, agency_col).Value = item3.value;
                            worksheet.Cell(next_agency, agency_col).Style.Alignment.SetTextRotation(90);
                            worksheet.Cell(next_agency, agency_col).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(next_agency, agency_col).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(next_agency, agency_col).Style.Font.FontName = "TH Sarabun New";
                            worksheet.Cell(next_agency, agency_col).Style.Font.FontSize = 16;
                            worksheet.Cell(next_agency, agency_col).Style.Alignment.WrapText = true;

                            agency_col++;
                        }
                        // Centers columns A to W (1 to 23) on this row both horizontally and
                        // vertically.
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 23)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 23)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        // Frames each fixed cell A to G separately so every data row forms a grid
                        // with the header. The agency cells were framed inside the loop above.
                        worksheet.Cell(next_agency, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(next_agency, 1).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(next_agency, 1).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(next_agency, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(next_agency, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(next_agency, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(next_agency, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(next_agency, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(next_agency, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        // Wrap text to column 30, plus the font to column 27, covers the widest
                        // layout of twenty agency columns ending at AA.
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 30)).Style.Alignment.WrapText = true;
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 27)).Style.Font.FontName = "TH Sarabun New";
                        worksheet.Range(worksheet.Cell(next_agency, 1), worksheet.Cell(next_agency, 27)).Style.Font.FontSize = 16;
                        // Steps the cursor to the next row. After a group's last indicator it
                        // points at the row where the next group's banner goes.
                        next_agency++;
                        // Advances the shared indicator number, which is not reset between groups.
                        count_number_items++;
                        col_header++;
                    }
                }
            }
            // The using block disposes the MemoryStream once the bytes have been copied out.
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                // SaveAs serialises the whole workbook as an .xlsx package into the stream.
                workbook.SaveAs(stream);
                // ToArray copies the stream's entire contents regardless of its current position,
                // so no rewind is needed after saving.
                var content = stream.ToArray();
                // The file name is the server's local time down to the second in
                // year-month-day-hour-minute-second order. Two downloads within the same second
                // therefore get the same name.
                var date_time = System.DateTime.Now.ToString("yyyyMMddHHmmss");
                // Returns the bytes with the Office Open XML spreadsheet MIME type. Passing a
                // download name makes File add a Content-Disposition attachment header, so
                // browsers save the report under the timestamp name.
                return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", date_time + ".xlsx");
            }
        }
    }
}
