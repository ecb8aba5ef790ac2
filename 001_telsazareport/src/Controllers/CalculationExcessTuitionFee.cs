/*
 * Builds the ง.6 excess-teaching-fee spreadsheet from a posted request body and returns it as an
 * .xlsx download. The single action uses ClosedXML to lay out a title block and a two-level
 * header. It then walks the request's data list once, writing one numbered row per staff entry and
 * a totals row wherever an entry named "รวม" appears. Ordinary rows show the hours, differences
 * and fees sent in each detail, while the totals row is computed from sums across the whole list
 * and the fixed rate of 400 per hour. The finished workbook is saved into memory and returned with
 * a timestamped file name.
 */
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    /// <summary>
    /// MVC controller exposing the ง.6 report endpoint; the Swagger tag groups it in the generated
    /// API docs.
    /// </summary>
    [SwaggerTag("สำหรับรายงาน ง.6")]
    public class CalculationExcessTuitionFee : Controller
    {
        /// <summary>
        /// Setting instance supplied through the constructor by dependency injection.
        /// </summary>
        private readonly Setting _setting;

        /// <summary>
        /// Receives the Setting from the DI container; the controller holds no other state, so each
        /// request builds its own workbook from scratch.
        /// </summary>
        public CalculationExcessTuitionFee(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// Handles POST reports/calculation_excess_tuition_fee/{type}, listed under the "reports"
        /// Swagger group. The body binds to calculation_excess_tuition_fee, whose header fields
        /// fill sheet rows 2 to 5 and whose data list fills row 7 onward. The response is the
        /// workbook as a file download, not JSON.
        /// </summary>
        [HttpPost]
        [Route("reports/calculation_excess_tuition_fee/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetCalReport([FromRoute] string type, [FromBody] calculation_excess_tuition_fee _calculation_excess_tuition_fee)
        {
            // Fee per excess teaching hour, applied when building the totals row. The I5 and M5
            // header captions spell out the same 400 as literal text, so changing this value also
            // means changing those captions to keep the sheet consistent.
            int teach_rate_std = 400;
            // The workbook is disposed when this block ends, which happens after its bytes have
            // been copied out at the end of the method.
            using (XLWorkbook workbook = new XLWorkbook())
            {
                //Add nameA workSheet
                IXLWorksheet worksheet = workbook.Worksheets.Add("แบบ ง.6");

                // Row 1 holds the title merged across A to M, with N1 holding the form label. Font
                // and size are set on A1 only because a merged range displays the style of its
                // top-left cell.
                worksheet.Range("A1:M1").Merge().Value = "แบบฟอร์มการคำนวณค่าสอนเกินภาระงาน";
                worksheet.Range("A1:M1").Style.Alignment.WrapText = true;
                worksheet.Range("A1:M1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Range("A1:M1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("A1").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("A1").Style.Font.FontSize = 25;
                // Bold covers A1:N1 so that the form label in N1 matches the title.
                worksheet.Range("A1:N1").Style.Font.Bold = true;
                worksheet.Cell("N1").Value = "แบบ ง.6";
                worksheet.Cell("N1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("N1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("N1").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("N1").Style.Font.FontSize = 14;
                worksheet.Cell("N1").Style.Font.Bold = true;

                // Row 2 splits into agency (A to D) and area (E to G), and row 3 carries the
                // product across A to G. Each value is a fixed label followed by the request
                // field, so a null field leaves just the label.
                worksheet.Range("A2:D2").Merge().Value = "หน่วยงาน " + _calculation_excess_tuition_fee.agency;
                worksheet.Cell("A2").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("A2").Style.Font.FontSize = 14;
                worksheet.Cell("A2").Style.Font.Bold = true;
                worksheet.Cell("A2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("A2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                worksheet.Range("E2:G2").Merge().Value = "พื้นที่ " + _calculation_excess_tuition_fee.area;
                worksheet.Cell("E2").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("E2").Style.Font.FontSize = 14;
                worksheet.Cell("E2").Style.Font.Bold = true;
                worksheet.Cell("E2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("E2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;


                worksheet.Range("A3:G3").Merge().Value = "ผลผลิต " + _calculation_excess_tuition_fee.product;
                worksheet.Cell("A3").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("A3").Style.Font.FontSize = 14;
                worksheet.Cell("A3").Style.Font.Bold = true;
                worksheet.Cell("A3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("A3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;


                // Rows 5 and 6 form a two-level header. Single columns (sequence, name, position,
                // staff type, the two fee columns and the grand total) merge down both rows. Each
                // semester group merges across three columns in row 5 and splits into standard
                // hours, actual hours and their difference in row 6.
                worksheet.Range("A5:A6").Merge().Value = "ลำดับที่";
                worksheet.Cell("A5").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("A5").Style.Font.FontSize = 14;
                worksheet.Cell("A5").Style.Font.Bold = true;
                worksheet.Cell("A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("A5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                // The border is set on the whole merged range rather than the anchor cell so that
                // the outline is drawn around both header rows.
                worksheet.Range("A5:A6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Range("B5:C6").Merge().Value = "ชื่อ - สกุล (1)";
                worksheet.Cell("B5").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("B5").Style.Font.FontSize = 14;
                worksheet.Cell("B5").Style.Font.Bold = true;
                worksheet.Cell("B5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("B5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("B5:C6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                worksheet.Range("D5:D6").Merge().Value = "ตำแหน่ง (2)";
                worksheet.Cell("D5").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("D5").Style.Font.FontSize = 14;
                worksheet.Cell("D5").Style.Font.Bold = true;
                worksheet.Cell("D5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("D5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("D5:D6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Range("E5:E6").Merge().Value = "ประเภทบุคลากร (3)";
                worksheet.Cell("E5").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("E5").Style.Font.FontSize = 14;
                worksheet.Cell("E5").Style.Font.Bold = true;
                worksheet.Cell("E5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("E5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("E5:E6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // First semester group, F to H. The caption appends the request's term-1 semester
                // and year names above the numbered columns (4), (5) and (6).
                worksheet.Range("F5:H5").Merge().Value = "จำนวนชั่วโมงที่สอน / 1 ภาคการศึกษา " + _calculation_excess_tuition_fee.academic_semester_name_th1 + " /  " + _calculation_excess_tuition_fee.academic_year_name_th1 + ")";
                worksheet.Cell("F5").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("F5").Style.Font.FontSize = 14;
                worksheet.Cell("F5").Style.Font.Bold = true;
                worksheet.Cell("F5").Style.Alignment.WrapText = true;
                worksheet.Cell("F5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("F5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("F5:H5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // Row 6 captions sit in unmerged cells and each turns on wrap text, so the long
                // captions fold inside the 30-wide columns.
                worksheet.Cell("F6").Value = "จำนวนชั่วโมงที่สอนตามภาระงานแต่ละประเภท (ตามเกณฑ์) (4)";
                worksheet.Cell("F6").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("F6").Style.Font.FontSize = 14;
                worksheet.Cell("F6").Style.Font.Bold = true;
                worksheet.Cell("F6").Style.Alignment.WrapText = true;
                worksheet.Cell("F6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("F6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("F6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("G6").Value = "จำนวนชั่วโมงที่สอนจริงตามภาระงานแต่ละประเภท (5)";
                worksheet.Cell("G6").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("G6").Style.Font.FontSize = 14;
                worksheet.Cell("G6").Style.Font.Bold = true;
                worksheet.Cell("G6").Style.Alignment.WrapText = true;
                worksheet.Cell("G6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("G6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("G6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("H6").Value = "ผลต่าง ระหว่าง (5) - (4) = (6)";
                worksheet.Cell("H6").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("H6").Style.Font.FontSize = 14;
                worksheet.Cell("H6").Style.Font.Bold = true;
                worksheet.Cell("H6").Style.Alignment.WrapText = true;
                worksheet.Cell("H6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("H6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("H6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Range("I5:I6").Merge().Value = "อัตราค่าสอน(400) x ( 6 ) = (7)";
                worksheet.Cell("I5").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("I5").Style.Font.FontSize = 14;
                worksheet.Cell("I5").Style.Font.Bold = true;
                worksheet.Cell("I5").Style.Alignment.WrapText = true;
                worksheet.Cell("I5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("I5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("I5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // Second semester group, J to L, built the same way from the term-2 semester and
                // year names above columns (8), (9) and (10).
                worksheet.Range("J5:L5").Merge().Value = "จำนวนชั่วโมงที่สอน / 1 ภาคการศึกษา " + _calculation_excess_tuition_fee.academic_semester_name_th2 + " /  " + _calculation_excess_tuition_fee.academic_year_name_th2 + ")";
                worksheet.Cell("J5").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("J5").Style.Font.FontSize = 14;
                worksheet.Cell("J5").Style.Font.Bold = true;
                worksheet.Cell("J5").Style.Alignment.WrapText = true;
                worksheet.Cell("J5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("J5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("J5:L5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("J6").Value = "จำนวนชั่วโมงที่สอนตามภาระงานแต่ละประเภท (ตามเกณฑ์) (8)";
                worksheet.Cell("J6").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("J6").Style.Font.FontSize = 14;
                worksheet.Cell("J6").Style.Font.Bold = true;
                worksheet.Cell("J6").Style.Alignment.WrapText = true;
                worksheet.Cell("J6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("J6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("J6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("K6").Value = "จำนวนชั่วโมงที่สอนจริงตามภาระงานแต่ละประเภท (9)";
                worksheet.Cell("K6").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("K6").Style.Font.FontSize = 14;
                worksheet.Cell("K6").Style.Font.Bold = true;
                worksheet.Cell("K6").Style.Alignment.WrapText = true;
                worksheet.Cell("K6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("K6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("K6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Cell("L6").Value = "ผลต่าง ระหว่าง (9) - (8) = (10)";
                worksheet.Cell("L6").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("L6").Style.Font.FontSize = 14;
                worksheet.Cell("L6").Style.Font.Bold = true;
                worksheet.Cell("L6").Style.Alignment.WrapText = true;
                worksheet.Cell("L6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("L6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Cell("L6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // Column M is the term-2 fee (11), and column N is the combined budget (7) + (11)
                // = (12).
                worksheet.Range("M5:M6").Merge().Value = "อัตราค่าสอน(400) x (10) = (11)";
                worksheet.Cell("M5").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("M5").Style.Font.FontSize = 14;
                worksheet.Cell("M5").Style.Font.Bold = true;
                worksheet.Cell("M5").Style.Alignment.WrapText = true;
                worksheet.Cell("M5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("M5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("M5:M6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                worksheet.Range("N5:N6").Merge().Value = "รวมงบประมาณ (7) + (11) =  (12)";
                worksheet.Cell("N5").Style.Font.FontName = "TH Sarabun New";
                worksheet.Cell("N5").Style.Font.FontSize = 14;
                worksheet.Cell("N5").Style.Font.Bold = true;
                worksheet.Cell("N5").Style.Alignment.WrapText = true;
                worksheet.Cell("N5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                worksheet.Cell("N5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                worksheet.Range("N5:N6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // Widths are set by column index 1 to 14, matching A to N. The name pair B and C
                // are 20 each, so the merged name cell gets 40.
                worksheet.Column(1).Width = 10d;
                worksheet.Column(2).Width = 20d;
                worksheet.Column(3).Width = 20d;
                worksheet.Column(4).Width = 30d;
                worksheet.Column(5).Width = 30d;
                worksheet.Column(6).Width = 30d;
                worksheet.Column(7).Width = 30d;
                worksheet.Column(8).Width = 30d;
                worksheet.Column(9).Width = 30d;
                worksheet.Column(10).Width = 30d;
                worksheet.Column(11).Width = 30d;
                worksheet.Column(12).Width = 30d;
                worksheet.Column(13).Width = 30d;
                worksheet.Column(14).Width = 30d;


                // r is the displayed sequence number and advances only for ordinary entries. row
                // is the sheet row, starting at 7 under the two header rows, and advances for
                // every entry written, including totals.
                int r = 1;
                int row = 7;
                if (_calculation_excess_tuition_fee != null)
                {
                    // Entries are written in list order, so the totals row lands wherever the
                    // "รวม" entry sits in data. Any entries placed after it continue both the row
                    // position and the numbering from where they stopped.
                    foreach (calculation_excess_tuition_fee_detail _detail in _calculation_excess_tuition_fee.data)
                    {
                        // Difference and fee are computed as actual hours minus standard hours,
                        // lifted over decimal?. With 20 actual and 15 standard hours, the
                        // difference is 5 and the fee is 5 × 400 = 2000. If either hour value is
                        // null, both results are null. The cells below show the detail's own
                        // diff_teach1 and teach_rate_1 fields.
                        decimal? diff_teach1 = (_detail.teaching_hours_workload1 - _detail.teaching_hours_workload_pertype1);
                        var teach_rate_1 = (_detail.teaching_hours_workload1 - _detail.teaching_hours_workload_pertype1) * teach_rate_std;
                        decimal? diff_teach2 = (_detail.teaching_hours_workload2 - _detail.teaching_hours_workload_pertype2);
                        var teach_rate_2 = (_detail.teaching_hours_workload2 - _detail.teaching_hours_workload_pertype2) * teach_rate_std;
                        // These are column sums across every entry of data, including the "รวม"
                        // entry itself. For decimal?, each Where condition is true for null and
                        // non-null values alike, so every entry is kept. Sum then skips nulls and
                        // yields 0 when every value is null. Only the totals branch writes these
                        // values.
                        decimal? sum1 = _calculation_excess_tuition_fee.data.Where(g => g.teaching_hours_workload_pertype1 == g.teaching_hours_workload_pertype1).Sum(a => a.teaching_hours_workload_pertype1);
                        decimal? sum2 = _calculation_excess_tuition_fee.data.Where(g => g.teaching_hours_workload1 == g.teaching_hours_workload1).Sum(a => a.teaching_hours_workload1);
                        decimal? sum3 = _calculation_excess_tuition_fee.data.Where(g => g.teaching_hours_workload_pertype2 == g.teaching_hours_workload_pertype2).Sum(a => a.teaching_hours_workload_pertype2);
                        decimal? sum4 = _calculation_excess_tuition_fee.data.Where(g => g.teaching_hours_workload2 == g.teaching_hours_workload2).Sum(a => a.teaching_hours_workload2);
                        decimal? sum5 = _calculation_excess_tuition_fee.data.Where(g => g.teach_rate_1 == g.teach_rate_1).Sum(a => a.teach_rate_1); ;
                        decimal? sum6 = _calculation_excess_tuition_fee.data.Where(g => g.diff_teach1 == g.diff_teach1).Sum(a => a.diff_teach1); ;
                        decimal? sum7 = _calculation_excess_tuition_fee.data.Where(g => g.teach_rate_2 == g.teach_rate_2).Sum(a => a.teach_rate_2); ;
                        decimal? sum8 = _calculation_excess_tuition_fee.data.Where(g => g.diff_teach2 == g.diff_teach2).Sum(a => a.diff_teach2); ;


                        // The fee totals are rebuilt from the summed differences rather than from
                        // the summed fee fields. With differences of 3 and 2 hours, sum9 is 5 and
                        // sum10 is 5 × 400 = 2000. Column N, by contrast, adds the summed
                        // teach_rate fields of both terms.
                        decimal? sum9 = sum6;
                        var sum10 = sum9 * teach_rate_std;
                        decimal? sum11 = sum8;
                        var sum12 = sum11 * teach_rate_std;
                        decimal? sum13 = sum7 + sum5;
                        // An ordinary entry gets a numbered row filled from the detail's fields.
                        if (_detail.name != "รวม")
                        {
                            // r is written before it is incremented, so the first ordinary entry
                            // is numbered 1.
                            worksheet.Cell(row, 1).Value = r;
                            r++;
                            // The name spans merged B and C so it sits under the merged header
                            // B5:C6.
                            worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 3)).Merge().Value = _detail.name;
                            worksheet.Cell(row, 4).Value = _detail.position;
                            worksheet.Cell(row, 5).Value = _detail.pertype;
                            worksheet.Cell(row, 6).Value = _detail.teaching_hours_workload_pertype1;
                            worksheet.Cell(row, 7).Value = _detail.teaching_hours_workload1;
                            worksheet.Cell(row, 8).Value = _detail.diff_teach1;
                            worksheet.Cell(row, 9).Value = _detail.teach_rate_1;
                            worksheet.Cell(row, 10).Value = _detail.teaching_hours_workload_pertype2;
                            worksheet.Cell(row, 11).Value = _detail.teaching_hours_workload2;
                            worksheet.Cell(row, 12).Value = _detail.diff_teach2;
                            worksheet.Cell(row, 13).Value = _detail.teach_rate_2;
                            // The grand total for the row is teach_rate_1 plus teach_rate_2, which
                            // is null when either one is null.
                            worksheet.Cell(row, 14).Value = _detail.teach_rate_1 + _detail.teach_rate_2;

                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 14)).Style.Font.FontName = "TH Sarabun New";
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 14)).Style.Font.FontSize = 14;
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 14)).Style.Alignment.WrapText = true;
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 14)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            // An outside border on the row range plus a right border on its cells
                            // gives every cell a vertical divider.
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 14)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 14)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Cell(row, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            worksheet.Range(worksheet.Cell(row, 4), worksheet.Cell(row, 14)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            // "#,#" shows thousands separators with no decimals, so 2000 appears
                            // as 2,000 and fractions are rounded for display. A zero value shows
                            // as an empty cell.
                            worksheet.Range(worksheet.Cell(row, 6), worksheet.Cell(row, 14)).Style.NumberFormat.SetFormat("#,#");

                            row++;
                        }
                        // In the totals entry, column A gets no sequence number and position and
                        // staff type are cleared. Columns F to N take the list-wide sums computed
                        // above instead of the entry's own values.
                        if (_detail.name == "รวม")
                        {
                            worksheet.Range(worksheet.Cell(row, 2), worksheet.Cell(row, 3)).Merge().Value = _detail.name;
                            worksheet.Cell(row, 4).Value = null;
                            worksheet.Cell(row, 5).Value = null;
                            worksheet.Cell(row, 6).Value = sum1;
                            worksheet.Cell(row, 7).Value = sum2;
                            worksheet.Cell(row, 8).Value = sum9;
                            worksheet.Cell(row, 9).Value = sum10;
                            worksheet.Cell(row, 10).Value = sum3;
                            worksheet.Cell(row, 11).Value = sum4;
                            worksheet.Cell(row, 12).Value = sum11;
                            worksheet.Cell(row, 13).Value = sum12;
                            worksheet.Cell(row, 14).Value = sum13;

                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 14)).Style.Font.FontName = "TH Sarabun New";
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 14)).Style.Font.FontSize = 14;
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 14)).Style.Alignment.WrapText = true;
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 14)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 14)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            worksheet.Range(worksheet.Cell(row, 1), worksheet.Cell(row, 14)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                            worksheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            // Unlike ordinary rows, the name cells are centered so the total label
                            // sits in the middle of B:C.
                            worksheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Cell(row, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            worksheet.Range(worksheet.Cell(row, 4), worksheet.Cell(row, 14)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                            worksheet.Range(worksheet.Cell(row, 6), worksheet.Cell(row, 14)).Style.NumberFormat.SetFormat("#,#");

                            // Any entries after the totals row go on the next sheet row.
                            row++;
                        }
                    }


                };

                // SaveAs writes the package into memory, and ToArray copies the bytes out. The
                // returned content therefore no longer depends on the stream or workbook, both of
                // which are disposed as these using blocks end.
                using (var stream = new MemoryStream())
                {
                    workbook.SaveAs(stream);
                    var content = stream.ToArray();
                    // The timestamp comes from local server time as 14 digits from year to second,
                    // so downloads made in different seconds get different file names. The MIME
                    // type is the standard one for .xlsx workbooks.
                    string DateTimeNow = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                      "calculation_excess_tuition_" + DateTimeNow + ".xlsx");
                }
            }

        }
    }
}
