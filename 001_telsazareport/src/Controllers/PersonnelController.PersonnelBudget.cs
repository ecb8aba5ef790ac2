/*
 * Builds a one-worksheet Excel report from a posted set_personnel_budget body and returns it as an
 * .xlsx download. The single action writes the sheet top to bottom with ClosedXML: a title across
 * A:S, ministry and agency lines, two summary budget rows, three spending-confirmation rows, then
 * a three-row table header. After the header it appends one table row per detail item, starting at
 * row 18. Almost every value is copied straight from the request body; the only values derived
 * here are the two-digit year suffix in D12, the running row index and the file name timestamp.
 * The workbook exists only in memory and is saved to a MemoryStream whose bytes become the file
 * response.
 */
using System.IO;
using System;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using braberio.Models.Personnel;
using ClosedXML.Excel;
using Microsoft.AspNetCore.Authorization;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    public partial class PersonnelController : Controller
    {
        /// <summary>
        /// Handles POST requests to reports/set_personnel_budget/{type}. Model binding fills type
        /// from the route segment and personnel from the JSON body. ApiExplorerSettings places the
        /// action in the "reports" API description group, which API documentation generators such
        /// as Swashbuckle use to group endpoints.
        /// </summary>
        [HttpPost]
        [Route("reports/set_personnel_budget/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSetPersonBudgetReport([FromRoute] string type, [FromBody] set_personnel_budget personnel)
        {
            // The workbook is built entirely in memory and is serialized only in the MemoryStream
            // block at the end. Every cell below is addressed on sheet_1, so a later write to an
            // address replaces what an earlier write put there.
            var workbook = new ClosedXML.Excel.XLWorkbook();
            // Adds the only worksheet; this name is what users see on the sheet tab. Excel limits
            // tab names to 31 characters, so keep any replacement name within that limit.
            var sheet_1 = workbook.Worksheets.Add("6.1ค่าตอบแทนพนักงานราชการ");

            // The title spans A through S, the full width that the table header reaches later with
            // its Q:S block, so it centres over the whole report. academic_year_name_th is
            // appended with string concatenation, and a null value concatenates as an empty string
            // instead of throwing.
            sheet_1.Range("A1:S1").Merge().Value = "การตั้งงบประมาณค่าใช้จ่ายบุคลากร ของพนักงานราชการ  ปีงบประมาณ พ.ศ. " + personnel.academic_year_name_th;
            // Wrap, font and size are set on A1 alone because a merged range displays the
            // formatting of its top-left cell. Alignment is set on the whole range, which has the
            // same visible effect.
            sheet_1.Cell("A1").Style.Alignment.WrapText = true;
            sheet_1.Range("A1:S1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet_1.Range("A1:S1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // The font is named on every styled cell rather than once for the workbook. Any cell
            // not styled here falls back to the workbook default font.
            sheet_1.Cell("A1").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("A1").Style.Font.FontSize = 16;
            sheet_1.Cell("A1").Style.Font.Bold = true;
            // Rows 4 and 5 share one label/value pattern: a bold, right-aligned label in column A
            // and a value merged over B:F with a dotted bottom border that draws a fill-in line.
            // Rows 2, 3, 6 and 7 stay empty and act as spacing.
            sheet_1.Cell("A4").Value = "กระทรวง : ";
            sheet_1.Cell("A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("A4").Style.Font.FontSize = 16;
            sheet_1.Cell("A4").Style.Font.Bold = true;

            // The ministry name comes from the body. Because B:F is merged, the value shows once
            // across all five columns, and the font is set on B4, the merge anchor.
            sheet_1.Range("B4:F4").Merge().Value = personnel.ministry_name_th;
            sheet_1.Range("B4:F4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Range("B4:F4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("B4").Style.Font.FontSize = 16;
            // The dotted border is applied to the whole B:F range so the line runs under all five
            // columns, not only under the anchor cell.
            sheet_1.Range("B4:F4").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;


            sheet_1.Cell("A5").Value = "หน่วยงาน : ";
            sheet_1.Cell("A5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("A5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("A5").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("A5").Style.Font.FontSize = 16;
            sheet_1.Cell("A5").Style.Font.Bold = true;

            // The agency line mirrors row 4 but uses agency_name_th as its value. If the layout of
            // one of these rows changes, change the other to match.
            sheet_1.Range("B5:F5").Merge().Value = personnel.agency_name_th;
            sheet_1.Range("B5:F5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Range("B5:F5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("B5").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("B5").Style.Font.FontSize = 16;
            sheet_1.Range("B5:F5").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            /*Head 8*/
            sheet_1.Cell("A8").Value = "สรุป เสนอตั้งงบประมาณ";
            // Row 8 is the first summary line. It holds an underlined bold heading in A, a label
            // in D, total_propose_budget1 merged over E:F, a label in H, budget1 merged over I:J
            // and a unit note in K. A8 is the only underlined cell on the row.
            sheet_1.Cell("A8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("A8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("A8").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("A8").Style.Font.FontSize = 16;
            sheet_1.Cell("A8").Style.Font.Bold = true;
            sheet_1.Cell("A8").Style.Font.Underline = XLFontUnderlineValues.Single;

            // E and F are merged for the figure, which gives it 24 width units because both
            // columns are set to 12 further down.
            sheet_1.Cell("D8").Value = "จำนวน";
            sheet_1.Cell("D8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("D8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("D8").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("D8").Style.Font.FontSize = 16;
            sheet_1.Cell("D8").Style.Font.Bold = true;

            // The figure is written as whatever type the model property has, and no number format
            // is set on it. A numeric value therefore shows in Excel's General format and a string
            // shows as text.
            sheet_1.Range("E8:F8").Merge().Value = personnel.total_propose_budget1;
            sheet_1.Range("E8:F8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Range("E8:F8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Range("E8:F8").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Range("E8:F8").Style.Font.FontSize = 16;
            sheet_1.Range("E8:F8").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            // H8 is the label for the budget figure that sits in I8:J8.
            sheet_1.Cell("H8").Value = "งบประมาณ";
            sheet_1.Cell("H8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("H8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("H8").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("H8").Style.Font.FontSize = 16;
            sheet_1.Cell("H8").Style.Font.Bold = true;

            // budget1 goes in I:J, the same columns that budget2 uses on row 10, so the two budget
            // figures line up vertically.
            sheet_1.Range("I8:J8").Merge().Value = personnel.budget1;
            sheet_1.Range("I8:J8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Range("I8:J8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Range("I8:J8").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Range("I8:J8").Style.Font.FontSize = 16;
            sheet_1.Range("I8:J8").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            // Nothing else is written on row 8 after K, so this left-aligned note can overflow
            // into the empty cells to its right. Writing anything into L8 onward would clip the
            // note.
            sheet_1.Cell("K8").Value = "ล้านบาท (รวมส่วนควบและค่าใช้จ่ายตามสิทธิ)";
            sheet_1.Cell("K8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("K8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("K8").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("K8").Style.Font.FontSize = 16;
            sheet_1.Cell("K8").Style.Font.Bold = true;

            // Row 9 holds only a bold heading in A9, which introduces the breakdown on row 10.
            sheet_1.Cell("A9").Value = "ประกอบด้วย";
            sheet_1.Cell("A9").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("A9").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("A9").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("A9").Style.Font.FontSize = 16;
            sheet_1.Cell("A9").Style.Font.Bold = true;

            // Row 10 repeats the row 8 layout for part 1, with total_propose_budget2 in E:F and
            // budget2 in I:J. Its heading is merged over A:C instead of sitting in A alone.
            sheet_1.Range("A10:C10").Merge().Value = "ส่วนที่ 1 แบบคำนวณค่าตอบแทนพนักงานราชการ";
            sheet_1.Range("A10:C10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Range("A10:C10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Range("A10:C10").Style.Font.FontName = "TH SarabunPSK";
            // SetBold(true) returns the style object, so the chained .Font.FontSize = 16 sets the
            // size on the same range in one statement. The table header below uses the same chain
            // throughout.
            sheet_1.Range("A10:C10").Style.Font.SetBold(true).Font.FontSize = 16;
            sheet_1.Range("A10:C10").Style.Font.Underline = XLFontUnderlineValues.Single;

            sheet_1.Cell("D10").Value = "จำนวน";
            sheet_1.Cell("D10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("D10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("D10").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("D10").Style.Font.FontSize = 16;
            sheet_1.Cell("D10").Style.Font.Bold = true;

            // The second proposed total goes in E10:F10, directly below E8:F8.
            sheet_1.Range("E10:F10").Merge().Value = personnel.total_propose_budget2;
            sheet_1.Range("E10:F10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Range("E10:F10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Range("E10:F10").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Range("E10:F10").Style.Font.FontSize = 16;
            sheet_1.Range("E10:F10").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            sheet_1.Cell("H8").Value = "งบประมาณ";
            sheet_1.Cell("H8").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("H8").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("H8").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("H8").Style.Font.FontSize = 16;
            sheet_1.Cell("H8").Style.Font.Bold = true;

            // budget2 goes in I10:J10, directly below budget1, and its unit note follows in K10.
            sheet_1.Range("I10:J10").Merge().Value = personnel.budget2;
            sheet_1.Range("I10:J10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Range("I10:J10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Range("I10:J10").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Range("I10:J10").Style.Font.FontSize = 16;
            sheet_1.Range("I10:J10").Style.Border.BottomBorder = XLBorderStyleValues.Dotted;

            // K10 ends row 10. Like K8, it depends on the empty cells to its right to show the
            // full note.
            sheet_1.Cell("K10").Value = "ล้านบาท (ไม่รวมส่วนควบ)";
            sheet_1.Cell("K10").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("K10").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("K10").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("K10").Style.Font.FontSize = 16;
            sheet_1.Cell("K10").Style.Font.Bold = true;


            /*ยืนยันยอดใช้จ่าย*/

            sheet_1.Cell("A12").Value = "พรบ.ปี " + personnel.year1;
            // Rows 12 and 13 form a grid with a fixed column pattern: a label with the year in A,
            // an amount in B, a unit label in C, a label in D, an amount in F, a unit in G, a
            // label in H, a percent in I, a label in J, an amount in K, a unit in L, a label in M
            // and a percent in N. Column E stays empty on both rows, so the left-aligned text in D
            // can extend into it.
            sheet_1.Cell("A12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("A12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("A12").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("A12").Style.Font.FontSize = 16;
            sheet_1.Cell("A12").Style.Font.Bold = true;

            // act_old1 is written without conversion, and no number format is applied to the cell.
            // Any rounding or formatting the amount needs must already be present in the value the
            // client sends.
            sheet_1.Cell("B12").Value = personnel.act_old1;
            sheet_1.Cell("B12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("B12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("B12").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("B12").Style.Font.FontSize = 16;
            sheet_1.Cell("B12").Style.Font.Bold = true;

            // The same unit label is repeated in C, G and L on rows 12 and 13, and in C and G on
            // row 14. If the unit text ever changes, update every one of these cells.
            sheet_1.Cell("C12").Value = "ลบ.";
            sheet_1.Cell("C12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("C12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("C12").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("C12").Style.Font.FontSize = 16;
            sheet_1.Cell("C12").Style.Font.Bold = true;

            // Substring(2, 2) takes the third and fourth characters of year1, so year1 must be at
            // least four characters long; otherwise ArgumentOutOfRangeException is thrown and no
            // file is returned. For year1 = "1234", the label ends in "34". A null year1 throws
            // NullReferenceException here, even though A12 accepts null through concatenation.
            sheet_1.Cell("D12").Value = "เบิกจ่ายปี งปม." + personnel.year1.Substring(2, 2);
            sheet_1.Cell("D12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("D12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("D12").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("D12").Style.Font.FontSize = 16;
            sheet_1.Cell("D12").Style.Font.Bold = true;

            // The disbursed amount for year1 goes in F, which leaves E empty. The parentheses
            // around the property have no effect.
            sheet_1.Cell("F12").Value = (personnel.disbursement_year_act_old1);
            sheet_1.Cell("F12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("F12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("F12").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("F12").Style.Font.FontSize = 16;
            sheet_1.Cell("F12").Style.Font.Bold = true;

            sheet_1.Cell("G12").Value = "ลบ.";
            sheet_1.Cell("G12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("G12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("G12").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("G12").Style.Font.FontSize = 16;
            sheet_1.Cell("G12").Style.Font.Bold = true;

            sheet_1.Cell("H12").Value = "คิดเป็นร้อยละ";
            sheet_1.Cell("H12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("H12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("H12").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("H12").Style.Font.FontSize = 16;
            sheet_1.Cell("H12").Style.Font.Bold = true;

            // The percentage arrives precomputed in the body and is not derived from the amounts
            // in B12 and F12, so the sheet shows exactly what the client sent. It is left-aligned
            // so that it meets the right-aligned label in H12 at their shared edge.
            sheet_1.Cell("I12").Value = personnel.disbursement_year_act_old1_percent;
            sheet_1.Cell("I12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("I12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("I12").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("I12").Style.Font.FontSize = 16;
            sheet_1.Cell("I12").Style.Font.Bold = true;

            sheet_1.Cell("J12").Value = "คงเหลือ";
            sheet_1.Cell("J12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("J12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("J12").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("J12").Style.Font.FontSize = 16;
            sheet_1.Cell("J12").Style.Font.Bold = true;

            // The remaining amount for year1 is also taken from the body rather than calculated
            // from B12 and F12.
            sheet_1.Cell("K12").Value = personnel.remaining_act_old1;
            sheet_1.Cell("K12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("K12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("K12").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("K12").Style.Font.FontSize = 16;
            sheet_1.Cell("K12").Style.Font.Bold = true;

            sheet_1.Cell("L12").Value = "ลบ.";
            sheet_1.Cell("L12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("L12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("L12").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("L12").Style.Font.FontSize = 16;
            sheet_1.Cell("L12").Style.Font.Bold = true;

            sheet_1.Cell("M12").Value = "คิดเป็นร้อยละ";
            sheet_1.Cell("M12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("M12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("M12").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("M12").Style.Font.FontSize = 16;
            sheet_1.Cell("M12").Style.Font.Bold = true;

            // remaining_act_old1_percent is the last value on row 12, and the columns from O
            // onward stay empty on this row.
            sheet_1.Cell("N12").Value = personnel.remaining_act_old1_percent;
            sheet_1.Cell("N12").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("N12").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("N12").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("N12").Style.Font.FontSize = 16;
            sheet_1.Cell("N12").Style.Font.Bold = true;

            /*พรบ ปี */
            sheet_1.Cell("A13").Value = "พรบ.ปี " + personnel.year2;
            // Row 13 copies the layout of row 12 for year2, with two differences: D13 joins a
            // label with actually_paid_month, and F13 holds actually_paid instead of a
            // disbursement figure. The month is concatenated, so a null month leaves only the
            // label.
            sheet_1.Cell("A13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("A13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("A13").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("A13").Style.Font.FontSize = 16;
            sheet_1.Cell("A13").Style.Font.Bold = true;

            sheet_1.Cell("B13").Value = (personnel.act_old2);
            sheet_1.Cell("B13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("B13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("B13").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("B13").Style.Font.FontSize = 16;
            sheet_1.Cell("B13").Style.Font.Bold = true;

            sheet_1.Cell("C13").Value = "ลบ.";
            sheet_1.Cell("C13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("C13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("C13").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("C13").Style.Font.FontSize = 16;
            sheet_1.Cell("C13").Style.Font.Bold = true;

            // actually_paid_month is reused in the G15 table header, so this month text appears in
            // two places on the sheet.
            sheet_1.Cell("D13").Value = "จ่ายจริง " + personnel.actually_paid_month;
            sheet_1.Cell("D13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("D13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("D13").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("D13").Style.Font.FontSize = 16;
            sheet_1.Cell("D13").Style.Font.Bold = true;

            // actually_paid in F13 and actually_paid_percent in I13 pair up the same way that F12
            // and I12 do for year1.
            sheet_1.Cell("F13").Value = (personnel.actually_paid);
            sheet_1.Cell("F13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("F13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("F13").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("F13").Style.Font.FontSize = 16;
            sheet_1.Cell("F13").Style.Font.Bold = true;

            sheet_1.Cell("G13").Value = "ลบ.";
            sheet_1.Cell("G13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("G13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("G13").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("G13").Style.Font.FontSize = 16;
            sheet_1.Cell("G13").Style.Font.Bold = true;

            sheet_1.Cell("H13").Value = "คิดเป็นร้อยละ";
            sheet_1.Cell("H13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("H13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("H13").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("H13").Style.Font.FontSize = 16;
            sheet_1.Cell("H13").Style.Font.Bold = true;

            sheet_1.Cell("I13").Value = (personnel.actually_paid_percent);
            sheet_1.Cell("I13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("I13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("I13").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("I13").Style.Font.FontSize = 16;
            sheet_1.Cell("I13").Style.Font.Bold = true;

            sheet_1.Cell("J13").Value = "คงเหลือ";
            sheet_1.Cell("J13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("J13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("J13").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("J13").Style.Font.FontSize = 16;
            sheet_1.Cell("J13").Style.Font.Bold = true;

            // remaining_act_old2 in K13 and its percent in N13 complete row 13, using the same
            // columns as row 12.
            sheet_1.Cell("K13").Value = (personnel.remaining_act_old2);
            sheet_1.Cell("K13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("K13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("K13").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("K13").Style.Font.FontSize = 16;
            sheet_1.Cell("K13").Style.Font.Bold = true;

            sheet_1.Cell("L13").Value = "ลบ.";
            sheet_1.Cell("L13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("L13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("L13").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("L13").Style.Font.FontSize = 16;
            sheet_1.Cell("L13").Style.Font.Bold = true;

            sheet_1.Cell("M13").Value = "คิดเป็นร้อยละ";
            sheet_1.Cell("M13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("M13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("M13").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("M13").Style.Font.FontSize = 16;
            sheet_1.Cell("M13").Style.Font.Bold = true;

            sheet_1.Cell("N13").Value = (personnel.remaining_act_old2_percent);
            sheet_1.Cell("N13").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("N13").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("N13").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("N13").Style.Font.FontSize = 16;
            sheet_1.Cell("N13").Style.Font.Bold = true;

            /*ไม่รวมส่วน*/

            sheet_1.Cell("A14").Value = "(ไม่รวมส่วนควบเงินเดือน)";
            // Row 14 uses the same column positions as rows 12 and 13 (A, B, C, D, F and G), but
            // none of its cells is bold. That sets the salary-excluding figures apart from the
            // bold rows above them.
            sheet_1.Cell("A14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("A14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("A14").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("A14").Style.Font.FontSize = 16;

            // not_include_salary1 goes in B, under the act amounts on rows 12 and 13.
            sheet_1.Cell("B14").Value = (personnel.not_include_salary1);
            sheet_1.Cell("B14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("B14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("B14").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("B14").Style.Font.FontSize = 16;

            sheet_1.Cell("C14").Value = "ลบ.";
            sheet_1.Cell("C14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("C14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("C14").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("C14").Style.Font.FontSize = 16;

            sheet_1.Cell("D14").Value = "(ไม่รวมส่วนควบเงินเดือน)";
            sheet_1.Cell("D14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("D14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("D14").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("D14").Style.Font.FontSize = 16;

            // not_include_salary2 goes in F, under the disbursed and actually paid amounts above
            // it.
            sheet_1.Cell("F14").Value = personnel.not_include_salary2;
            sheet_1.Cell("F14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("F14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("F14").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("F14").Style.Font.FontSize = 16;

            sheet_1.Cell("G14").Value = "ลบ.";
            sheet_1.Cell("G14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
            sheet_1.Cell("G14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("G14").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("G14").Style.Font.FontSize = 16;

            // S is the right edge of the A:S title span, so right alignment puts this unit note
            // flush with the report edge, just above the table header that starts on row 15.
            sheet_1.Cell("S14").Value = "หน่วย : ล้านบาท (ทศนิยม 4 ตำแหน่ง)";
            sheet_1.Cell("S14").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            sheet_1.Cell("S14").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet_1.Cell("S14").Style.Font.FontName = "TH SarabunPSK";
            sheet_1.Cell("S14").Style.Font.SetBold(true).Font.FontSize = 16;


            // Widths are in Excel character units. A is 30 wide, B through P are 12, and Q (column
            // 17) is 40. R and S keep the default width, so the Q:S remark merge is 40 plus two
            // default widths.
            sheet_1.Column(1).Width = 30;
            sheet_1.Column(2).Width = 12;
            sheet_1.Column(3).Width = 12;
            sheet_1.Column(4).Width = 12;
            sheet_1.Column(5).Width = 12;
            sheet_1.Column(6).Width = 12;
            sheet_1.Column(7).Width = 12;
            sheet_1.Column(8).Width = 12;
            sheet_1.Column(9).Width = 12;
            sheet_1.Column(10).Width = 12;
            sheet_1.Column(11).Width = 12;
            sheet_1.Column(12).Width = 12;
            sheet_1.Column(13).Width = 12;
            sheet_1.Column(14).Width = 12;
            sheet_1.Column(15).Width = 12;
            sheet_1.Column(16).Width = 12;
            sheet_1.Column(17).Width = 40;

            // Table
            int row_data = 18;
            // row_data starts at 18 because the header occupies rows 15 to 17. Each detail item
            // takes exactly one row, so items land on rows 18, 19, 20 and so on, in list order.
            // The header and all item rows are written inside this block.
            if (personnel != null)
            {
                // The header is three rows deep. A15:D17 and Q15:S17 are merged across all three
                // rows. The middle groups put a group heading on row 15, a sub-heading on row 16
                // and alternating rate/budget labels on row 17. Fill colours mark the groups:
                // orange for the two outer blocks, light green for E:F, light blue for G:J and
                // light yellow for K:P.
                sheet_1.Range("A15:D17").Merge().Value = "รายการ";
                sheet_1.Range("A15:D17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Range("A15:D17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Range("A15:D17").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Range("A15:D17").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Range("A15:D17").Style.Fill.BackgroundColor = XLColor.Orange;
                // OutsideBorder on a merged range draws one box around the whole block, not a grid
                // inside it.
                sheet_1.Range("A15:D17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // E:F is the first data group, headed by a fixed prefix plus year_table1. Its two
                // row-17 cells head the columns that receive act_rate and act_budget from each
                // item.
                sheet_1.Range("E15:F15").Merge().Value = "งปม. " + personnel.year_table1;
                sheet_1.Range("E15:F15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Range("E15:F15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Range("E15:F15").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Range("E15:F15").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Range("E15:F15").Style.Fill.BackgroundColor = XLColor.LightGreen;
                sheet_1.Range("E15:F15").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                sheet_1.Range("E16:F16").Merge().Value = "พ.ร.บ.";
                sheet_1.Range("E16:F16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Range("E16:F16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Range("E16:F16").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Range("E16:F16").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Range("E16:F16").Style.Fill.BackgroundColor = XLColor.LightGreen;
                sheet_1.Range("E16:F16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // E17 and F17 set the rate-then-budget order that every group repeats. Columns 5,
                // 7, 9, 11, 13 and 15 hold rates, and columns 6, 8, 10, 12, 14 and 16 hold the
                // matching budgets.
                sheet_1.Cell("E17").Value = "อัตรา";
                sheet_1.Cell("E17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Cell("E17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Cell("E17").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Cell("E17").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Cell("E17").Style.Fill.BackgroundColor = XLColor.LightGreen;
                sheet_1.Cell("E17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                sheet_1.Cell("F17").Value = "งบประมาณ";
                sheet_1.Cell("F17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Cell("F17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Cell("F17").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Cell("F17").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Cell("F17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                sheet_1.Cell("F17").Style.Fill.BackgroundColor = XLColor.LightGreen;

                // The G:J heading joins year_table2 with actually_paid_month, the same month text
                // shown in D13. It spans both the request pair G:H and the offer pair I:J.
                sheet_1.Range("G15:J15").Merge().Value = "งปม. " + personnel.year_table2 + "(จ่ายจริง " + personnel.actually_paid_month + ")";
                sheet_1.Range("G15:J15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Range("G15:J15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Range("G15:J15").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Range("G15:J15").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Range("G15:J15").Style.Fill.BackgroundColor = XLColor.LightBlue;
                sheet_1.Range("G15:J15").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // The sub-heading over G:H marks the columns that the loop fills with request_rate
                // and request_budget.
                sheet_1.Range("G16:H16").Merge().Value = "คำขอ";
                sheet_1.Range("G16:H16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Range("G16:H16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Range("G16:H16").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Range("G16:H16").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Range("G16:H16").Style.Fill.BackgroundColor = XLColor.LightBlue;
                sheet_1.Range("G16:H16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // The sub-heading over I:J marks the columns that the loop fills with offer_rate
                // and offer_budget.
                sheet_1.Range("I16:J16").Merge().Value = "ข้อเสนอ";
                sheet_1.Range("I16:J16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Range("I16:J16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Range("I16:J16").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Range("I16:J16").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Range("I16:J16").Style.Fill.BackgroundColor = XLColor.LightBlue;
                sheet_1.Range("I16:J16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // The row-17 labels for G:J are separate cells, not a merge, so each one is styled
                // on its own.
                sheet_1.Cell("G17").Value = "อัตรา";
                sheet_1.Cell("G17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Cell("G17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Cell("G17").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Cell("G17").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Cell("G17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                sheet_1.Cell("G17").Style.Fill.BackgroundColor = XLColor.LightBlue;

                sheet_1.Cell("H17").Value = "งบประมาณ";
                sheet_1.Cell("H17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Cell("H17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Cell("H17").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Cell("H17").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Cell("H17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                sheet_1.Cell("H17").Style.Fill.BackgroundColor = XLColor.LightBlue;

                sheet_1.Cell("I17").Value = "อัตรา";
                sheet_1.Cell("I17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Cell("I17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Cell("I17").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Cell("I17").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Cell("I17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                sheet_1.Cell("I17").Style.Fill.BackgroundColor = XLColor.LightBlue;

                sheet_1.Cell("J17").Value = "งบประมาณ";
                sheet_1.Cell("J17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Cell("J17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Cell("J17").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Cell("J17").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Cell("J17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                sheet_1.Cell("J17").Style.Fill.BackgroundColor = XLColor.LightBlue;


                // The K:P group heading is fixed text. The three sub-headings below it come from
                // year_table3, year_table4 and year_table5, and they map in that order to the
                // items' year1, year2 and year3 fields. For example, year_table3 labels K:L, which
                // hold year1_rate and year1_budget.
                sheet_1.Range("K15:P15").Merge().Value = "MTEF";
                sheet_1.Range("K15:P15").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Range("K15:P15").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Range("K15:P15").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Range("K15:P15").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Range("K15:P15").Style.Fill.BackgroundColor = XLColor.LightYellow;
                sheet_1.Range("K15:P15").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                sheet_1.Range("K16:L16").Merge().Value = personnel.year_table3;
                sheet_1.Range("K16:L16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Range("K16:L16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Range("K16:L16").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Range("K16:L16").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Range("K16:L16").Style.Fill.BackgroundColor = XLColor.LightYellow;
                sheet_1.Range("K16:L16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                sheet_1.Range("M16:N16").Merge().Value = personnel.year_table4;
                sheet_1.Range("M16:N16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Range("M16:N16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Range("M16:N16").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Range("M16:N16").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Range("M16:N16").Style.Fill.BackgroundColor = XLColor.LightYellow;
                sheet_1.Range("M16:N16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                sheet_1.Range("O16:P16").Merge().Value = personnel.year_table5;
                sheet_1.Range("O16:P16").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Range("O16:P16").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Range("O16:P16").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Range("O16:P16").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Range("O16:P16").Style.Fill.BackgroundColor = XLColor.LightYellow;
                sheet_1.Range("O16:P16").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // K17 through P17 repeat the rate/budget label pair three times, one pair under
                // each year sub-heading.
                sheet_1.Cell("K17").Value = "อัตรา";
                sheet_1.Cell("K17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Cell("K17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Cell("K17").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Cell("K17").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Cell("K17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                sheet_1.Cell("K17").Style.Fill.BackgroundColor = XLColor.LightYellow;

                sheet_1.Cell("L17").Value = "งบประมาณ";
                sheet_1.Cell("L17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Cell("L17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Cell("L17").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Cell("L17").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Cell("L17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                sheet_1.Cell("L17").Style.Fill.BackgroundColor = XLColor.LightYellow;

                sheet_1.Cell("M17").Value = "อัตรา";
                sheet_1.Cell("M17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Cell("M17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Cell("M17").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Cell("M17").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Cell("M17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                sheet_1.Cell("M17").Style.Fill.BackgroundColor = XLColor.LightYellow;

                sheet_1.Cell("N17").Value = "งบประมาณ";
                sheet_1.Cell("N17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Cell("N17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Cell("N17").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Cell("N17").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Cell("N17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                sheet_1.Cell("N17").Style.Fill.BackgroundColor = XLColor.LightYellow;

                sheet_1.Cell("O17").Value = "อัตรา";
                sheet_1.Cell("O17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Cell("O17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Cell("O17").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Cell("O17").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Cell("O17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                sheet_1.Cell("O17").Style.Fill.BackgroundColor = XLColor.LightYellow;

                sheet_1.Cell("P17").Value = "งบประมาณ";
                sheet_1.Cell("P17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Cell("P17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Cell("P17").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Cell("P17").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Cell("P17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                sheet_1.Cell("P17").Style.Fill.BackgroundColor = XLColor.LightYellow;

                // The explanation block closes the header on the right. It spans Q:S over all
                // three header rows, as A15:D17 does on the left, and each item's remark is merged
                // into the same three columns.
                sheet_1.Range("Q15:S17").Merge().Value = "คำชี้แจง";
                sheet_1.Range("Q15:S17").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                sheet_1.Range("Q15:S17").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                sheet_1.Range("Q15:S17").Style.Font.FontName = "TH SarabunPSK";
                sheet_1.Range("Q15:S17").Style.Font.SetBold(true).Font.FontSize = 16;
                sheet_1.Range("Q15:S17").Style.Fill.BackgroundColor = XLColor.Orange;
                sheet_1.Range("Q15:S17").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Items are written in list order, with no sorting or grouping.
                // set_personnel_budget_details must not be null, because foreach over a null
                // collection throws NullReferenceException. An empty list produces the header
                // alone.
                foreach (var item in personnel.set_personnel_budget_details)
                {
                    // is_bold chooses between two styling paths that write the same values and
                    // borders and differ only in font weight. Only an item whose is_bold compares
                    // equal to true or false produces a row, and row_data advances inside each
                    // branch rather than after both.
                    if (item.is_bold == true)
                    {
                        // The topic is merged across A:D to match the A15:D17 header, which gives
                        // it 30 + 3 × 12 = 66 width units before wrapping.
                        sheet_1.Range(sheet_1.Cell(row_data, 1), sheet_1.Cell(row_data, 4)).Merge().Value = item.topic;
                        // Columns 5 to 16 receive the six rate/budget pairs in header order: act,
                        // request, offer, then year1, year2 and year3.
                        sheet_1.Cell(row_data, 5).Value = item.act_rate;
                        sheet_1.Cell(row_data, 6).Value = item.act_budget;
                        sheet_1.Cell(row_data, 7).Value = item.request_rate;
                        sheet_1.Cell(row_data, 8).Value = item.request_budget;
                        sheet_1.Cell(row_data, 9).Value = item.offer_rate;
                        sheet_1.Cell(row_data, 10).Value = item.offer_budget;
                        sheet_1.Cell(row_data, 11).Value = item.year1_rate;
                        sheet_1.Cell(row_data, 12).Value = item.year1_budget;
                        sheet_1.Cell(row_data, 13).Value = item.year2_rate;
                        sheet_1.Cell(row_data, 14).Value = item.year2_budget;
                        sheet_1.Cell(row_data, 15).Value = item.year3_rate;
                        sheet_1.Cell(row_data, 16).Value = item.year3_budget;
                        // The remark is merged over columns 17 to 19 (Q:S), under the explanation
                        // header.
                        sheet_1.Range(sheet_1.Cell(row_data, 17), sheet_1.Cell(row_data, 19)).Merge().Value = item.remark;

                        // All 19 cells get their own thin outline, including the cells hidden
                        // inside the A:D and Q:S merges, so every side of the row is boxed.
                        sheet_1.Cell(row_data, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Font, wrap and vertical centring are applied to columns 1 to 17 only.
                        // The remark merge is anchored at column 17, so this formatting shows
                        // across all of Q:S. Wrap breaks long topics and remarks onto several
                        // lines inside their cells.
                        sheet_1.Range(sheet_1.Cell(row_data, 1), sheet_1.Cell(row_data, 17)).Style.Font.FontName = "TH SarabunPSK";
                        // On bold rows, every cell from 1 to 17 is bold, including the topic.
                        sheet_1.Range(sheet_1.Cell(row_data, 1), sheet_1.Cell(row_data, 17)).Style.Font.SetBold(true).Font.FontSize = 16;
                        sheet_1.Range(sheet_1.Cell(row_data, 1), sheet_1.Cell(row_data, 17)).Style.Alignment.WrapText = true;
                        sheet_1.Range(sheet_1.Cell(row_data, 1), sheet_1.Cell(row_data, 17)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        // The topic in column 1 and the remark in column 17 are left-aligned, and
                        // every figure column between them is right-aligned. Columns 2 to 4 sit
                        // inside the topic merge, so their alignment never shows.
                        sheet_1.Cell(row_data, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet_1.Cell(row_data, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        // An item cannot match both comparisons, so the two ifs act like an
                        // if/else, and each item takes at most one row.
                        row_data++;

                    }
                    // Normal rows differ from bold rows only in font weight. The topic in column 1
                    // keeps normal weight, while the figures and remark in columns 5 to 17 are
                    // still bold.
                    if (item.is_bold == false)
                    {
                        sheet_1.Range(sheet_1.Cell(row_data, 1), sheet_1.Cell(row_data, 4)).Merge().Value = item.topic;
                        sheet_1.Cell(row_data, 5).Value = item.act_rate;
                        sheet_1.Cell(row_data, 6).Value = item.act_budget;
                        sheet_1.Cell(row_data, 7).Value = item.request_rate;
                        sheet_1.Cell(row_data, 8).Value = item.request_budget;
                        sheet_1.Cell(row_data, 9).Value = item.offer_rate;
                        sheet_1.Cell(row_data, 10).Value = item.offer_budget;
                        sheet_1.Cell(row_data, 11).Value = item.year1_rate;
                        sheet_1.Cell(row_data, 12).Value = item.year1_budget;
                        sheet_1.Cell(row_data, 13).Value = item.year2_rate;
                        sheet_1.Cell(row_data, 14).Value = item.year2_budget;
                        sheet_1.Cell(row_data, 15).Value = item.year3_rate;
                        sheet_1.Cell(row_data, 16).Value = item.year3_budget;
                        sheet_1.Range(sheet_1.Cell(row_data, 17), sheet_1.Cell(row_data, 19)).Merge().Value = item.remark;

                        sheet_1.Cell(row_data, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet_1.Cell(row_data, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        sheet_1.Range(sheet_1.Cell(row_data, 1), sheet_1.Cell(row_data, 17)).Style.Font.FontName = "TH SarabunPSK";
                        // Column 1 gets only a size, so its weight stays at the default. Columns 2
                        // to 4 get no size of their own, which the A:D merge hides.
                        sheet_1.Cell(row_data, 1).Style.Font.FontSize = 16;
                        // Bold starts at column 5 rather than column 1. That is what keeps the
                        // topic at normal weight on these rows while the figures stay bold.
                        sheet_1.Range(sheet_1.Cell(row_data, 5), sheet_1.Cell(row_data, 17)).Style.Font.SetBold(true).Font.FontSize = 16;
                        sheet_1.Range(sheet_1.Cell(row_data, 1), sheet_1.Cell(row_data, 17)).Style.Alignment.WrapText = true;
                        sheet_1.Range(sheet_1.Cell(row_data, 1), sheet_1.Cell(row_data, 17)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        sheet_1.Cell(row_data, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet_1.Cell(row_data, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        sheet_1.Cell(row_data, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        // Advancing here keeps the rows contiguous with the bold path. If an item
                        // ever needs a different number of rows, both branches must be changed
                        // together.
                        row_data++;
                    }

                }

            }
            

            // The using block disposes the stream after the result is built. ToArray copies the
            // stream's bytes into a new array, so the returned result does not depend on the
            // stream once it is disposed.
            using (MemoryStream memoryStream = new MemoryStream())
            {
                // SaveAs writes the complete .xlsx package into the stream. Every cell write must
                // happen before this call, because later changes would not reach the returned
                // bytes.
                workbook.SaveAs(memoryStream);
                var content = memoryStream.ToArray();
                // The timestamp comes from the server's local clock as 14 digits, running from a
                // four-digit year down to seconds. Two requests in the same second get the same
                // file name.
                var time = DateTime.Now.ToString("yyyyMMddHHmmss");

                // File(byte[], contentType, fileDownloadName) returns a FileContentResult that
                // carries an attachment download name, so browsers save the workbook rather than
                // display it. The content type is the standard one for Open XML spreadsheets.
                return File(
                    content,
                    "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                    "personnel_" + time + ".xlsx");
            }

        }
    }
}
