/*
 * Turns a posted set of KPI results, grouped by strategic issue, into a one-sheet Excel workbook
 * and returns it as a file download. The single action writes a merged title row carrying the
 * budget year, then a fixed ten-column header row whose plan column label is built from the plan
 * year. After that, each group gets a merged purple banner row followed by one bordered row per
 * KPI. Two counters run beside the row cursor: one numbers the groups, and the other numbers KPI
 * rows across the whole sheet without resetting per group. The finished workbook is saved to
 * memory and sent back under a timestamp file name.
 */
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using System;
using System.IO;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models;
using ClosedXML.Excel;
namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงานผลการปฏิบัติงานตัวชี้วัดแผนกลยุทธ์สถาบันตัวอย่าง")]
    public class kpi_performance_result : Controller
    {
        private readonly Setting _setting;
        /// <summary>
        /// ASP.NET Core dependency injection supplies the Setting instance when the controller is
        /// created.
        /// </summary>
        public kpi_performance_result(Setting setting)
        {
            _setting = setting;
        }
        //4-1.2 API สำหรับ Report ผลการปฏิบัติงาน excel
        [HttpPost("reports/kpi_performance_result/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetDetailKpiReport([FromRoute] string type, [FromBody] kpi_performance_results _kpi)
        {
           
            // The workbook exists only for this request and is never written to disk; its bytes
            // are produced at the end from a memory stream.
            XLWorkbook workbook = new XLWorkbook();
            IXLWorksheet ws = workbook.Worksheets.Add("kpi");
            // Merging A1:J1 makes the title span all ten data columns. The budget year is
            // concatenated as given, so a null year leaves only the fixed text.
            ws.Range("A1:J1").Merge().Value = "ผลการปฏิบัติงานตัวชี้วัดแผนกลยุทธ์สถาบันตัวอย่าง ประจำปีงบประมาณ พ.ศ. " + _kpi.budget_year;
            ws.Cell("A1").Style.Font.Bold = true;
            ws.Cell("A1").Style.Alignment.WrapText = true;
            ws.Range("A1:J1").Style.Fill.BackgroundColor = XLColor.Yellow;

        
            
            // Header row 2 fixes the column order A to J, which the data loop below fills by index
            // 1 to 10; moving a label here without moving the matching index there would misalign
            // the report.
            ws.Cell("A2").Value = "ลำดับตัวชี้วัด";
            ws.Cell("A2").Style.Font.Bold = true;
            ws.Cell("B2").Value = "ตัวชี้วัด";
            ws.Cell("B2").Style.Font.Bold = true;
            ws.Cell("B2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("C2").Value = "หน่วยนับ";
            ws.Cell("C2").Style.Font.Bold = true;
            ws.Cell("C2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("D2").Value = "ผู้กำกับ";
            ws.Cell("D2").Style.Font.Bold = true;
            ws.Cell("D2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("E2").Value = "ผู้รับผิดชอบ";
            ws.Cell("E2").Style.Font.Bold = true;
            ws.Cell("E2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("F2").Value = "ผู้รวบรวมและรายงาน";
            ws.Cell("F2").Style.Font.Bold = true;
            ws.Cell("F2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            // Substring(2, 2) keeps the third and fourth characters of plan_year, so "2566" gives
            // the suffix 66. A plan_year shorter than four characters throws
            // ArgumentOutOfRangeException, and a null one throws NullReferenceException; either
            // fails the whole request.
            ws.Cell("G2").Value = "แผนปี" + _kpi.plan_year.Substring(2, 2);
            ws.Cell("G2").Style.Font.Bold = true;
            ws.Cell("G2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("H2").Value = "ผลลัพธ์";
            ws.Cell("H2").Style.Font.Bold = true;
            ws.Cell("H2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("I2").Value = "บรรลุ √ ไม่บรรลุ X";
            ws.Cell("I2").Style.Font.Bold = true;
            ws.Cell("I2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Cell("J2").Value = "หมายเหตุ";
            ws.Cell("J2").Style.Font.Bold = true;
            ws.Cell("J2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

            // These range-wide settings are applied after the per-cell ones, so every cell in the
            // title and header rows ends up centered both ways.
            ws.Range("A2:J2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("A2:J2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws.Range("A2:J2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Range("A1:J1").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws.Range("A1:J1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws.Range("A1:J1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
          

            // Widths are in Excel character units; the wider columns hold the KPI name, the three
            // people columns and the note.
            ws.Column(1).Width = 12; ws.Column(2).Width =40; ws.Column(3).Width = 20;
            ws.Column(4).Width = 30; ws.Column(5).Width = 30; ws.Column(6).Width = 30;
            ws.Column(7).Width = 10; ws.Column(8).Width = 10; ws.Column(9).Width = 20;
            ws.Column(10).Width =30;

            // Setting the font on whole columns also covers the title and header cells, since they
            // sit in these columns.
            ws.Column(1).Style.Font.FontName = "TH Sarabun New";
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
            ws.Column(8).Style.Font.FontName = "TH Sarabun New";
            ws.Column(8).Style.Font.FontSize = 16;
            ws.Column(9).Style.Font.FontName = "TH Sarabun New";
            ws.Column(9).Style.Font.FontSize = 16;
            ws.Column(10).Style.Font.FontName = "TH Sarabun New";
            ws.Column(10).Style.Font.FontSize = 16;

            // Row 3 is the first free row below the title and header. Both loops advance this
            // single cursor, so banner rows and data rows never overlap.
            int row = 3;
            // Groups are numbered from 1, and KPI rows are numbered from 1 continuously across
            // groups. With two groups of three KPIs, the banners read 1 and 2 and the KPI numbers
            // run 1 to 6.
            int strategic_issues_row = 1;
            int data_row = 1;
            if (_kpi != null)
            {


                // Each header_data entry becomes one banner row plus one row per item in its data
                // list; an entry with an empty list still gets its banner.
                foreach (kpi_performance_result_data strategic in _kpi.header_data)
                {

                    
                    
                    // The banner text joins the fixed prefix, the running group number, a space
                    // and the issue title; the counter moves on right after, ready for the next
                    // group.
                    string replaceS = "ประเด็นยุทธ์ศาสตร์ที่ " + strategic_issues_row + " " + strategic.strategic_issues;
                    strategic_issues_row++;
                    ws.Cell(row, 1).SetValue(replaceS).Style.Font.Bold = true;
                    ws.Cell(row, 1).Style.Fill.BackgroundColor = XLColor.PurpleX11;
                    // The banner cell's border is cleared before the row is merged across columns
                    // 1 to 10, and the fill is set again on the merged range so the whole band is
                    // purple.
                    ws.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.None;
                    ws.Range(ws.Cell(row, 1), ws.Cell(row, 10)).Merge().Style.Fill.BackgroundColor = XLColor.PurpleX11;

                    ws.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    // The right border on column 10 closes the banner band at the table's right
                    // edge.
                    ws.Cell(row, 10).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    row++;

                    foreach (detail_kpi_performance_result data_header in strategic.data)
                    {

                        // Values go into columns 1 to 10 in the same order as the header labels in
                        // row 2.
                        ws.Cell(row, 1).Value = data_row;
                        ws.Cell(row, 2).Value = data_header.name;
                        ws.Cell(row, 3).Value = data_header.unit;
                        ws.Cell(row, 4).Value = data_header.director;
                        ws.Cell(row, 5).Value = data_header.responsible_person;
                        ws.Cell(row, 6).Value = data_header.compiler_reporter;
                        ws.Cell(row, 7).Value = data_header.value;
                        ws.Cell(row, 8).Value = data_header.result;
                        ws.Cell(row, 9).Value = data_header.achieve;
                        ws.Cell(row, 10).Value = data_header.note;
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 10)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 10)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                        // Every detail cell gets a thin outline so the rows form a grid; the extra
                        // left and right borders on column 1 restate what its outline already
                        // sets.
                        ws.Cell(row, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 1).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 1).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                        ws.Cell(row, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(row, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        // Wrapping keeps long names and notes inside their column instead of
                        // letting them spill into the neighbouring cell.
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 10)).Style.Alignment.WrapText = true;

                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 10)).Style.Font.FontName = "TH Sarabun New";
                        ws.Range(ws.Cell(row, 1), ws.Cell(row, 10)).Style.Font.FontSize = 16;




                        // The row cursor and the sheet-wide KPI number each advance once per KPI.
                        row++;
                        data_row++;
                    }
                }
            }

         

            // The stream is disposed when the block ends, but ToArray copies its contents first,
            // so the returned byte array stays valid.
            using (var ms = new MemoryStream())
            {
                workbook.SaveAs(ms);
                byte[] bytesArr = ms.ToArray();
                // The file name is the local server time formatted to the second, giving a
                // 14-digit name; two requests in the same second receive the same name.
                string indent = DateTime.Now.ToString("yyyyMMddHHmmss");
                // This content type marks the bytes as an .xlsx spreadsheet, so the response is
                // delivered as a download under the given name.
                return this.File(bytesArr, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", indent + ".xlsx");
            }



        }


    }
}
