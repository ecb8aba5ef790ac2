/*
 * Builds an operating-expenses spreadsheet cell by cell with ClosedXML and returns it as an .xlsx
 * download. The sheet has a fixed layout: two merged title rows built from budget year, plan,
 * product, agency and area, a unit line in D3, a two-row header in rows 4 and 5, and one row per
 * detail item starting at row 6. Styling is applied directly to cells and ranges as they are
 * written, so later calls override earlier ones on the same cells.
 */
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;
using System;
using System.IO;
using System.Linq;

using FastReport.Export.OoXML;
using FastReport.Export.Mht;
using FastReport.Export.Csv;
using FastReport.Export.Pdf;

using ClosedXML.Excel;
using ClosedXML;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงานค่าใช้จ่ายในการดำเนินงาน")]
    public class Expenses : Controller
    {
        private readonly Setting _setting;
        public Expenses(Setting setting) {

            _setting = setting;
        }
        [HttpPost("reports/operating_expenses/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetExpensesReport([FromRoute] string type, [FromBody] operating_expenses _operating_expenses)
        {            
            var workbook = new XLWorkbook();
            var ws = workbook.Worksheets.Add("ค่าใช้จ่ายดำเนินงาน");
            
            // Merging A1:D1 makes the title one cell spanning all four columns. Its text lives in
            // A1, which is why the font settings below target A1 alone.
            ws.Range("A1:D1").Merge().Value = "ปีงบประมาณ " + _operating_expenses.budget_year + " แผน " + _operating_expenses.plan;
            ws.Range("A1:D1").Style.Alignment.WrapText = true;
            ws.Range("A1:D1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range("A1:D1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("A1").Style.Font.FontName = "TH Sarabun New";
            ws.Cell("A1").Style.Font.FontSize = 14;
            ws.Range("A1:D1").Style.Font.Bold = true;

            ws.Range("A2:D2").Merge().Value = "ผลผลิต " + _operating_expenses.product + " หน่วยงาน " + _operating_expenses.agency + " พื้นที่ " + _operating_expenses.area;
            ws.Range("A2:D2").Style.Alignment.WrapText = true;
            ws.Range("A2:D2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range("A2:D2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("A2").Style.Font.FontName = "TH Sarabun New";
            ws.Cell("A2").Style.Font.FontSize = 14;
            ws.Range("A2:D2").Style.Font.Bold = true;

            // D3 is the only cell in row 3 and holds the total inside a text string.
            ws.Cell("D3").Value = "หน่วย : " + _operating_expenses.total_amount.ToString() + " บาท";
            ws.Cell("D3").Style.Font.FontName = "TH Sarabun New";
            ws.Cell("D3").Style.Font.FontSize = 14;
            ws.Cell("D3").Style.Font.Bold = true;
            ws.Cell("D3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws.Cell("D3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("D3").Style.NumberFormat.NumberFormatId = 2;

            ws.Cell("A4").Value = "ลำดับที่";
            ws.Cell("A4").Style.Font.FontName = "TH Sarabun New";
            ws.Cell("A4").Style.Font.FontSize = 14;
            ws.Cell("A4").Style.Font.Bold = true;
            ws.Cell("A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // Each header column gets a top and right border in both row 4 and row 5. The row 5
            // top borders are removed further down, so each column's two header rows read as one
            // box.
            ws.Cell("A4").Style.Border.TopBorder = XLBorderStyleValues.Thin;
            ws.Cell("A4").Style.Border.RightBorder = XLBorderStyleValues.Thin;

            ws.Cell("A5").Style.Border.TopBorder = XLBorderStyleValues.Thin;
            ws.Cell("A5").Style.Border.RightBorder = XLBorderStyleValues.Thin;

            ws.Cell("B4").Value = "งบรายจ่าย";
            ws.Cell("B4").Style.Font.FontName = "TH Sarabun New";
            ws.Cell("B4").Style.Font.FontSize = 14;
            ws.Cell("B4").Style.Font.Bold = true;
            ws.Cell("B4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("B4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("B4").Style.Border.TopBorder = XLBorderStyleValues.Thin;
            ws.Cell("B4").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            
            ws.Cell("B5").Style.Border.TopBorder = XLBorderStyleValues.Thin;
            ws.Cell("B5").Style.Border.RightBorder = XLBorderStyleValues.Thin;

            ws.Cell("C4").Value = "คำขอตั้ง";
            ws.Cell("C4").Style.Font.FontName = "TH Sarabun New";
            ws.Cell("C4").Style.Font.FontSize = 14;
            ws.Cell("C4").Style.Font.Bold = true;
            ws.Cell("C4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("C4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("C4").Style.Border.TopBorder = XLBorderStyleValues.Thin;
            ws.Cell("C4").Style.Border.RightBorder = XLBorderStyleValues.Thin;

            ws.Cell("C5").Style.Border.TopBorder = XLBorderStyleValues.Thin;
            ws.Cell("C5").Style.Border.RightBorder = XLBorderStyleValues.Thin;

            ws.Cell("D4").Value = "สรุปคำชี้แจง";
            ws.Cell("D4").Style.Font.FontName = "TH Sarabun New";
            ws.Cell("D4").Style.Font.FontSize = 14;
            ws.Cell("D4").Style.Font.Bold = true;
            ws.Cell("D4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("D4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("D4").Style.Border.TopBorder = XLBorderStyleValues.Thin;
            ws.Cell("D4").Style.Border.RightBorder = XLBorderStyleValues.Thin;

            ws.Cell("D5").Style.Border.TopBorder = XLBorderStyleValues.Thin;
            ws.Cell("D5").Style.Border.RightBorder = XLBorderStyleValues.Thin;

            // This must come after the borders set above, or those settings would put the top
            // border back. The result is no line between the header's two rows.
            ws.Cell("A5").Style.Border.TopBorder = XLBorderStyleValues.None;
            ws.Cell("B5").Style.Border.TopBorder = XLBorderStyleValues.None;
            ws.Cell("C5").Style.Border.TopBorder = XLBorderStyleValues.None;
            ws.Cell("D5").Style.Border.TopBorder = XLBorderStyleValues.None;

            // Widths are in character units: a narrow sequence column and wide columns for the
            // budget name and clarification text.
            ws.Column(1).Width = 10;
            ws.Column(2).Width = 40;
            ws.Column(3).Width = 30;
            ws.Column(4).Width = 50;

            // Data rows start below the two header rows. startRow is the next row to write and
            // grows by one per detail item.
            int startRow = 6;
            ws.Cell(startRow, 3).SetDataType(XLDataType.Number);
            if (_operating_expenses != null)
            {
                // C5 is the only cell in header row 5 with text, placing the request year under
                // the request column heading.
                ws.Cell("C5").Value = "ปี " + _operating_expenses.request_year;
                ws.Cell("C5").Style.Alignment.WrapText = true;
                ws.Cell("C5").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("C5").Style.Font.FontSize = 14;
                ws.Cell("C5").Style.Font.Bold = true;
                ws.Cell("C5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("C5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                foreach (operating_expenses_detail operating_expenses in _operating_expenses.data)
                {
                    // The leading apostrophe keeps the sequence number as text instead of letting
                    // it be read as a number.
                    ws.Cell(startRow, 1).Value =  "'" + operating_expenses.no ;
                    ws.Cell(startRow, 2).Value = operating_expenses.expenditure_budget ;
                    // Columns are filled as 1 sequence, 2 expenditure budget, 3 amount and 4
                    // clarification summary, matching the headings in row 4.
                    ws.Cell(startRow, 3).Value = operating_expenses.amount ;
                    ws.Cell(startRow, 4).Value = operating_expenses.clarification_summary ;
                    ws.Range(ws.Cell(startRow, 1), ws.Cell(startRow, 4)).Style.Font.FontName = "TH Sarabun New";
                    ws.Range(ws.Cell(startRow, 1), ws.Cell(startRow, 4)).Style.Font.FontSize = 14;
                    ws.Range(ws.Cell(startRow, 1), ws.Cell(startRow, 4)).Style.Alignment.WrapText = true;
                    ws.Range(ws.Cell(startRow, 1), ws.Cell(startRow, 4)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    // OutsideBorder frames the whole row range. The extra RightBorder also draws
                    // the dividers between the four cells.
                    ws.Range(ws.Cell(startRow, 1), ws.Cell(startRow, 4)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range(ws.Cell(startRow, 1), ws.Cell(startRow, 4)).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                    ws.Cell(startRow, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell(startRow, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell(startRow, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                    ws.Cell(startRow, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                    // These lines target fixed rows 5 and 6, not startRow, so every pass repeats
                    // the same styling. Row 6, the first detail row, ends up bold with a double
                    // bottom border. Nothing is applied when data is empty.
                    ws.Range(ws.Cell(5, 1), ws.Cell(5, 4)).Style.Font.Bold = true;

                    ws.Range(ws.Cell(6, 1), ws.Cell(6, 4)).Style.Border.BottomBorder = XLBorderStyleValues.Double;
                    ws.Range(ws.Cell(6, 1), ws.Cell(6, 4)).Style.Font.Bold = true;
                
                    // "#,#" shows thousands separators without decimals: 1234567 shows as
                    // 1,234,567, 1234.6 as 1,235, and 0 as a blank-looking cell.
                    ws.Cell(startRow, 3).Style.NumberFormat.SetFormat("#,#");
                    // With three detail items, rows 6, 7 and 8 are filled and startRow ends at 9.
                    startRow = startRow + 1;
                }
            }

            using (var stream = new MemoryStream())
            {                
                workbook.SaveAs(stream);
                // ToArray copies the bytes out, so the using block can dispose the stream before
                // the response is written.
                var content = stream.ToArray();
                
                var now = System.DateTime.Now;
                // The timestamp is local server time written as year, month, day, 24-hour hour,
                // minute and second digits, so file names differ from one second to the next.
                var _now = now.ToString("yyyyMMddHHmmss");
                return File(
                    content,
                    "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                    "operatingexpenses_" + _now + ".xlsx");
            }            
        }
    }
}
