/*
 * Builds a one-sheet Excel workbook from a posted JSON body and returns it as an .xlsx download.
 * The single POST action writes a title cell, two merged caption rows filled from the body's
 * fields, and a two-row column header. It then writes one six-column row per entry in the body's
 * data list, starting at row 6, and saves the workbook to memory to send back. A missing body
 * still produces the caption and header rows, with no data rows. Nothing is stored between
 * requests; each call builds and returns a new workbook.
 */
using Microsoft.AspNetCore.Mvc;
using System;
using System.IO;
using ClosedXML.Excel;
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงานง.1")]
    public class houseforrent : Controller
    {
        /// <summary>
        /// Set once by the constructor; this action does not read it.
        /// </summary>
        private readonly Setting _setting;
        public houseforrent(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// The body is bound to house_for_rent, and a null body is tolerated because every field
        /// read before the data loop uses ?. and the loop itself is guarded.
        /// </summary>
        [HttpPost]
        [Route("reports/house_for_rent/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRentReport([FromRoute] string type, [FromBody] house_for_rent _house_for_rent)
        {
            var wb = new XLWorkbook();
            var ws = wb.Worksheets.Add("ค่าเช่าบ้าน");
            ws.Cell("F1").Value = "แบบ ง.1";
            ws.Cell("F1").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("F1").Style.Font.FontSize = 16;
            ws.Cell("F1").Style.Font.Bold = true;
            ws.Cell("F1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Cell("F1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

            // String concatenation treats null as empty, so a null body or budget_year leaves only
            // the fixed caption. The year is appended with no separating space, so a budget_year
            // of 2566 lands directly after the last Thai word.
            ws.Range("A2:F2").Merge().Value = "รายละเอียดประกอบการเสนอของบประมาณรายการ ค่าเช่าบ้าน ปีงบประมาณ" + _house_for_rent?.budget_year;
            ws.Range("A2:F2").Style.Alignment.WrapText = true;
            ws.Range("A2:F2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range("A2:F2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // Font name and size are set only on A2, the cell that holds a merged range's value,
            // while bold is applied to the whole range.
            ws.Cell("A2").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A2").Style.Font.FontSize = 16;
            ws.Range("A2:F2").Style.Font.Bold = true;

            ws.Range("A3:F3").Merge().Value = "แผน" + _house_for_rent?.plan + " ผลผลิต " + _house_for_rent?.product;
            ws.Range("A3:F3").Style.Alignment.WrapText = true;
            ws.Range("A3:F3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range("A3:F3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Cell("A3").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A3").Style.Font.FontSize = 16;
            ws.Range("A3:F3").Style.Font.Bold = true;

            // Column A's header is split over two separate cells, one per row, whereas column B
            // below merges rows 4 and 5 into one cell.
            ws.Cell("A4").Value = "ลำดับ";
            ws.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A4").Style.Font.FontSize = 16;
            ws.Cell("A4").Style.Font.Bold = true;
            ws.Cell("A4").Style.Alignment.WrapText = true;

            ws.Cell("A5").Value = "ที่";
            ws.Cell("A5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("A5").Style.Font.FontSize = 16;
            ws.Cell("A5").Style.Font.Bold = true;
            ws.Cell("A5").Style.Alignment.WrapText = true;

            // Merging B4:B5 keeps the value in B4, so the styling below targets B4 only.
            ws.Range("B4:B5").Merge().Value = "ชื่อ - สกุล";
            ws.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("B4").Style.Font.FontSize = 16;
            ws.Cell("B4").Style.Font.Bold = true;
            ws.Cell("B4").Style.Alignment.WrapText = true;

            ws.Cell("C4").Value = "ระดับ";
            ws.Cell("C4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("C4").Style.Font.FontSize = 16;
            ws.Cell("C4").Style.Font.Bold = true;
            ws.Cell("C4").Style.Alignment.WrapText = true;

            ws.Cell("C5").Value = "(ซี)";
            ws.Cell("C5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("C5").Style.Font.FontSize = 16;
            ws.Cell("C5").Style.Font.Bold = true;
            ws.Cell("C5").Style.Alignment.WrapText = true;

            ws.Cell("D4").Value = "อัตราเงินเดือน";
            ws.Cell("D4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("D4").Style.Font.FontSize = 16;
            ws.Cell("D4").Style.Font.Bold = true;
            ws.Cell("D4").Style.Alignment.WrapText = true;

            // Appends salary_date from the body to a fixed prefix, and it shows only the prefix
            // when the body or salary_date is null.
            ws.Cell("D5").Value = "ณ " + _house_for_rent?.salary_date;
            ws.Cell("D5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("D5").Style.Font.FontSize = 16;
            ws.Cell("D5").Style.Font.Bold = true;
            ws.Cell("D5").Style.Alignment.WrapText = true;

            ws.Cell("E4").Value = "ค่าเช่าบ้าน";
            ws.Cell("E4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("E4").Style.Font.FontSize = 16;
            ws.Cell("E4").Style.Font.Bold = true;
            ws.Cell("E4").Style.Alignment.WrapText = true;

            ws.Cell("E5").Value = "ต่อเดือน";
            ws.Cell("E5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("E5").Style.Font.FontSize = 16;
            ws.Cell("E5").Style.Font.Bold = true;
            ws.Cell("E5").Style.Alignment.WrapText = true;

            ws.Cell("F4").Value = "ค่าเช่าบ้าน";
            ws.Cell("F4").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("F4").Style.Font.FontSize = 16;
            ws.Cell("F4").Style.Font.Bold = true;
            ws.Cell("F4").Style.Alignment.WrapText = true;

            ws.Cell("F5").Value = "ต่อปี";
            ws.Cell("F5").Style.Font.FontName = "TH SarabunPSK";
            ws.Cell("F5").Style.Font.FontSize = 16;
            ws.Cell("F5").Style.Font.Bold = true;
            ws.Cell("F5").Style.Alignment.WrapText = true;
            // Fill, alignment and borders for the header block are applied only after every header
            // cell has its value.
            ws.Range("A4:F5").Style.Fill.BackgroundColor = XLColor.SeaShell;

            ws.Range("A4:F5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range("A4:F5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // The outside border frames only the block's edges, so the right borders on columns
            // A–E below draw the inner vertical lines; F's right edge comes from the outside
            // border.
            ws.Range("A4:F5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            
            ws.Range("A4:A5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            ws.Range("B4:B5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            ws.Range("C4:C5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            ws.Range("D4:D5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            ws.Range("E4:E5").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            
            // Widths are in Excel character units; column B is widest to fit the name text.
            ws.Column(1).Width = 10;
            ws.Column(2).Width = 40;
            ws.Column(3).Width = 25;
            ws.Column(4).Width = 15;
            ws.Column(5).Width = 15;
            ws.Column(6).Width = 15;

            //Adding Data
            int iRow = 6;

            // Only the body itself is checked here; data is enumerated without its own check, so
            // it must be non-null whenever a body is sent.
            if(_house_for_rent != null){
                // Rows are written in list order, one per item, and iRow advances by one after
                // each, so three items fill rows 6, 7 and 8.
                foreach (var item in _house_for_rent.data)
                {
                    ws.Cell(iRow, 1).Value = item.no;
                    ws.Cell(iRow, 2).Value = item.display_name_th;
                    ws.Cell(iRow, 3).Value = item.level;
                    ws.Cell(iRow, 4).Value = item.salary_rate;
                    ws.Cell(iRow, 5).Value = item.per_month;
                    ws.Cell(iRow, 6).Value = item.per_year;
                    ws.Range(ws.Cell(iRow, 1), ws.Cell(iRow, 6)).Style.Font.FontName = "TH SarabunPSK";
                    ws.Range(ws.Cell(iRow, 1), ws.Cell(iRow, 6)).Style.Font.FontSize = 16;
                    ws.Range(ws.Cell(iRow, 1), ws.Cell(iRow, 6)).Style.Alignment.WrapText = true;
                    ws.Range(ws.Cell(iRow, 1), ws.Cell(iRow, 6)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    // The outside border boxes the row, and setting RightBorder on the range sets
                    // it on every cell, which gives each cell a full grid line.
                    ws.Range(ws.Cell(iRow, 1), ws.Cell(iRow, 6)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range(ws.Cell(iRow, 1), ws.Cell(iRow, 6)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell(iRow,1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell(iRow,2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell(iRow,3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell(iRow,4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell(iRow,5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell(iRow,6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                    // Setting the data type converts columns D–F to numbers so the number format
                    // applies. With "#,#", 15000 displays as 15,000, and 0 shows as an empty cell.
                    ws.Range(ws.Cell(iRow, 4), ws.Cell(iRow, 6)).DataType = XLDataType.Number;
                    ws.Range(ws.Cell(iRow, 4), ws.Cell(iRow, 6)).Style.NumberFormat.SetFormat("#,#");
                    iRow++;
                }
            }

            using MemoryStream stream = new MemoryStream();
            // The workbook is written into the memory stream, and ToArray copies its bytes before
            // the using declaration disposes the stream at method exit.
            wb.SaveAs(stream);
            var content = stream.ToArray();
            // Server local time formatted as 14 digits, year through seconds, so files downloaded
            // in different seconds get different names.
            var rightnow = System.DateTime.Now.ToString("yyyyMMddHHmmss");
            // The MIME type marks the bytes as an Office Open XML spreadsheet, and the third
            // argument sets the download file name.
            return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "house_" + rightnow + ".xlsx");
        }
    }
}
