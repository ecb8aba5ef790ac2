/*
 * Builds a downloadable Excel workbook for form ง.2 from a posted request, in two variants:
 * vehicle repair cost and fuel cost. Each POST action creates a fresh workbook, writes a title
 * block in rows 1–4 and a shaded two-row column heading in rows 5–6, then writes one table row per
 * entry of the request's data list, starting at row 7. Entries whose vehicle-type text is exactly
 * "รวม" get summary-row styling, and all other entries get detail-row styling. The finished
 * workbook is saved into memory and returned as an .xlsx file whose name carries a timestamp.
 */
using System;
using System.IO;
using Microsoft.AspNetCore.Mvc;
using ClosedXML.Excel;
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;

using FastReport;


using FastReport.Export.Image;
using System.Drawing.Imaging;
using System.Drawing;

namespace braberio.Controllers
{
    // Swagger Group
    [SwaggerTag("สำหรับรายงาน ง.2")]

    // Controller: repaircost
    public class repaircost : Controller
    {
        // Connect Model
        private readonly Setting _setting;

        // สร้าง Constructor ไว้สำหรับเป็นค่าเริ่มต้น
        // Constructor: repaircost
        public repaircost(Setting setting)
        {
            // ASP.NET Core supplies the setting through constructor injection. The report actions
            // below build their output from the request body alone.
            _setting = setting;
        }

        /// <summary>
        /// Exposed as POST reports/repair_cost/{type}, with the body bound into repair_cost. The
        /// action is listed under the "reports" Swagger document group.
        /// </summary>
        [HttpPost]
        [Route("reports/repair_cost/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetRepairReport([FromRoute] string type, [FromBody] repair_cost _repair_cost)
        {
            // Each request gets its own workbook, so concurrent downloads share no sheet state.
            XLWorkbook excelWorkbook = new XLWorkbook();
            // The sheet name appears as the tab label in Excel and has to stay within Excel's
            // 31-character sheet-name limit.
            IXLWorksheet worksheet = excelWorkbook.Worksheets.Add("ค่าซ่อม");

            //  Header            
            worksheet.Cell("E1").Value = "แบบ ง.2";
            // Every styled cell repeats the same Thai font at size 16. Because there is no shared
            // style object, changing the font means editing each block here and in the fuel
            // report.
            worksheet.Cell("E1").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("E1").Style.Font.FontSize = 16;
            worksheet.Cell("E1").Style.Font.Bold = true;
            worksheet.Cell("E1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("E1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

            // Merge returns the merged range, so the title lands in its top-left cell A2 and spans
            // A–E, the same width that reaches the form label in E1. The budget year is
            // concatenated as-is, and a null value leaves just the prefix text.
            worksheet.Range("A2:E2").Merge().Value = "รายละเอียดค่าซ่อมแซมยานพาหนะและขนส่ง ปีงบประมาณ " + _repair_cost.budget_year;
            worksheet.Range("A2:E2").Style.Alignment.SetWrapText();
            worksheet.Range("A2:E2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("A2:E2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // Excel renders a merged range with the top-left cell's style, which is why setting
            // the font on A2 alone covers the whole merged title.
            worksheet.Cell("A2").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A2").Style.Font.FontSize = 16;
            worksheet.Range("A2:E2").Style.Font.SetBold();
            // Row 3 holds plan and product, and row 4 holds agency and area. Each is merged across
            // A–E with the same centering, and wrapping keeps long names inside the merged width.
            worksheet.Range("A3:E3").Merge().Value = "แผน " + _repair_cost.plan + " ผลผลิต " + _repair_cost.product;
            worksheet.Range("A3:E3").Style.Alignment.SetWrapText();
            worksheet.Range("A3:E3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("A3:E3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("A3").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A3").Style.Font.FontSize = 16;
            worksheet.Range("A3:E3").Style.Font.SetBold();
            worksheet.Range("A4:E4").Merge().Value = "หน่วยงาน " + _repair_cost.agency + " พื้นที่ " + _repair_cost.area;
            worksheet.Range("A4:E4").Style.Alignment.SetWrapText();
            worksheet.Range("A4:E4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("A4:E4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A4").Style.Font.FontSize = 16;
            worksheet.Range("A4:E4").Style.Font.SetBold();

            // Table data
            worksheet.Range("A5:A6").Merge().Value = "ที่";
            // Columns A and B are merged down rows 5–6, so each heading fills both rows. Columns C
            // and D instead keep a label in row 5 and its unit in row 6.
            worksheet.Range("A5:A6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Range("A5:A6").Style.Font.FontSize = 16;
            worksheet.Range("A5:A6").Style.Font.SetBold();
            worksheet.Range("A5:A6").Style.Alignment.SetWrapText();

            worksheet.Range("B5:B6").Merge().Value = "ประเภทยานพาหนะและขนส่ง";
            worksheet.Cell("B5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("B5").Style.Font.FontSize = 16;
            worksheet.Cell("B5").Style.Font.Bold = true;
            worksheet.Cell("B5").Style.Alignment.WrapText = true;

            // C5 and C6 form a two-line heading that is deliberately left unmerged: the label sits
            // above and the vehicle-count unit below.
            worksheet.Cell("C5").Value = "จำนวน";
            worksheet.Cell("C5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("C5").Style.Font.FontSize = 16;
            worksheet.Cell("C5").Style.Font.Bold = true;
            worksheet.Cell("C5").Style.Alignment.WrapText = true;

            worksheet.Cell("C6").Value = "(คัน)";
            worksheet.Cell("C6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("C6").Style.Font.FontSize = 16;
            worksheet.Cell("C6").Style.Font.Bold = true;
            worksheet.Cell("C6").Style.Alignment.WrapText = true;

            // D5 names the rate column. D6 below gives the unit, baht per vehicle per year.
            worksheet.Cell("D5").Value = "อัตราค่าซ่อมแซม";
            worksheet.Cell("D5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("D5").Style.Font.FontSize = 16;
            worksheet.Cell("D5").Style.Font.Bold = true;
            worksheet.Cell("D5").Style.Alignment.WrapText = true;

            worksheet.Cell("D6").Value = "บาท/คัน/ปี";
            worksheet.Cell("D6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("D6").Style.Font.FontSize = 16;
            worksheet.Cell("D6").Style.Font.Bold = true;
            worksheet.Cell("D6").Style.Alignment.WrapText = true;

            // Fill, centering and the outer frame cover the whole A5:D6 block. The per-column
            // right borders that follow add only vertical dividers, so no line separates rows 5
            // and 6 and each two-line heading reads as one box.
            worksheet.Range("A5:D6").Style.Fill.BackgroundColor = XLColor.Gainsboro;
            worksheet.Range("A5:D6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("A5:D6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("A5:D6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Range("A5:A6").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            worksheet.Range("B5:B6").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            worksheet.Range("C5:C6").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            worksheet.Range("D5:D6").Style.Border.RightBorder = XLBorderStyleValues.Thin;

            // Widths are in Excel character units. Column B is widest because it holds the
            // vehicle-type text, and column E keeps the default width.
            worksheet.Column(1).Width = 10;
            worksheet.Column(2).Width = 40;
            worksheet.Column(3).Width = 10;
            worksheet.Column(4).Width = 15;

            // inti is the next worksheet row to write and starts at 7 because rows 1–6 hold the
            // title and headings. For example, three detail entries followed by one "รวม" entry
            // land on rows 7, 8, 9 and 10.
            int inti = 7;

            if (_repair_cost != null)
            {
                // Entries are written in list order and the summary row is not moved. A "รวม"
                // entry in the middle of the list therefore appears in the middle of the table,
                // and an empty list leaves only the header block.
                foreach (repair_cost_detail row in _repair_cost.data)
                {
                    // The match is an exact ordinal string comparison, so "รวม" with a trailing
                    // space is drawn as a detail row. The two conditions are complementary, so
                    // every entry takes exactly one branch and advances inti once.
                    if (row.type_vehicle_transport != "รวม")
                    {
                        // Values are copied exactly as sent, and nothing is summed here. The
                        // summary row shows whatever quantity and rate the caller supplied.
                        worksheet.Cell(inti, 1).Value = row.no;
                        worksheet.Cell(inti, 2).Value = row.type_vehicle_transport;
                        worksheet.Cell(inti, 3).Value = row.quantity;
                        worksheet.Cell(inti, 4).Value = row.repair_rate;

                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Font.FontSize = 16;
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Alignment.WrapText = true;
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        // An outer frame plus a right border on each cell gives every detail cell
                        // a full grid box.
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                        worksheet.Cell(inti, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        // The vehicle type is left-aligned, while the number, quantity and rate
                        // columns are centered.
                        worksheet.Cell(inti, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        worksheet.Cell(inti, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(inti, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                        // Marking column D as numeric lets the "#,#" format take effect. For
                        // example, 12500 displays as 12,500, and zero displays as an empty cell
                        // because "#" prints no digit for zero.
                        worksheet.Cell(inti, 4).SetDataType(XLDataType.Number);
                        worksheet.Cell(inti, 4).Style.NumberFormat.SetFormat("#,#");

                        // Advancing only after the row is written keeps the next entry on the
                        // following row.
                        inti++;
                    }

                    if (row.type_vehicle_transport == "รวม")
                    {
                        // The summary entry fills the same four columns but with different
                        // alignment and borders from a detail row.
                        worksheet.Cell(inti, 1).Value = row.no;
                        worksheet.Cell(inti, 2).Value = row.type_vehicle_transport;
                        worksheet.Cell(inti, 3).Value = row.quantity;
                        worksheet.Cell(inti, 4).Value = row.repair_rate;

                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Font.FontSize = 16;
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Alignment.WrapText = true;

                        // The type text is centered here, whereas detail rows left-align it.
                        worksheet.Cell(inti, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                        worksheet.Cell(inti, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell(inti, 2).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell(inti, 3).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell(inti, 4).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell(inti, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(inti, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(inti, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                        // The order of these border steps matters. First the left borders of A and
                        // B and the right border of A are cleared, and the outer frame is drawn
                        // last so the row's left edge on A comes back. Because B through D keep
                        // their right dividers, A and B read as one box; drawing the frame before
                        // the clearing would erase that left edge.
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 2)).Style.Border.LeftBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(inti, 2), worksheet.Cell(inti, 4)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(inti, 1).Style.Border.RightBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // This applies the same numeric conversion and thousands format as the
                        // detail rows, so the summary rate is displayed the same way as the rates
                        // above it.
                        worksheet.Cell(inti, 4).SetDataType(XLDataType.Number);
                        worksheet.Cell(inti, 4).Style.NumberFormat.SetFormat("#,#");

                        inti++;
                    }
                }
            }

            // SaveAs writes the complete xlsx package into the stream.
            using (var memoryStream = new MemoryStream())
            {
                excelWorkbook.SaveAs(memoryStream);
                // ToArray copies the bytes out, so the array stays usable after the stream is
                // disposed. File then sends it with the xlsx content type and a download name.
                byte[] bytesdata = memoryStream.ToArray();

                // The timestamp is local server time to the second, 14 digits long, so two
                // downloads within the same second receive the same file name.
                string filetime = DateTime.Now.ToString("yyyyMMddHHmmss");

                // Type of Data
                return File(bytesdata, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "repair_cost_" + filetime + ".xlsx");
            }

        }



        /// <summary>
        /// Fuel-cost variant under reports/fuel_cost/{type}, taking the same request type and using
        /// the same layout. It differs only in the sheet name, the title text, the D5 heading, the
        /// column D width of 25 and the file name prefix. Any layout change made in one action has
        /// to be repeated in the other to keep the two forms alike.
        /// </summary>
        [HttpPost]
        [Route("reports/fuel_cost/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetFuelReport([FromRoute] string type, [FromBody] repair_cost _repair_cost)
        {
            // Each request gets a fresh workbook here too, with no state carried between calls.
            XLWorkbook excelWorkbook = new XLWorkbook();
            IXLWorksheet worksheet = excelWorkbook.Worksheets.Add("ค่าน้ำมันเชื้อเพลิง");

            //  Header            
            worksheet.Cell("E1").Value = "แบบ ง.2";
            worksheet.Cell("E1").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("E1").Style.Font.FontSize = 16;
            worksheet.Cell("E1").Style.Font.Bold = true;
            worksheet.Cell("E1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Cell("E1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

            // Only the title wording in row 2 differs from the repair report; rows 3 and 4 are
            // built the same way from plan, product, agency and area.
            worksheet.Range("A2:E2").Merge().Value = "รายละเอียดค่าน้ำมันเชื้อเพลิง ปีงบประมาณ " + _repair_cost.budget_year;
            worksheet.Range("A2:E2").Style.Alignment.SetWrapText();
            worksheet.Range("A2:E2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("A2:E2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("A2").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A2").Style.Font.FontSize = 16;
            worksheet.Range("A2:E2").Style.Font.SetBold();
            worksheet.Range("A3:E3").Merge().Value = "แผน " + _repair_cost.plan + " ผลผลิต " + _repair_cost.product;
            worksheet.Range("A3:E3").Style.Alignment.SetWrapText();
            worksheet.Range("A3:E3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("A3:E3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("A3").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A3").Style.Font.FontSize = 16;
            worksheet.Range("A3:E3").Style.Font.SetBold();
            worksheet.Range("A4:E4").Merge().Value = "หน่วยงาน " + _repair_cost.agency + " พื้นที่ " + _repair_cost.area;
            worksheet.Range("A4:E4").Style.Alignment.SetWrapText();
            worksheet.Range("A4:E4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("A4:E4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("A4").Style.Font.FontSize = 16;
            worksheet.Range("A4:E4").Style.Font.SetBold();

            // Table data
            worksheet.Range("A5:A6").Merge().Value = "ที่";
            worksheet.Range("A5:A6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Range("A5:A6").Style.Font.FontSize = 16;
            worksheet.Range("A5:A6").Style.Font.SetBold();
            worksheet.Range("A5:A6").Style.Alignment.SetWrapText();

            // The table headings in A and B and the C5/C6 pair match the repair report cell for
            // cell.
            worksheet.Range("B5:B6").Merge().Value = "ประเภทยานพาหนะและขนส่ง";
            worksheet.Cell("B5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("B5").Style.Font.FontSize = 16;
            worksheet.Cell("B5").Style.Font.Bold = true;
            worksheet.Cell("B5").Style.Alignment.WrapText = true;

            worksheet.Cell("C5").Value = "จำนวน";
            worksheet.Cell("C5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("C5").Style.Font.FontSize = 16;
            worksheet.Cell("C5").Style.Font.Bold = true;
            worksheet.Cell("C5").Style.Alignment.WrapText = true;

            worksheet.Cell("C6").Value = "(คัน)";
            worksheet.Cell("C6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("C6").Style.Font.FontSize = 16;
            worksheet.Cell("C6").Style.Font.Bold = true;
            worksheet.Cell("C6").Style.Alignment.WrapText = true;

            // D5 names the fuel rate. D6 keeps the same per-vehicle-per-year unit as the repair
            // report.
            worksheet.Cell("D5").Value = "อัตราค่าน้ำมันเชื้อเพลิง";
            worksheet.Cell("D5").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("D5").Style.Font.FontSize = 16;
            worksheet.Cell("D5").Style.Font.Bold = true;
            worksheet.Cell("D5").Style.Alignment.WrapText = true;

            worksheet.Cell("D6").Value = "บาท/คัน/ปี";
            worksheet.Cell("D6").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("D6").Style.Font.FontSize = 16;
            worksheet.Cell("D6").Style.Font.Bold = true;
            worksheet.Cell("D6").Style.Alignment.WrapText = true;

            // The shading, centering, outer frame and column dividers follow the same scheme as
            // the repair heading, leaving no line between rows 5 and 6.
            worksheet.Range("A5:D6").Style.Fill.BackgroundColor = XLColor.Gainsboro;
            worksheet.Range("A5:D6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("A5:D6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Range("A5:D6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            worksheet.Range("A5:A6").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            worksheet.Range("B5:B6").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            worksheet.Range("C5:C6").Style.Border.RightBorder = XLBorderStyleValues.Thin;
            worksheet.Range("D5:D6").Style.Border.RightBorder = XLBorderStyleValues.Thin;

            worksheet.Column(1).Width = 10;
            worksheet.Column(2).Width = 40;
            worksheet.Column(3).Width = 10;
            // Column D is 25 units wide here against 15 in the repair report, which gives the
            // longer D5 heading more room.
            worksheet.Column(4).Width = 25;

            // The row cursor starts at 7 here as well, directly under the two heading rows.
            int inti = 7;

            if (_repair_cost != null)
            {
                foreach (repair_cost_detail row in _repair_cost.data)
                {
                    // Entries are split into detail and summary rows by the same exact text match,
                    // so each entry is written once in list order.
                    if (row.type_vehicle_transport != "รวม")
                    {
                        worksheet.Cell(inti, 1).Value = row.no;
                        worksheet.Cell(inti, 2).Value = row.type_vehicle_transport;
                        worksheet.Cell(inti, 3).Value = row.quantity;
                        // Column D takes repair_rate from each entry, the same field the repair
                        // report writes.
                        worksheet.Cell(inti, 4).Value = row.repair_rate;

                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Font.FontSize = 16;
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Alignment.WrapText = true;
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                        worksheet.Cell(inti, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(inti, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        worksheet.Cell(inti, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(inti, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        // Column D is converted to a number so the "#,#" thousands format applies,
                        // which leaves a zero rate blank.
                        worksheet.Cell(inti, 4).SetDataType(XLDataType.Number);
                        worksheet.Cell(inti, 4).Style.NumberFormat.SetFormat("#,#");

                        inti++;
                    }

                    // The summary entry gets a centered type label and no divider between A and B.
                    if (row.type_vehicle_transport == "รวม")
                    {
                        worksheet.Cell(inti, 1).Value = row.no;
                        worksheet.Cell(inti, 2).Value = row.type_vehicle_transport;
                        worksheet.Cell(inti, 3).Value = row.quantity;
                        worksheet.Cell(inti, 4).Value = row.repair_rate;

                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Font.FontName = "TH SarabunPSK";
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Font.FontSize = 16;
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Alignment.WrapText = true;

                        worksheet.Cell(inti, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                        worksheet.Cell(inti, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell(inti, 2).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell(inti, 3).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell(inti, 4).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        worksheet.Cell(inti, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(inti, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        worksheet.Cell(inti, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                        // As in the repair report, A's side borders are cleared before the outer
                        // frame is redrawn, which restores only the row's left edge.
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 2)).Style.Border.LeftBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(inti, 2), worksheet.Cell(inti, 4)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        worksheet.Cell(inti, 1).Style.Border.RightBorder = XLBorderStyleValues.None;
                        worksheet.Range(worksheet.Cell(inti, 1), worksheet.Cell(inti, 4)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        worksheet.Cell(inti, 4).SetDataType(XLDataType.Number);
                        worksheet.Cell(inti, 4).Style.NumberFormat.SetFormat("#,#");

                        inti++;
                    }
                }
            }

            // The workbook is serialized to memory and copied to a byte array before the stream is
            // disposed.
            using (var memoryStream = new MemoryStream())
            {
                excelWorkbook.SaveAs(memoryStream);
                byte[] bytesdata = memoryStream.ToArray();

                // The file name is "fuel_cost_" followed by the same 14-digit local timestamp, so
                // it carries the same same-second collision as the repair download.
                string filetime = DateTime.Now.ToString("yyyyMMddHHmmss");

                // Type of Data
                return File(bytesdata, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "fuel_cost_" + filetime + ".xlsx");
            }

        }

    }

}
