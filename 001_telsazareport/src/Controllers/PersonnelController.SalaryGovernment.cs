/*
 * Builds an Excel workbook in memory from a posted salary payload and returns it as an .xlsx
 * download. One POST action creates a single ClosedXML worksheet. It writes a fixed three-row
 * title block and a four-row, multi-level column header. It then walks the payload from the top
 * down: one grand-total row from the root object, then for each agency group a highlighted group
 * row followed by its person rows and any subtotal rows, with an optional picture legend after the
 * group. No figure is computed here; every amount, including the ×12 and total columns, is copied
 * exactly as supplied. The finished workbook is turned into a byte array and sent back with a
 * timestamped file name.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.Image;
using FastReport.Utils;
using Microsoft.Extensions.Configuration;
using System.Drawing;
using ClosedXML.Excel;
using braberio.Models.Personnel;

namespace braberio.Controllers
{
    public partial class PersonnelController : Controller
    {

        /// <summary>
        /// The JSON body is bound to personnel_salary_government_root and the route segment to
        /// type. The response is an xlsx file even when the body is null; in that case the sheet
        /// holds only the title and header rows. All work is synchronous and in memory, so the
        /// whole workbook exists in RAM before the response is produced.
        /// </summary>
        [HttpPost]
        [Route("reports/personnel_salary_government/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetPersonSalaryGovernmentReport([FromRoute] string type, [FromBody] personnel_salary_government_root _personnel)
        {
            // The workbook lives only for this request and is written to a MemoryStream at the
            // end. Only one worksheet is added, so every row and column index in this method
            // refers to ws1.
            XLWorkbook wb = new XLWorkbook();



            //---------------------page ข้าราชการ



            var ws1 = wb.Worksheets.Add("ข้าราชการ");
            // The year is substituted before the title is built, so a payload year of "2567" is
            // printed as "2566". Any other year, including null, passes through unchanged. The
            // assignment writes to the bound request object itself, so any later read of
            // _personnel.year in this request sees the substituted value.
            if(_personnel != null && _personnel.year== "2567")
            {
                _personnel.year = "2566";
            }
            // Title row 1 is merged across A..BF (columns 1 to 58) and ends with the fiscal year.
            // With a null payload the null-conditional yields null, which string concatenation
            // turns into nothing, so the title ends right after its prefix text. Only this title
            // follows the payload year; the period wording in the column headers and in the footer
            // legends is fixed text.
            ws1.Range("A1:BF1").Merge().Value = "รายละเอียดเงินเดือนและส่วนควบของข้าราชการพลเรือนในสถาบันอุดมศึกษา ประจำปีงบประมาณ พ.ศ. " + _personnel?.year;
            // Wrap is set on A1, the anchor of the merged range. Excel shows a merged area using
            // the anchor cell's content and formatting, which is why many blocks below style only
            // the top-left cell.
            ws1.Cell("A1").Style.Alignment.WrapText = true;
            ws1.Range("A1:BF1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Range("A1:BF1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("A1:BF1").Style.Font.FontName = "TH SarabunPSK";
            ws1.Range("A1:BF1").Style.Font.SetBold().Font.FontSize = 16;

            // Row 2 repeats the formatting of row 1 for a fixed institution line. Rows 1 to 3 form
            // the title block; the column header starts at row 4.
            ws1.Range("A2:BF2").Merge().Value = "สถาบันอุดมศึกษาตัวอย่าง";
            ws1.Cell("A2").Style.Alignment.WrapText = true;
            ws1.Range("A2:BF2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Range("A2:BF2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("A2:BF2").Style.Font.FontName = "TH SarabunPSK";
            ws1.Range("A2:BF2").Style.Font.SetBold().Font.FontSize = 16;

            // Row 3 is a right-aligned, non-bold units line (baht). All monetary cells later in
            // the sheet are in this unit; nothing here converts or scales values.
            ws1.Range("A3:BF3").Merge().Value = "หน่วย : บาท";
            ws1.Cell("A3").Style.Alignment.WrapText = true;
            ws1.Range("A3:BF3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
            ws1.Range("A3:BF3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("A3:BF3").Style.Font.FontName = "TH SarabunPSK";
            ws1.Range("A3:BF3").Style.Font.FontSize = 16;

            //Row 1
            ws1.Range("A4:A7").Merge().Value = "ลำดับที่";
            // Each header block follows one pattern: put the text on a merged range, align and
            // font-style the anchor cell, then box the whole range with OutsideBorder. Rows 4 to 7
            // form the header. Identity columns A..O span all four rows, except the split type
            // block in I..J. Money columns use rows 4 to 6 for captions and row 7 for a numbered
            // label.
            ws1.Cell("A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("A4:A7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("A4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("A4").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("B4:B7").Merge().Value = "เลขที่ตำแหน่ง";
            ws1.Cell("B4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("B4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("B4:B7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("B4").Style.Font.SetBold().Font.FontSize = 16;

            // The name caption spans C and D. Detail rows put prefix plus first name in C and last
            // name in D. The grand-total and group rows merge C..E for their labels, and subtotal
            // rows merge A..D.
            ws1.Range("C4:D7").Merge().Value = "ชื่อ- สกุล";
            ws1.Cell("C4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("C4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("C4:D7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("C4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("C4").Style.Font.SetBold().Font.FontSize = 16;

            // Columns E and F share one caption; detail rows put the parent agency name in E and
            // the area value in F.
            ws1.Range("E4:F7").Merge().Value = "สังกัด/พื้นที่";
            ws1.Cell("E4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("E4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("E4:F7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("E4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("E4").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("G4:G7").Merge().Value = "ชื่อตำแหน่ง";
            ws1.Cell("G4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("G4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("G4:G7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("G4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("G4").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("H4:H7").Merge().Value = "ระดับตำแหน่ง";
            ws1.Cell("H4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("H4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("H4:H7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("H4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("H4").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("I4:J5").Merge().Value = "ประเภท";
            ws1.Cell("I4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("I4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("I4:J5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("I4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("I4").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("I6:I7").Merge().Value = "วิชาการ";
            ws1.Cell("I6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("I6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("I6:I7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("I6").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("I6").Style.Font.SetBold().Font.FontSize = 16;
            ws1.Cell("I6").Style.Alignment.SetTextRotation(90);

            ws1.Range("J6:J7").Merge().Value = "สนับสนุน";
            ws1.Cell("J6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("J6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("J6:J7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("J6").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("J6").Style.Font.SetBold().Font.FontSize = 16;
            ws1.Cell("J6").Style.Alignment.SetTextRotation(90);

            ws1.Range("K4:K7").Merge().Value = "ชื่อตำแหน่งบริหาร";
            ws1.Cell("K4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("K4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("K4:K7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("K4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("K4").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("L4:L7").Merge().Value = "ชื่อตำแหน่งวิชาการ";
            ws1.Cell("L4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("L4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("L4:L7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("L4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("L4").Style.Font.SetBold().Font.FontSize = 16;

            // Columns M and N share one caption. Detail rows put the appointment order number plus
            // document date in M and the formatted effective date in N; column O, next, holds the
            // retirement year.
            ws1.Range("M4:N7").Merge().Value = "หนังสือคำสั่ง ก.พ.อ. และวันที่ดำรงตำแหน่งวิชาการ";
            ws1.Cell("M4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("M4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("M4:N7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("M4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("M4").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("O4:O7").Merge().Value = "ปีที่เกษียณอายุราชการ";
            ws1.Cell("O4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("O4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("O4:O7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("O4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("O4").Style.Font.SetBold().Font.FontSize = 16;

            // From P onward each caption heads one money column, filled from the payload field at
            // the same position. P holds salary, Q to T hold four period estimates, and U holds
            // the yearly figure. The periods and the +3% rate appear only as caption text; no
            // percentage is applied anywhere in this method.
            ws1.Range("P4:P6").Merge().Value = "เงินเดือน 1 เม.ย. 65";
            ws1.Cell("P4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("P4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("P4:P6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("P4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("P4").Style.Font.SetBold().Font.FontSize = 16;

            // Q..T are period estimates captioned with fixed period text. R to T get the numbered
            // labels (1) to (3) in row 7, while P and Q get none.
            ws1.Range("Q4:Q6").Merge().Value = "ประมาณการเงินเดือน 1 ต.ค. 64 - 31 มี.ค. 65 (+3%)";
            ws1.Cell("Q4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("Q4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("Q4:Q6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("Q4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("Q4").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("R4:R6").Merge().Value = "ประมาณการเงินเดือน 1 เม.ย. 65 - 30 ก.ย. 65 (+3%)";
            ws1.Cell("R4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("R4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("R4:R6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("R4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("R4").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("S4:S6").Merge().Value = "ประมาณการเงินเดือน 1 ต.ค. 65 - 31 มี.ค. 66 (+3%)";
            ws1.Cell("S4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("S4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("S4:S6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("S4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("S4").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("T4:U6").Merge().Value = "ประมาณการเงินเดือน 1 เม.ย. 66 - 30 ก.ย. 66 (+3%)";
            ws1.Cell("T4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("T4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("T4:U6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("T4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("T4").Style.Font.SetBold().Font.FontSize = 16;

            // The retiree block spans V..X over rows 4 and 5. Row 6 splits it into V, a retiree
            // marker, and W..X for monthly salary with its yearly figure, matching the (4) and
            // (4)*12 labels in row 7.
            ws1.Range("V4:X5").Merge().Value = "ผู้เกษียณอายุราชการปี 2565 (1 ต.ค. 2565)";
            ws1.Cell("V4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("V4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("V4:X5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("V4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("V4").Style.Font.SetBold().Font.FontSize = 16;

            // V6 is a single-cell sub-header, so its border is set on the cell itself; data rows
            // put the retiree field in column 22 below it.
            ws1.Cell("V6").Value = "ผู้เกษียณ";
            ws1.Cell("V6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("V6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("V6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("V6").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("V6").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("W6:X6").Merge().Value = "เงินเดือนต่อเดือน (ณ 1 ต.ค. 65) ประมาณการ 3%";
            ws1.Cell("W6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("W6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("W6:X6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("W6").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("W6").Style.Font.SetBold().Font.FontSize = 16;

            // Y holds salary less retirees' salary per year. Its row-7 label "(3)*12 - (4)*12"
            // documents the rule U minus X; for example, U = 600,000 and X = 120,000 would give
            // 480,000. The sheet only displays that rule; the value in Y comes straight from
            // salary_minus_retirement_year.
            ws1.Range("Y4:Y6").Merge().Value = "เงินเดือน หัก เงินเดือนผู้เกษียณ ต่อปี";
            ws1.Cell("Y4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("Y4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("Y4:Y6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("Y4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("Y4").Style.Font.SetBold().Font.FontSize = 16;

            // Z..AH is the personnel-budget allowance group. It has two four-column subgroups:
            // Z..AC for academic position money and AD..AG for professional or expert position
            // money. Each subgroup splits into position money and equivalent monthly compensation,
            // each with a monthly and a ×12 column. AH closes the group as the total labelled (9).
            ws1.Range("Z4:AH4").Merge().Value = "ส่วนควบงบบุคลากร";
            ws1.Cell("Z4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("Z4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("Z4:AH4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("Z4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("Z4").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("Z5:AC5").Merge().Value = "เงินประจำตำแหน่งวิชาการ";
            ws1.Cell("Z5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("Z5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("Z5:AC5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("Z5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("Z5").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("AD5:AG5").Merge().Value = "เงินประจำตำแหน่งประเภทวิชาชีพเฉพาะ เชียวชาญเฉพาะ";
            ws1.Cell("AD5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AD5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AD5:AG5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AD5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AD5").Style.Font.SetBold().Font.FontSize = 16;

            // These row-6 pairs repeat in every position-money subgroup: position money, then the
            // monthly compensation equivalent to it. Each caption is two columns wide so the
            // monthly value and its ×12 value sit under one caption.
            ws1.Range("Z6:AA6").Merge().Value = "เงินประจำตำแหน่ง";
            ws1.Cell("Z6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("Z6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("Z6:AA6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("Z6").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("Z6").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("AB6:AC6").Merge().Value = "ค่าตอบแทนรายเดือน (เทียบเท่าเงินประจำตำแหน่ง)";
            ws1.Cell("AB6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AB6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AB6:AC6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AB6").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AB6").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("AD6:AE6").Merge().Value = "เงินประจำตำแหน่ง";
            ws1.Cell("AD6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AD6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AD6:AE6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AD6").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AD6").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("AF6:AG6").Merge().Value = "ค่าตอบแทนรายเดือน (เทียบเท่าเงินประจำตำแหน่ง)";
            ws1.Cell("AF6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AF6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AF6:AG6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AF6").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AF6").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("AH5:AH6").Merge().Value = "รวม";
            ws1.Cell("AH5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AH5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AH5:AH6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AH5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AH5").Style.Font.SetBold().Font.FontSize = 16;

            // AI..BE is the operating-budget allowance group. It covers executive position money
            // with and without a term (AI..AP, same four-column pattern as above), house rent in
            // AQ, a lump-sum car allowance in AR..AS, and several special and area-based
            // compensations in AT..BB. A free-text other item sits in BC with its amount in BD,
            // and the group total is in BE, labelled (24).
            ws1.Range("AI4:BE4").Merge().Value = "ส่วนควบงบดำเนินงาน";
            ws1.Cell("AI4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AI4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AI4:BE4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AI4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AI4").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("AI5:AL5").Merge().Value = "เงินประจำตำแหน่งบริหารที่มีวาระ";
            ws1.Cell("AI5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AI5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AI5:AL5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AI5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AI5").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("AI6:AJ6").Merge().Value = "เงินประจำตำแหน่ง";
            ws1.Cell("AI6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AI6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AI6:AJ6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AI6").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AI6").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("AK6:AL6").Merge().Value = "ค่าตอบแทนรายเดือน (เทียบเท่าเงินประจำตำแหน่ง)";
            ws1.Cell("AK6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AK6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AK6:AL6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AK6").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AK6").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("AM5:AP5").Merge().Value = "เงินประจำตำแหน่งบริหารไม่มีวาระ";
            ws1.Cell("AM5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AM5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AM5:AP5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AM5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AM5").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("AM6:AN6").Merge().Value = "เงินประจำตำแหน่ง";
            ws1.Cell("AM6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AM6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AM6:AN6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AM6").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AM6").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("AO6:AP6").Merge().Value = "ค่าตอบแทนรายเดือน (เทียบเท่าเงินประจำตำแหน่ง)";
            ws1.Cell("AO6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AO6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AO6:AP6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AO6").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AO6").Style.Font.SetBold().Font.FontSize = 16;

            // House rent (AQ) has a single column and no ×12 counterpart, matching its single (14)
            // label.
            ws1.Range("AQ5:AQ6").Merge().Value = "ค่าเช่าบ้าน";
            ws1.Cell("AQ5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AQ5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AQ5:AQ6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AQ5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AQ5").Style.Font.SetBold().Font.FontSize = 16;

            // The car allowance caption spans AR..AS over rows 5 and 6; AR gets (15) and AS its
            // ×12 in row 7.
            ws1.Range("AR5:AS6").Merge().Value = "ค่าตอบแทนเหมาจ่ายแทนการจัดหารถประจำตำแหน่ง";
            ws1.Cell("AR5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AR5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AR5:AS6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AR5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AR5").Style.Font.SetBold().Font.FontSize = 16;

            // The full-step special compensation caption covers AT..AV. AT7 carries no number
            // label, while AU and AV hold (16) and (16)*12. Data rows put
            // special_compensation_with_full_salary in AT, then the monthly and yearly special
            // compensation amounts.
            ws1.Range("AT5:AV6").Merge().Value = "ค่าตอบแทนพิเศษที่ได้รับเงินเดือนเต็มขั้น";
            ws1.Cell("AT5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AT5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AT5:AV6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AT5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AT5").Style.Font.SetBold().Font.FontSize = 16;

            // AW..BB are single-column allowances labelled (17) to (22) with no ×12 column; data
            // rows fill them from compensation_1 to compensation_6 in order.
            ws1.Range("AW5:AW6").Merge().Value = "ค่าตอบแทนกำลังคนด้านสาธารณสุข";
            ws1.Cell("AW5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AW5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AW5:AW6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AW5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AW5").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("AX5:AX6").Merge().Value = "ค่าตอบแทนแพทย์ ทันตกรรม เภสัชที่ไม่ทำเวชปฎิบัติ";
            ws1.Cell("AX5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AX5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AX5:AX6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AX5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AX5").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("AY5:AY6").Merge().Value = "ค่าตอบแทนพิเศษสำหรับผู้ปฏิบัติงานในเขตพื้นที่พิเศษภาคใต้";
            ws1.Cell("AY5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AY5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AY5:AY6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AY5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AY5").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("AZ5:AZ6").Merge().Value = "ค่าตอบแทนพิเศษสำหรับการปฏิบัติงานประจำสำนักงานในพื้นที่พิเศษ (สปพ.)";
            ws1.Cell("AZ5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AZ5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("AZ5:AZ6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AZ5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AZ5").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("BA5:BA6").Merge().Value = "ค่าตอบแทนพิเศษสำหรับการสู้รบ (พสร.)";
            ws1.Cell("BA5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("BA5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("BA5:BA6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("BA5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("BA5").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("BB5:BB6").Merge().Value = "ค่าตอบแทนพิเศษสำหรับครูการศึกษาพิเศษ";
            ws1.Cell("BB5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("BB5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("BB5:BB6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("BB5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("BB5").Style.Font.SetBold().Font.FontSize = 16;

            // The other-items block is the only place where a text column sits among the money
            // columns: BC receives the other label and BD its amount. For that reason the
            // grand-total and group rows leave column 55 (BC) out of their number format, while
            // detail and subtotal rows format it with the rest.
            ws1.Range("BC5:BD5").Merge().Value = "อื่น ๆ";
            ws1.Cell("BC5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("BC5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("BC5:BD5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("BC5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("BC5").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Cell("BC6").Value = "ระบุรายการ";
            ws1.Cell("BC6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("BC6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("BC6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("BC6").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("BC6").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Cell("BD6").Value = "จำนวนเงิน";
            ws1.Cell("BD6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("BD6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("BD6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("BD6").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("BD6").Style.Font.SetBold().Font.FontSize = 16;

            // BE closes the operating-budget group as (24), the counterpart of AH for the
            // personnel-budget group.
            ws1.Range("BE5:BE6").Merge().Value = "รวม";
            ws1.Cell("BE5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("BE5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("BE5:BE6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("BE5").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("BE5").Style.Font.SetBold().Font.FontSize = 16;

            // BF is the per-row grand figure (salary plus both allowance groups), and BG is its
            // ×12 value. The header and data area therefore reaches column 59 (BG), one column
            // beyond the A..BF title merge.
            ws1.Range("BF4:BF6").Merge().Value = "รวมเงินเดือนและส่วนควบ";
            ws1.Cell("BF4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("BF4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("BF4:BF6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("BF4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("BF4").Style.Font.SetBold().Font.FontSize = 16;

            ws1.Range("BG4:BG6").Merge().Value = "รวมเงินเดือนและส่วนควบ*12เดือน";
            ws1.Cell("BG4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("BG4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Range("BG4:BG6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("BG4").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("BG4").Style.Font.SetBold().Font.FontSize = 16;


            //roll 2
            ws1.Cell("R7").Value = "(1)";
            // Row 7 carries the numbered labels at size 12, one step smaller than the 16-point
            // captions. These labels are static strings describing how the payload columns relate.
            // None of them is an Excel formula, so editing a value in the sheet does not update
            // any other cell.
            ws1.Cell("R7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("R7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("R7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("R7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("R7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("S7").Value = "(2)";
            ws1.Cell("S7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("S7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("S7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("S7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("S7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("T7").Value = "(3)";
            ws1.Cell("T7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("T7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("T7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("T7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("T7").Style.Font.SetBold().Font.FontSize = 12;

            // Labels of the form "(n)*12" mark yearly columns placed right after their monthly
            // column. Most of these same columns are tinted in detail rows further down.
            ws1.Cell("U7").Value = "(3)*12";
            ws1.Cell("U7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("U7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("U7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("U7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("U7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("W7").Value = "(4)";
            ws1.Cell("W7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("W7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("W7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("W7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("W7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("X7").Value = "(4)*12";
            ws1.Cell("X7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("X7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("X7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("X7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("X7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("Y7").Value = "(3)*12 - (4)*12";
            ws1.Cell("Y7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("Y7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("Y7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("Y7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("Y7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("Z7").Value = "(5)";
            ws1.Cell("Z7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("Z7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("Z7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("Z7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("Z7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AA7").Value = "(5)*12";
            ws1.Cell("AA7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AA7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AA7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AA7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AA7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AB7").Value = "(6)";
            ws1.Cell("AB7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AB7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AB7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AB7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AB7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AC7").Value = "(6)*12";
            ws1.Cell("AC7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AC7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AC7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AC7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AC7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AD7").Value = "(7)";
            ws1.Cell("AD7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AD7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AD7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AD7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AD7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AE7").Value = "(7)*12";
            ws1.Cell("AE7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AE7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AE7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AE7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AE7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AF7").Value = "(8)";
            ws1.Cell("AF7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AF7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AF7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AF7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AF7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AG7").Value = "(8)*12";
            ws1.Cell("AG7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AG7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AG7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AG7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AG7").Style.Font.SetBold().Font.FontSize = 12;

            // The AH label states that (9) covers items (5) to (8), that is Z..AG. The matching
            // total field is written to column 34 in every row type.
            ws1.Cell("AH7").Value = "(9) = (5) ถึง (8)";
            ws1.Cell("AH7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AH7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AH7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AH7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AH7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AI7").Value = "(10)";
            ws1.Cell("AI7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AI7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AI7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AI7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AI7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AJ7").Value = "(10)*12";
            ws1.Cell("AJ7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AJ7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AJ7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AJ7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AJ7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AK7").Value = "(11)";
            ws1.Cell("AK7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AK7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AK7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AK7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AK7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AL7").Value = "(11)*12";
            ws1.Cell("AL7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AL7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AL7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AL7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AL7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AM7").Value = "(12)";
            ws1.Cell("AM7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AM7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AM7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AM7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AM7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AN7").Value = "(12)*12";
            ws1.Cell("AN7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AN7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AN7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AN7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AN7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AO7").Value = "(13)";
            ws1.Cell("AO7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AO7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AO7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AO7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AO7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AP7").Value = "(13)*12";
            ws1.Cell("AP7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AP7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AP7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AP7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AP7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AQ7").Value = "(14)";
            ws1.Cell("AQ7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AQ7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AQ7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AQ7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AQ7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AR7").Value = "(15)";
            ws1.Cell("AR7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AR7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AR7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AR7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AR7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AS7").Value = "(15)*12";
            ws1.Cell("AS7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AS7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AS7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AS7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AS7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AU7").Value = "(16)";
            ws1.Cell("AU7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AU7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AU7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AU7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AU7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AV7").Value = "(16)*12";
            ws1.Cell("AV7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AV7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AV7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AV7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AV7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AW7").Value = "(17)";
            ws1.Cell("AW7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AW7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AW7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AW7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AW7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AX7").Value = "(18)";
            ws1.Cell("AX7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AX7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AX7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AX7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AX7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AY7").Value = "(19)";
            ws1.Cell("AY7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AY7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AY7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AY7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AY7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("AZ7").Value = "(20)";
            ws1.Cell("AZ7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("AZ7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("AZ7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("AZ7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("AZ7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("BA7").Value = "(21)";
            ws1.Cell("BA7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("BA7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("BA7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("BA7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("BA7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("BB7").Value = "(22)";
            ws1.Cell("BB7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("BB7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("BB7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("BB7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("BB7").Style.Font.SetBold().Font.FontSize = 12;

            ws1.Cell("BD7").Value = "(23)";
            ws1.Cell("BD7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("BD7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("BD7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("BD7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("BD7").Style.Font.SetBold().Font.FontSize = 12;

            // (24) summarises items (10) to (23), the AI..BD range; column 57 receives total_2 for
            // that figure.
            ws1.Cell("BE7").Value = "(24) = (10) ถึง (23)";
            ws1.Cell("BE7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("BE7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("BE7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("BE7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("BE7").Style.Font.SetBold().Font.FontSize = 12;

            // (25) is described as (3) + (9) + (24), that is T + AH + BE; for example, 600,000 +
            // 120,000 + 30,000 = 750,000. The code never checks this sum; column 58 shows whatever
            // total_including_salary_and_fittings carries.
            ws1.Cell("BF7").Value = "(25) = (3) + (9) + (24)";
            ws1.Cell("BF7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("BF7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("BF7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("BF7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("BF7").Style.Font.SetBold().Font.FontSize = 12;

            // BG is labelled (25)*12; with the example above a payload would carry 9,000,000 here,
            // and it is displayed exactly as received.
            ws1.Cell("BG7").Value = "(25)*12";
            ws1.Cell("BG7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            ws1.Cell("BG7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            ws1.Cell("BG7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            ws1.Cell("BG7").Style.Font.FontName = "TH SarabunPSK";
            ws1.Cell("BG7").Style.Font.SetBold().Font.FontSize = 12;


            // Wrap and heights apply only to header rows. Rows 4 to 6 get a fixed height of 45
            // points so the long captions can span several lines; row 7 keeps its default height.
            ws1.Range("A4:BG7").Style.Alignment.WrapText = true;
            ws1.Row(4).Height = 45;
            ws1.Row(5).Height = 45;
            ws1.Row(6).Height = 45;

            // Widths are in Excel character units. Order and position number get 10, and the text
            // columns C..H get 30. The tick columns I..J get 10 again, K..M get 30, and every
            // column from N through 59 gets 15. Widths are per column, so each width also applies
            // to every data row.
            ws1.Column(1).Width = 10;
            ws1.Column(2).Width = 10;
            ws1.Column(3).Width = 30;
            ws1.Column(4).Width = 30;
            ws1.Column(5).Width = 30;
            ws1.Column(6).Width = 30;
            ws1.Column(7).Width = 30;
            ws1.Column(8).Width = 30;
            ws1.Column(9).Width = 10;
            ws1.Column(10).Width = 10;
            ws1.Column(11).Width = 30;
            ws1.Column(12).Width = 30;
            ws1.Column(13).Width = 30;
            ws1.Column(14).Width = 15;
            ws1.Column(15).Width = 15;
            ws1.Column(16).Width = 15;
            ws1.Column(17).Width = 15;
            ws1.Column(18).Width = 15;
            ws1.Column(19).Width = 15;
            ws1.Column(20).Width = 15;
            ws1.Column(21).Width = 15;
            ws1.Column(22).Width = 15;
            ws1.Column(23).Width = 15;
            ws1.Column(24).Width = 15;
            ws1.Column(25).Width = 15;
            ws1.Column(26).Width = 15;
            ws1.Column(27).Width = 15;
            ws1.Column(28).Width = 15;
            ws1.Column(29).Width = 15;
            ws1.Column(30).Width = 15;
            ws1.Column(31).Width = 15;
            ws1.Column(32).Width = 15;
            ws1.Column(33).Width = 15;
            ws1.Column(34).Width = 15;
            ws1.Column(35).Width = 15;
            ws1.Column(36).Width = 15;
            ws1.Column(37).Width = 15;
            ws1.Column(38).Width = 15;
            ws1.Column(39).Width = 15;
            ws1.Column(40).Width = 15;
            ws1.Column(41).Width = 15;
            ws1.Column(42).Width = 15;
            ws1.Column(43).Width = 15;
            ws1.Column(44).Width = 15;
            ws1.Column(45).Width = 15;
            ws1.Column(46).Width = 15;
            ws1.Column(47).Width = 15;
            ws1.Column(48).Width = 15;
            ws1.Column(49).Width = 15;
            ws1.Column(50).Width = 15;
            ws1.Column(51).Width = 15;
            ws1.Column(52).Width = 15;
            ws1.Column(53).Width = 15;
            ws1.Column(54).Width = 15;
            ws1.Column(55).Width = 15;
            ws1.Column(56).Width = 15;
            ws1.Column(57).Width = 15;
            ws1.Column(58).Width = 15;
            ws1.Column(59).Width = 15;



            // row_count1 is the single write cursor for the data area, starting at row 8 directly
            // under the header. Every branch that writes a full row increments it afterwards,
            // which keeps the grand total, group headings, person rows and subtotals contiguous.
            var row_count1 = 8;

            // order_no1 numbers people across the whole sheet. It is not reset per group and
            // increases only for person rows, so totals and subtotals never take a number. For
            // example, group 1 with three people and a subtotal uses 1 to 3, and the first person
            // of group 2 gets 4.
            var order_no1 = 1;

            // With a null payload this whole block is skipped, leaving only title and header rows.
            // Otherwise the root object supplies the grand-total row before any group is written.
            if (_personnel != null)
            {

                //Personnel_salary_government_data row sum
                ws1.Range(ws1.Cell(row_count1, 3), ws1.Cell(row_count1, 5)).Merge().Value = "รวมงบประมาณทั้งสิ้น";

                // Column indices are 1-based: 16 is P, 26 is Z, 27 is AA, 53 is BA and 59 is BG.
                // The grand-total, group, person and subtotal writers all use the same
                // index-to-field mapping. Adding or moving a field therefore means changing four
                // identical sequences plus the matching caption.
                ws1.Cell(row_count1, 16).Value = _personnel.salary;
                ws1.Cell(row_count1, 17).Value = _personnel.estimated_salary_3_percent_1;
                ws1.Cell(row_count1, 18).Value = _personnel.estimated_salary_3_percent_2;
                ws1.Cell(row_count1, 19).Value = _personnel.estimated_salary_3_percent_3;
                ws1.Cell(row_count1, 20).Value = _personnel.estimated_salary_3_percent_4;
                // Column 21 (U), the yearly figure labelled (3)*12, is filled from
                // estimated_salary_3_percent_sum. Column 22 (V) takes retiree, and 23 to 25 (W, X,
                // Y) take the monthly retiree salary, its ×12 and the net yearly salary.
                ws1.Cell(row_count1, 21).Value = _personnel.estimated_salary_3_percent_sum;
                ws1.Cell(row_count1, 22).Value = _personnel.retiree;
                ws1.Cell(row_count1, 23).Value = _personnel.salary_per_month;
                ws1.Cell(row_count1, 24).Value = _personnel.salary_per_month_12;
                ws1.Cell(row_count1, 25).Value = _personnel.salary_minus_retirement_year;
                ws1.Cell(row_count1, 26).Value = _personnel.position_money;
                ws1.Cell(row_count1, 27).Value = _personnel.position_money_12;
                ws1.Cell(row_count1, 28).Value = _personnel.compensation_monthly;
                ws1.Cell(row_count1, 29).Value = _personnel.compensation_monthly_12;
                ws1.Cell(row_count1, 30).Value = _personnel.position_money_2;
                ws1.Cell(row_count1, 31).Value = _personnel.position_money_2_12;
                ws1.Cell(row_count1, 32).Value = _personnel.compensation_monthly_2;
                ws1.Cell(row_count1, 33).Value = _personnel.compensation_monthly_2_12;
                // Column 34 (AH) receives total, the (9) figure that closes the personnel-budget
                // group; columns 35 onward belong to the operating-budget group.
                ws1.Cell(row_count1, 34).Value = _personnel.total;
                ws1.Cell(row_count1, 35).Value = _personnel.position_money_3;
                ws1.Cell(row_count1, 36).Value = _personnel.position_money_3_12;
                ws1.Cell(row_count1, 37).Value = _personnel.compensation_monthly_3;
                ws1.Cell(row_count1, 38).Value = _personnel.compensation_monthly_3_12;
                ws1.Cell(row_count1, 39).Value = _personnel.position_money_4;
                ws1.Cell(row_count1, 40).Value = _personnel.position_money_4_12;
                ws1.Cell(row_count1, 41).Value = _personnel.compensation_monthly_4;
                ws1.Cell(row_count1, 42).Value = _personnel.compensation_monthly_4_12;
                ws1.Cell(row_count1, 43).Value = _personnel.house_rent;
                ws1.Cell(row_count1, 44).Value = _personnel.compensation_paid;
                ws1.Cell(row_count1, 45).Value = _personnel.compensation_paid_12;
                ws1.Cell(row_count1, 46).Value = _personnel.special_compensation_with_full_salary;
                ws1.Cell(row_count1, 47).Value = _personnel.special_compensation;
                ws1.Cell(row_count1, 48).Value = _personnel.special_compensation_12;
                ws1.Cell(row_count1, 49).Value = _personnel.compensation_1;
                ws1.Cell(row_count1, 50).Value = _personnel.compensation_2;
                ws1.Cell(row_count1, 51).Value = _personnel.compensation_3;
                ws1.Cell(row_count1, 52).Value = _personnel.compensation_4;
                ws1.Cell(row_count1, 53).Value = _personnel.compensation_5;
                ws1.Cell(row_count1, 54).Value = _personnel.compensation_6;
                // Column 55 (BC) receives the other label and 56 (BD) its amount. Columns 57 to 59
                // carry total_2, the overall total and its ×12.
                ws1.Cell(row_count1, 55).Value = _personnel.other;
                ws1.Cell(row_count1, 56).Value = _personnel.other_price;
                ws1.Cell(row_count1, 57).Value = _personnel.total_2;
                ws1.Cell(row_count1, 58).Value = _personnel.total_including_salary_and_fittings;
                ws1.Cell(row_count1, 59).Value = _personnel.total_including_salary_and_fittings_12;



                // OutsideBorder on a one-row range draws the outer edges of the row. The Left and
                // Right settings then apply to every cell in the range, giving vertical lines
                // between all 59 cells.
                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                // The grand-total row is bold like the header. Group rows are not bold and use a
                // light-yellow fill instead; subtotal rows are bold again.
                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Font.FontName = "TH SarabunPSK";
                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Font.SetBold().Font.FontSize = 16;

                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Alignment.WrapText = true;

                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                // Horizontal alignment is set in column blocks: A..D centred for the merged label,
                // E..H left, the tick columns I..J centred, K..O left. Everything from P (16)
                // rightward is right-aligned so amounts line up.
                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 4)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws1.Range(ws1.Cell(row_count1, 5), ws1.Cell(row_count1, 8)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                ws1.Range(ws1.Cell(row_count1, 9), ws1.Cell(row_count1, 10)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws1.Range(ws1.Cell(row_count1, 11), ws1.Cell(row_count1, 15)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                ws1.Range(ws1.Cell(row_count1, 16), ws1.Cell(row_count1, 59)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                // "#,#" shows thousands separators with no decimals and displays zero as an empty
                // cell. For example, 1234567.8 appears as 1,234,568 while the stored value keeps
                // its decimals. The ranges 16..45, 46..54 and 56..59 together cover every money
                // column except 55, which holds the other-item text.
                ws1.Range(ws1.Cell(row_count1, 16), ws1.Cell(row_count1, 45)).Style.NumberFormat.SetFormat("#,#");
                ws1.Range(ws1.Cell(row_count1, 46), ws1.Cell(row_count1, 54)).Style.NumberFormat.SetFormat("#,#");
                ws1.Range(ws1.Cell(row_count1, 56), ws1.Cell(row_count1, 59)).Style.NumberFormat.SetFormat("#,#");
                // Advancing here puts the first group heading directly under the grand total, in
                // row 9.
                row_count1++;




                // Groups are written in list order. personnel_salary_government must be non-null
                // whenever the root is, because enumerating null throws NullReferenceException and
                // the request fails before a file is returned.
                foreach (var item in _personnel.personnel_salary_government)
                {
                    //Personnel_salary_government_data row sum
                    ws1.Range(ws1.Cell(row_count1, 3), ws1.Cell(row_count1, 5)).Merge().Value = item.agency_category_name;

                    // A group heading uses the same field mapping as the grand-total row, applied
                    // to the group object; its label, agency_category_name, is merged over C..E.
                    ws1.Cell(row_count1, 16).Value = item.salary;
                    ws1.Cell(row_count1, 17).Value = item.estimated_salary_3_percent_1;
                    ws1.Cell(row_count1, 18).Value = item.estimated_salary_3_percent_2;
                    ws1.Cell(row_count1, 19).Value = item.estimated_salary_3_percent_3;
                    ws1.Cell(row_count1, 20).Value = item.estimated_salary_3_percent_4;
                    ws1.Cell(row_count1, 21).Value = item.estimated_salary_3_percent_sum;
                    ws1.Cell(row_count1, 22).Value = item.retiree;
                    ws1.Cell(row_count1, 23).Value = item.salary_per_month;
                    ws1.Cell(row_count1, 24).Value = item.salary_per_month_12;
                    ws1.Cell(row_count1, 25).Value = item.salary_minus_retirement_year;
                    ws1.Cell(row_count1, 26).Value = item.position_money;
                    ws1.Cell(row_count1, 27).Value = item.position_money_12;
                    ws1.Cell(row_count1, 28).Value = item.compensation_monthly;
                    ws1.Cell(row_count1, 29).Value = item.compensation_monthly_12;
                    ws1.Cell(row_count1, 30).Value = item.position_money_2;
                    ws1.Cell(row_count1, 31).Value = item.position_money_2_12;
                    ws1.Cell(row_count1, 32).Value = item.compensation_monthly_2;
                    ws1.Cell(row_count1, 33).Value = item.compensation_monthly_2_12;
                    ws1.Cell(row_count1, 34).Value = item.total;
                    ws1.Cell(row_count1, 35).Value = item.position_money_3;
                    ws1.Cell(row_count1, 36).Value = item.position_money_3_12;
                    ws1.Cell(row_count1, 37).Value = item.compensation_monthly_3;
                    ws1.Cell(row_count1, 38).Value = item.compensation_monthly_3_12;
                    ws1.Cell(row_count1, 39).Value = item.position_money_4;
                    ws1.Cell(row_count1, 40).Value = item.position_money_4_12;
                    ws1.Cell(row_count1, 41).Value = item.compensation_monthly_4;
                    ws1.Cell(row_count1, 42).Value = item.compensation_monthly_4_12;
                    ws1.Cell(row_count1, 43).Value = item.house_rent;
                    ws1.Cell(row_count1, 44).Value = item.compensation_paid;
                    ws1.Cell(row_count1, 45).Value = item.compensation_paid_12;
                    ws1.Cell(row_count1, 46).Value = item.special_compensation_with_full_salary;
                    ws1.Cell(row_count1, 47).Value = item.special_compensation;
                    ws1.Cell(row_count1, 48).Value = item.special_compensation_12;
                    ws1.Cell(row_count1, 49).Value = item.compensation_1;
                    ws1.Cell(row_count1, 50).Value = item.compensation_2;
                    ws1.Cell(row_count1, 51).Value = item.compensation_3;
                    ws1.Cell(row_count1, 52).Value = item.compensation_4;
                    ws1.Cell(row_count1, 53).Value = item.compensation_5;
                    ws1.Cell(row_count1, 54).Value = item.compensation_6;
                    ws1.Cell(row_count1, 55).Value = item.other;
                    ws1.Cell(row_count1, 56).Value = item.other_price;
                    ws1.Cell(row_count1, 57).Value = item.total_2;
                    ws1.Cell(row_count1, 58).Value = item.total_including_salary_and_fittings;
                    ws1.Cell(row_count1, 59).Value = item.total_including_salary_and_fittings_12;



                    ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                    ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                    // The light-yellow fill across all 59 cells marks the group heading. Group
                    // rows are the only rows filled across their full width; person rows tint
                    // single cells and totals have no fill.
                    ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Fill.BackgroundColor = XLColor.LightYellow;
                    ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Font.FontName = "TH SarabunPSK";
                    ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Font.FontSize = 16;

                    ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Alignment.WrapText = true;

                    ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                    // Group rows align A..H left, unlike the grand-total row, which centres A..D.
                    // The merged category name therefore starts at the left edge of C.
                    ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 8)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws1.Range(ws1.Cell(row_count1, 9), ws1.Cell(row_count1, 10)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws1.Range(ws1.Cell(row_count1, 11), ws1.Cell(row_count1, 15)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    ws1.Range(ws1.Cell(row_count1, 16), ws1.Cell(row_count1, 59)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                    // This is the same number-format split as the grand-total row, leaving column
                    // 55 as plain text.
                    ws1.Range(ws1.Cell(row_count1, 16), ws1.Cell(row_count1, 45)).Style.NumberFormat.SetFormat("#,#");
                    ws1.Range(ws1.Cell(row_count1, 46), ws1.Cell(row_count1, 54)).Style.NumberFormat.SetFormat("#,#");
                    ws1.Range(ws1.Cell(row_count1, 56), ws1.Cell(row_count1, 59)).Style.NumberFormat.SetFormat("#,#");


                    // Person and subtotal rows for this group start right below its heading.
                    row_count1++;


                    // Each element of personnel_salary_deltails is laid out either as a person or
                    // as a subtotal, chosen by first_name_th. The exact string "รวม" selects the
                    // subtotal layout; anything else, including null, selects the person layout.
                    // Both if statements test the same unchanged value, so exactly one of them
                    // runs per element. The inner braces only scope the culture variable.
                    foreach (var item_all in item.personnel_salary_deltails)
                    {
                        {
                            // A Thai culture is used for the effective-date text. Its default
                            // calendar is the Thai Buddhist one, so month names are Thai and years
                            // print as Gregorian year + 543; for example, Gregorian 2023 prints as
                            // 2566.
                            CultureInfo ci = new CultureInfo("th-TH");

                            if (item_all.first_name_th != "รวม")
                            {

                                // The number is written before the increment, so the first person
                                // gets 1; the counter continues across all groups.
                                ws1.Cell(row_count1, 1).Value = order_no1;
                                order_no1++;
                                // Column B receives manpower under the position-number caption. C
                                // joins prefix and first name with no space between them, and a
                                // null part adds nothing to the concatenation.
                                ws1.Cell(row_count1, 2).Value = item_all.manpower;
                                ws1.Cell(row_count1, 3).Value = item_all.prefix + item_all.first_name_th;
                                ws1.Cell(row_count1, 4).Value = item_all.last_name_th;
                                ws1.Cell(row_count1, 5).Value = item_all.parent_agency_name;
                                ws1.Cell(row_count1, 6).Value = item_all.area;
                                ws1.Cell(row_count1, 7).Value = item_all.position;
                                ws1.Cell(row_count1, 8).Value = item_all.position_level;

                                if (item_all.is_academic_line == true)
                                {
                                    ws1.Cell(row_count1, 9).Value = "/";
                                }
                                if (item_all.is_academic_line == false)
                                {
                                    ws1.Cell(row_count1, 9).Value = "";
                                }
                                if (item_all.is_support_line == true)
                                {
                                    ws1.Cell(row_count1, 10).Value = "/";
                                }
                                if (item_all.is_support_line == false)
                                {
                                    ws1.Cell(row_count1, 10).Value = "";
                                }

                                ws1.Cell(row_count1, 11).Value = item_all.management_position_name;
                                ws1.Cell(row_count1, 12).Value = item_all.position_name;
                                // Column M joins the order number and the document date with one
                                // space. A null part adds nothing, so a row with neither value
                                // shows just the space. A non-string part is turned into text by
                                // its own ToString.
                                ws1.Cell(row_count1, 13).Value = item_all.assign_no + " " + item_all.assign_document_date;

                                // The effective date is formatted as a two-digit day, full Thai
                                // month name and four-digit Buddhist-era year, using the culture
                                // above. When there is no date, the next branch writes null, so
                                // column N stays empty.
                                if (item_all.assign_effective_date.HasValue)
                                {
                                    ws1.Cell(row_count1, 14).Value = item_all.assign_effective_date.Value.ToString("dd MMMM yyyy", ci);
                                }

                                if (!item_all.assign_effective_date.HasValue)
                                {
                                    ws1.Cell(row_count1, 14).Value = null;
                                }
                                // Column O receives retire_year and is the only identity column
                                // centred in person rows.
                                ws1.Cell(row_count1, 15).Value = item_all.retire_year;

                                // Money columns 16 to 59 use the same field-to-column order as the
                                // grand-total and group rows.
                                ws1.Cell(row_count1, 16).Value = item_all.salary;
                                ws1.Cell(row_count1, 17).Value = item_all.estimated_salary_3_percent_1;
                                ws1.Cell(row_count1, 18).Value = item_all.estimated_salary_3_percent_2;
                                ws1.Cell(row_count1, 19).Value = item_all.estimated_salary_3_percent_3;
                                ws1.Cell(row_count1, 20).Value = item_all.estimated_salary_3_percent_4;
                                ws1.Cell(row_count1, 21).Value = item_all.estimated_salary_3_percent_sum;
                                ws1.Cell(row_count1, 22).Value = item_all.retiree;
                                ws1.Cell(row_count1, 23).Value = item_all.salary_per_month;
                                ws1.Cell(row_count1, 24).Value = item_all.salary_per_month_12;
                                ws1.Cell(row_count1, 25).Value = item_all.salary_minus_retirement_year;
                                ws1.Cell(row_count1, 26).Value = item_all.position_money;
                                ws1.Cell(row_count1, 27).Value = item_all.position_money_12;
                                ws1.Cell(row_count1, 28).Value = item_all.compensation_monthly;
                                ws1.Cell(row_count1, 29).Value = item_all.compensation_monthly_12;
                                ws1.Cell(row_count1, 30).Value = item_all.position_money_2;
                                ws1.Cell(row_count1, 31).Value = item_all.position_money_2_12;
                                ws1.Cell(row_count1, 32).Value = item_all.compensation_monthly_2;
                                ws1.Cell(row_count1, 33).Value = item_all.compensation_monthly_2_12;
                                ws1.Cell(row_count1, 34).Value = item_all.total;
                                ws1.Cell(row_count1, 35).Value = item_all.position_money_3;
                                ws1.Cell(row_count1, 36).Value = item_all.position_money_3_12;
                                ws1.Cell(row_count1, 37).Value = item_all.compensation_monthly_3;
                                ws1.Cell(row_count1, 38).Value = item_all.compensation_monthly_3_12;
                                ws1.Cell(row_count1, 39).Value = item_all.position_money_4;
                                ws1.Cell(row_count1, 40).Value = item_all.position_money_4_12;
                                ws1.Cell(row_count1, 41).Value = item_all.compensation_monthly_4;
                                ws1.Cell(row_count1, 42).Value = item_all.compensation_monthly_4_12;
                                ws1.Cell(row_count1, 43).Value = item_all.house_rent;
                                ws1.Cell(row_count1, 44).Value = item_all.compensation_paid;
                                ws1.Cell(row_count1, 45).Value = item_all.compensation_paid_12;
                                ws1.Cell(row_count1, 46).Value = item_all.special_compensation_with_full_salary;
                                ws1.Cell(row_count1, 47).Value = item_all.special_compensation;
                                ws1.Cell(row_count1, 48).Value = item_all.special_compensation_12;
                                ws1.Cell(row_count1, 49).Value = item_all.compensation_1;
                                ws1.Cell(row_count1, 50).Value = item_all.compensation_2;
                                ws1.Cell(row_count1, 51).Value = item_all.compensation_3;
                                ws1.Cell(row_count1, 52).Value = item_all.compensation_4;
                                ws1.Cell(row_count1, 53).Value = item_all.compensation_5;
                                ws1.Cell(row_count1, 54).Value = item_all.compensation_6;
                                ws1.Cell(row_count1, 55).Value = item_all.other;
                                ws1.Cell(row_count1, 56).Value = item_all.other_price;
                                ws1.Cell(row_count1, 57).Value = item_all.total_2;
                                ws1.Cell(row_count1, 58).Value = item_all.total_including_salary_and_fittings;
                                ws1.Cell(row_count1, 59).Value = item_all.total_including_salary_and_fittings_12;


                                // Person rows get the same borders, font size and wrap as group
                                // rows, but no bold and no full-width fill.
                                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Font.FontName = "TH SarabunPSK";
                                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Font.FontSize = 16;

                                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Alignment.WrapText = true;

                                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 8)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws1.Range(ws1.Cell(row_count1, 9), ws1.Cell(row_count1, 10)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                // Alignment differs slightly from group rows: K..N are left, O
                                // alone is centred for the retirement year, and P onward is
                                // right-aligned.
                                ws1.Range(ws1.Cell(row_count1, 11), ws1.Cell(row_count1, 14)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws1.Cell(row_count1, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws1.Range(ws1.Cell(row_count1, 16), ws1.Cell(row_count1, 59)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                // Unlike the grand-total and group rows, the number format here
                                // covers 16 to 59 in one range, column 55 included. "#,#" affects
                                // only numeric cells, so text in the other-item column still
                                // displays as text.
                                ws1.Range(ws1.Cell(row_count1, 16), ws1.Cell(row_count1, 59)).Style.NumberFormat.SetFormat("#,#");


                                //set ullihgt
                                ws1.Cell(row_count1, 21).Style.Fill.BackgroundColor = XLColor.LightGreen;
                                // Together with U just above, the tinted cells are all yearly ×12
                                // columns. Light green marks U, AA, AC, AJ, AL, AS, AV and BG,
                                // light yellow marks AE and AN, and light blue marks AP. AG, also
                                // a ×12 column, gets no tint. Only the fill is changed, so values
                                // and number formats are not affected.
                                ws1.Cell(row_count1, 27).Style.Fill.BackgroundColor = XLColor.LightGreen;
                                ws1.Cell(row_count1, 29).Style.Fill.BackgroundColor = XLColor.LightGreen;
                                ws1.Cell(row_count1, 31).Style.Fill.BackgroundColor = XLColor.LightYellow;
                                ws1.Cell(row_count1, 36).Style.Fill.BackgroundColor = XLColor.LightGreen;
                                ws1.Cell(row_count1, 38).Style.Fill.BackgroundColor = XLColor.LightGreen;
                                ws1.Cell(row_count1, 40).Style.Fill.BackgroundColor = XLColor.LightYellow;
                                ws1.Cell(row_count1, 42).Style.Fill.BackgroundColor = XLColor.LightBlue;
                                ws1.Cell(row_count1, 45).Style.Fill.BackgroundColor = XLColor.LightGreen;
                                ws1.Cell(row_count1, 48).Style.Fill.BackgroundColor = XLColor.LightGreen;
                                ws1.Cell(row_count1, 59).Style.Fill.BackgroundColor = XLColor.LightGreen;

                                // The cursor moves only after a person row is complete, so the
                                // next element, person or subtotal, writes to the following row.
                                row_count1++;
                            }



                            // Subtotal elements use first_name_th as a marker rather than a name.
                            // The "รวม" label is placed in a merged A..D cell, and the money
                            // columns follow the same mapping. Such an element may appear anywhere
                            // in the list and any number of times; each one produces its own
                            // subtotal row at that position.
                            if (item_all.first_name_th == "รวม")
                            {
                                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 4)).Merge().Value = item_all.first_name_th;
                                ws1.Cell(row_count1, 16).Value = item_all.salary;
                                ws1.Cell(row_count1, 17).Value = item_all.estimated_salary_3_percent_1;
                                ws1.Cell(row_count1, 18).Value = item_all.estimated_salary_3_percent_2;
                                ws1.Cell(row_count1, 19).Value = item_all.estimated_salary_3_percent_3;
                                ws1.Cell(row_count1, 20).Value = item_all.estimated_salary_3_percent_4;
                                ws1.Cell(row_count1, 21).Value = item_all.estimated_salary_3_percent_sum;
                                ws1.Cell(row_count1, 22).Value = item_all.retiree;
                                ws1.Cell(row_count1, 23).Value = item_all.salary_per_month;
                                ws1.Cell(row_count1, 24).Value = item_all.salary_per_month_12;
                                ws1.Cell(row_count1, 25).Value = item_all.salary_minus_retirement_year;
                                ws1.Cell(row_count1, 26).Value = item_all.position_money;
                                ws1.Cell(row_count1, 27).Value = item_all.position_money_12;
                                ws1.Cell(row_count1, 28).Value = item_all.compensation_monthly;
                                ws1.Cell(row_count1, 29).Value = item_all.compensation_monthly_12;
                                ws1.Cell(row_count1, 30).Value = item_all.position_money_2;
                                ws1.Cell(row_count1, 31).Value = item_all.position_money_2_12;
                                ws1.Cell(row_count1, 32).Value = item_all.compensation_monthly_2;
                                ws1.Cell(row_count1, 33).Value = item_all.compensation_monthly_2_12;
                                ws1.Cell(row_count1, 34).Value = item_all.total;
                                ws1.Cell(row_count1, 35).Value = item_all.position_money_3;
                                ws1.Cell(row_count1, 36).Value = item_all.position_money_3_12;
                                ws1.Cell(row_count1, 37).Value = item_all.compensation_monthly_3;
                                ws1.Cell(row_count1, 38).Value = item_all.compensation_monthly_3_12;
                                ws1.Cell(row_count1, 39).Value = item_all.position_money_4;
                                ws1.Cell(row_count1, 40).Value = item_all.position_money_4_12;
                                ws1.Cell(row_count1, 41).Value = item_all.compensation_monthly_4;
                                ws1.Cell(row_count1, 42).Value = item_all.compensation_monthly_4_12;
                                ws1.Cell(row_count1, 43).Value = item_all.house_rent;
                                ws1.Cell(row_count1, 44).Value = item_all.compensation_paid;
                                ws1.Cell(row_count1, 45).Value = item_all.compensation_paid_12;
                                ws1.Cell(row_count1, 46).Value = item_all.special_compensation_with_full_salary;
                                ws1.Cell(row_count1, 47).Value = item_all.special_compensation;
                                ws1.Cell(row_count1, 48).Value = item_all.special_compensation_12;
                                ws1.Cell(row_count1, 49).Value = item_all.compensation_1;
                                ws1.Cell(row_count1, 50).Value = item_all.compensation_2;
                                ws1.Cell(row_count1, 51).Value = item_all.compensation_3;
                                ws1.Cell(row_count1, 52).Value = item_all.compensation_4;
                                ws1.Cell(row_count1, 53).Value = item_all.compensation_5;
                                ws1.Cell(row_count1, 54).Value = item_all.compensation_6;
                                ws1.Cell(row_count1, 55).Value = item_all.other;
                                ws1.Cell(row_count1, 56).Value = item_all.other_price;
                                ws1.Cell(row_count1, 57).Value = item_all.total_2;
                                ws1.Cell(row_count1, 58).Value = item_all.total_including_salary_and_fittings;
                                ws1.Cell(row_count1, 59).Value = item_all.total_including_salary_and_fittings_12;


                                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1,59)).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
                                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                // A double top border across all 59 cells separates the subtotal
                                // from the person rows above. It is set after the thin borders, so
                                // the double style replaces the thin top edge.
                                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Border.TopBorder = XLBorderStyleValues.Double;
                        

                                ws1.Range(ws1.Cell(row_count1, 1), ws1.Cell(row_count1, 59)).Style.Font.FontName = "TH SarabunPSK";
                                ws1.Range(ws1.Cell(row_count1,1), ws1.Cell(row_count1, 59)).Style.Font.SetBold().Font.FontSize = 16;

                                ws1.Range(ws1.Cell(row_count1,1), ws1.Cell(row_count1,59)).Style.Alignment.WrapText = true;
                                // Vertical centring is applied only to the merged A..D label; the
                                // money cells keep Excel's default vertical alignment.
                                ws1.Range(ws1.Cell(row_count1,1), ws1.Cell(row_count1,4)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                                ws1.Range(ws1.Cell(row_count1,1), ws1.Cell(row_count1, 4)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws1.Range(ws1.Cell(row_count1,16), ws1.Cell(row_count1, 59)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                // Subtotal rows format 16..59 in one range, the same as person
                                // rows.
                                ws1.Range(ws1.Cell(row_count1,16), ws1.Cell(row_count1, 59)).Style.NumberFormat.SetFormat("#,#");
                                // The cursor advances after the subtotal, so the next person,
                                // subtotal or group heading starts below it.
                                row_count1++;

                            }



                        }


                    }
                    // After a group's rows, is_footer decides whether a legend is drawn: two
                    // pictures in column B with explanation text in column C. The legend sits one
                    // and two rows below the cursor. row_count1 is not advanced here, so the
                    // cursor still points to the row just after the group.
                    if (item.is_footer == true)
                    {

                        // The picture path is built by plain concatenation with
                        // _setting.report_path, so that setting must end with a directory
                        // separator for the name to land in the intended folder. AddPicture reads
                        // the image from disk; a missing or unreadable file throws and the request
                        // fails.
                        string file_path = _setting.report_path + "Picture1.png";
                        // MoveTo anchors the picture's top-left corner to the given cell, and
                        // WithSize sets it to 72 by 30 pixels. The picture floats over the sheet
                        // and does not change row heights, so it can cover parts of nearby cells.
                        ws1.AddPicture(file_path)  // image path
                            .MoveTo(ws1.Cell(row_count1 + 1, 2)) // position
                            .WithSize(72, 30); // size image



                        // The first legend text goes in column C of the same row as the first
                        // picture. Its period wording is fixed text and does not follow the
                        // payload year.
                        ws1.Cell(row_count1 + 1, 3).Value = "= ผู้เกษียณอายุราชการประจำปีงบประมาณ พ.ศ. 2565 (1 ต.ค. 2564)";


                        // The second picture uses the same path rule and size, one row lower, and
                        // pairs with the second legend text.
                        string file_path2 = _setting.report_path + "Picture2.png";
                        ws1.AddPicture(file_path2)  // image path
                            .MoveTo(ws1.Cell(row_count1 + 2, 2)) // position
                            .WithSize(72, 30); // size image

                        ws1.Cell(row_count1 + 2, 3).Value = "= อัตราที่จะเสนอขอยุบเลิก ในปีงบประมาณ พ.ศ. 2565 และขอรับจัดสรรอัตราทดแทนเป็นพนักงานมหาวิทยาลัย ในปีงบประมาณ พ.ศ. 2566";
                        // Legend cells get only font name and size. They are not bordered or
                        // wrapped, so the long text can run across empty columns to its right.
                        ws1.Cell(row_count1 + 1, 3).Style.Font.FontName = "TH SarabunPSK";
                        ws1.Cell(row_count1 + 1, 3).Style.Font.FontSize = 16;
                        ws1.Cell(row_count1 + 2, 3).Style.Font.FontName = "TH SarabunPSK";
                        ws1.Cell(row_count1 + 2, 3).Style.Font.FontSize = 16;

                    }
                    // Without a footer, column C of the row at the cursor gets an empty string and
                    // the cursor stays put, so the next group heading, if there is one, is written
                    // on that same row.
                    if (item.is_footer == false)
                    {
                        ws1.Cell(row_count1 , 3).Value = "";
                    }

                }

            }

            //-------------------- save file
            string datetime = DateTime.Now.ToString("yyyyMMddHHmmss");
            // Saving happens only after every row is written. The using block disposes the stream
            // once the byte array has been taken.
            using (MemoryStream ms = new MemoryStream())
            {
                // SaveAs writes the whole workbook as an xlsx package into the stream.
                wb.SaveAs(ms);
                // ToArray copies the full contents whatever the stream's current position, so no
                // rewind is needed after SaveAs.
                byte[] contents = ms.ToArray();

                // The bytes go back with the spreadsheet MIME type and a download name made of
                // personnel_government_ plus the timestamp built just above. That timestamp is 14
                // digits: a four-digit year, then month, day, hour, minute and second as two
                // digits each, with no separators. It comes from DateTime.Now, so it reflects the
                // server's local clock, and its year follows the current culture's calendar.
                return File(contents, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "personnel_government_" + datetime + ".xlsx");
            }
        } 

    }
}
