/*
 * Builds an Excel workbook in memory from a posted teaching-fee request and returns it as a
 * downloadable .xlsx file. The one action first lays out a fixed title, then, if the request body
 * is present, writes the header block in rows 2 to 7 and walks each group in data, writing one
 * sheet row per detail item from row 8 down. One counter, position, drives both the major-name
 * merge in column K and the row writer, so each group's merged cell spans exactly the rows its
 * items occupy. No totals are calculated here, and every number is copied from the request as
 * sent. The finished workbook is serialized to a byte array and returned under a timestamped file
 * name.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Swashbuckle.AspNetCore.Annotations;
using braberio.Models;
using ClosedXML.Excel;

namespace braberio.Controllers
{
    /// <summary>
    /// The Swagger tag only labels this controller's group in the generated API documentation and
    /// has no effect on routing or binding.
    /// </summary>
    [SwaggerTag("สำหรับรายงานค่าสอนพิเศษ")]
    public class TeachingFeeExtra : Controller
    {
        /// <summary>
        /// Settings object supplied through the constructor by dependency injection and kept for
        /// the controller's lifetime.
        /// </summary>
        private readonly Setting _setting;

        public TeachingFeeExtra(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// Answers a POST whose JSON body is bound to teaching_fee_extra, and GroupName places the
        /// action in the reports API document. A missing or unparsable body arrives as null and
        /// still yields a workbook, holding only the title row and the column widths.
        /// </summary>
        [HttpPost, Route("reports/teaching_fee_extra/{type}"), ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetTeachingFeeExtraReport([FromRoute] string type, [FromBody] teaching_fee_extra _teaching_fee_extra)
        {
            // The workbook exists only in memory, and nothing is written anywhere until SaveAs
            // serializes it at the end of the action.
            XLWorkbook workbook = new XLWorkbook();
            IXLWorksheet worksheet = workbook.Worksheets.Add("ค่าสอนพิเศษ");

            // The title is merged across B through K, the same span as the table below, so it
            // centers over the table while column A stays empty as a margin. Only B1 gets the font
            // settings because a merged block shows the content and format of its top-left cell.
            worksheet.Range("B1:K1").Merge().Value = @"แบบฟอร์มการคำนวนค่าสอนอาจารย์พิเศษ";
            worksheet.Range("B1:K1").Style.Alignment.WrapText = true;
            worksheet.Range("B1:K1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            worksheet.Range("B1:K1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            worksheet.Cell("B1").Style.Font.FontName = "TH SarabunPSK";
            worksheet.Cell("B1").Style.Font.FontSize = 16;
            worksheet.Range("B1:K1").Style.Font.Bold = true;

            worksheet.Column(1).Width = 10;
            worksheet.Column(2).Width = 40;
            worksheet.Column(3).Width = 10;
            worksheet.Column(4).Width = 10;
            worksheet.Column(5).Width = 10;
            worksheet.Column(6).Width = 10;
            worksheet.Column(7).Width = 10;
            worksheet.Column(8).Width = 10;
            worksheet.Column(9).Width = 10;
            worksheet.Column(10).Width = 25;
            worksheet.Column(11).Width = 30;

            // position is the next sheet row to write, and 8 is the first row below the header
            // block in rows 4 to 7. It advances once per detail item and is never reset, so each
            // group starts on the row right after the previous one.
            int position = 8;
            // position_merge is the fixed column index 11, column K, where each group's major is
            // written into a cell merged downward over all of that group's rows.
            int position_merge = 11;

            // Everything below, the header rows included, is skipped for a null body, so such a
            // file contains only the title.
            if (_teaching_fee_extra != null)
            {
          
                    // Agency name goes in B2 and area in C2, side by side on one row. Each value
                    // is appended to a label by string concatenation, so a null property leaves
                    // just the label in the cell rather than failing.
                    worksheet.Cell("B2").Value = "หน่วยงาน " + _teaching_fee_extra.agency_name_th;
                    worksheet.Cell("B2").Style.Alignment.WrapText = true;
                    worksheet.Cell("B2").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("B2").Style.Font.FontSize = 16;
                    worksheet.Cell("B2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    worksheet.Cell("B2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                    worksheet.Cell("C2").Value = "พื้นที่ " + _teaching_fee_extra.area;
                    worksheet.Cell("C2").Style.Alignment.WrapText = true;
                    worksheet.Cell("C2").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("C2").Style.Font.FontSize = 16;
                    worksheet.Cell("C2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    worksheet.Cell("C2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                    // The product line sits alone on row 3 in column B.
                    worksheet.Cell("B3").Value = "ผลผลิต " + _teaching_fee_extra.product;
                    worksheet.Cell("B3").Style.Alignment.WrapText = true;
                    worksheet.Cell("B3").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("B3").Style.Font.FontSize = 16;
                    worksheet.Cell("B3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                    worksheet.Cell("B3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                    // B, C, J and K are each merged vertically over rows 4 to 7, so their labels
                    // stand level with the three stacked header rows of the term columns D to I.
                    // As with the title, font and fill are set on the top-left cell of each merged
                    // block.
                    worksheet.Range("B4:B7").Merge().Value = "รายวิชาที่สอน";
                    worksheet.Range("B4:B7").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("B4:B7").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("B4").Style.Font.Bold = true;
                    worksheet.Cell("B4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("B4").Style.Font.FontSize = 16;
                    worksheet.Cell("B4").Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Range("B4:B7").Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Range("C4:C7").Merge().Value = "อัตราค่าสอน";
                    worksheet.Range("C4:C7").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("C4:C7").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("C4").Style.Font.Bold = true;
                    worksheet.Cell("C4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("C4").Style.Font.FontSize = 16;
                    worksheet.Cell("C4").Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Range("C4:C7").Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // D4:I4 is the caption over both terms, and D5:I5 shows the hours times weeks
                    // times rate formula only as text. No formula is placed in the sheet, and
                    // every amount in the data rows is taken as supplied.
                    worksheet.Range("D4:I4").Merge().Value = "รวมค่าสอนพิเศษ/ค่าการศึกษา";
                    worksheet.Range("D4:I4").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("D4:I4").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("D4").Style.Font.Bold = true;
                    worksheet.Cell("D4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("D4").Style.Font.FontSize = 16;
                    worksheet.Cell("D4").Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Range("D4:I4").Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Range("D5:I5").Merge().Value = "(รวมจำนวนชั่วโมง x จำนวนสัปดาห์ x อัตราค่าสอน)";
                    worksheet.Range("D5:I5").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("D5:I5").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("D5").Style.Font.Bold = true;
                    worksheet.Cell("D5").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("D5").Style.Font.FontSize = 16;
                    worksheet.Cell("D5").Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Range("D5:I5").Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // Term 2 is placed left of term 1, D6:F6 before G6:I6, each labeled with its
                    // year from the request. The leading apostrophe keeps the slash-separated
                    // label from being read as a date or number.
                    worksheet.Range("D6:F6").Merge().Value = "'2/" + _teaching_fee_extra.term_2_year;
                    worksheet.Range("D6:F6").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("D6:F6").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("D6").Style.Font.Bold = true;
                    worksheet.Cell("D6").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("D6").Style.Font.FontSize = 16;
                    worksheet.Cell("D6").Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Cell("D6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Range("G6:I6").Merge().Value = "'1/" + _teaching_fee_extra.term_1_year;
                    worksheet.Range("G6:I6").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("G6:I6").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("G6").Style.Font.Bold = true;
                    worksheet.Cell("G6").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("G6").Style.Font.FontSize = 16;
                    worksheet.Cell("G6").Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Range("G6:I6").Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("D7").Value = "จำนวนชั่วโมง";
                    worksheet.Cell("D7").Style.Font.Bold = true;
                    worksheet.Cell("D7").Style.Alignment.WrapText = true;
                    worksheet.Cell("D7").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("D7").Style.Font.FontSize = 16;
                    worksheet.Cell("D7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("D7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("D7").Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Cell("D7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("E7").Value = "จำนวนสัปดาห์";
                    worksheet.Cell("E7").Style.Font.Bold = true;
                    worksheet.Cell("E7").Style.Alignment.WrapText = true;
                    worksheet.Cell("E7").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("E7").Style.Font.FontSize = 16;
                    worksheet.Cell("E7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("E7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("E7").Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Cell("E7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("F7").Value = "รวมเงิน";
                    worksheet.Cell("F7").Style.Font.Bold = true;
                    worksheet.Cell("F7").Style.Alignment.WrapText = true;
                    worksheet.Cell("F7").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("F7").Style.Font.FontSize = 16;
                    worksheet.Cell("F7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("F7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("F7").Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Cell("F7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("G7").Value = "จำนวนชั่วโมง";
                    worksheet.Cell("G7").Style.Font.Bold = true;
                    worksheet.Cell("G7").Style.Alignment.WrapText = true;
                    worksheet.Cell("G7").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("G7").Style.Font.FontSize = 16;
                    worksheet.Cell("G7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("G7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("G7").Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Cell("G7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("H7").Value = "จำนวนสัปดาห์";
                    worksheet.Cell("H7").Style.Font.Bold = true;
                    worksheet.Cell("H7").Style.Alignment.WrapText = true;
                    worksheet.Cell("H7").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("H7").Style.Font.FontSize = 16;
                    worksheet.Cell("H7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("H7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("H7").Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Cell("H7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Cell("I7").Value = "รวมเงิน";
                    worksheet.Cell("I7").Style.Font.Bold = true;
                    worksheet.Cell("I7").Style.Alignment.WrapText = true;
                    worksheet.Cell("I7").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("I7").Style.Font.FontSize = 16;
                    worksheet.Cell("I7").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Cell("I7").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("I7").Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Cell("I7").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // J heads the per-row grand total and K the major name, matching what the data
                    // rows write into columns 10 and 11.
                    worksheet.Range("J4:J7").Merge().Value = "รวมเงินค่าสอนพิเศษทั้งสิ้น";
                    worksheet.Range("J4:J7").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("J4:J7").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("J4").Style.Font.Bold = true;
                    worksheet.Cell("J4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("J4").Style.Font.FontSize = 16;
                    worksheet.Cell("J4").Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Range("J4:J7").Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    worksheet.Range("K4:K7").Merge().Value = "สาขาวิชา";
                    worksheet.Range("K4:K7").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    worksheet.Range("K4:K7").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    worksheet.Cell("K4").Style.Font.Bold = true;
                    worksheet.Cell("K4").Style.Font.FontName = "TH SarabunPSK";
                    worksheet.Cell("K4").Style.Font.FontSize = 16;
                    worksheet.Cell("K4").Style.Fill.BackgroundColor = XLColor.Bisque;
                    worksheet.Range("K4:K7").Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // data and each group's datadetail must be non-null: a null collection makes
                    // foreach or Count() throw, and the request fails instead of producing a file.
                    foreach (var fr in _teaching_fee_extra.data)
                    {
                        // count covers every detail item, the total row included, because both
                        // branches of the inner loop write one row and advance position once. A
                        // count of 0 matches none of the branches below, so that group gets no
                        // merge and no rows.
                        int count = fr.datadetail.Count();
                        // Every branch, 1 through 10 and the one above 10, merges rows position
                        // through position + count - 1 in column K. With position 8 and count 3
                        // that is K8:K10, and the next group then starts at row 11. A count of 1
                        // gives a single-cell range.
                        if (count == 1)
                        {
                            worksheet.Range(worksheet.Cell(position, position_merge), worksheet.Cell(position, position_merge)).Merge().Value = fr.major;
                        }
                        if (count == 2)
                        {
                            worksheet.Range(worksheet.Cell(position, position_merge), worksheet.Cell(position + 1, position_merge)).Merge().Value = fr.major;
                        }
                        if (count == 3)
                        {
                            worksheet.Range(worksheet.Cell(position, position_merge), worksheet.Cell(position + 2, position_merge)).Merge().Value = fr.major;
                        }
                        if (count == 4)
                        {
                            worksheet.Range(worksheet.Cell(position, position_merge), worksheet.Cell(position + 3, position_merge)).Merge().Value = fr.major;
                        }
                        if (count == 5)
                        {
                            worksheet.Range(worksheet.Cell(position, position_merge), worksheet.Cell(position + 4, position_merge)).Merge().Value = fr.major;
                        }
                        if (count == 6)
                        {
                            worksheet.Range(worksheet.Cell(position, position_merge), worksheet.Cell(position + 5, position_merge)).Merge().Value = fr.major;
                        }
                        if (count == 7)
                        {
                            worksheet.Range(worksheet.Cell(position, position_merge), worksheet.Cell(position + 6, position_merge)).Merge().Value = fr.major;
                        }
                        if (count == 8)
                        {
                            worksheet.Range(worksheet.Cell(position, position_merge), worksheet.Cell(position + 7, position_merge)).Merge().Value = fr.major;
                        }
                        if (count == 9)
                        {
                            worksheet.Range(worksheet.Cell(position, position_merge), worksheet.Cell(position + 8, position_merge)).Merge().Value = fr.major;
                        }
                        if (count == 10)
                        {
                            worksheet.Range(worksheet.Cell(position, position_merge), worksheet.Cell(position + 9, position_merge)).Merge().Value = fr.major;
                        }
                        // Handles groups larger than ten with the same span formula, so the
                        // branches above give the same result this one would for their counts.
                        if (count > 10)
                        {
                            worksheet.Range(worksheet.Cell(position, position_merge), worksheet.Cell(position + count - 1, position_merge)).Merge().Value = fr.major;
                        }

                        // Items are written in the order received. An item whose course exactly
                        // equals the total label is drawn as a summary row, and any other item as
                        // a course row. The == comparison is ordinal, so a label with an extra
                        // space or different characters falls into the course-row branch.
                        foreach (var temp in fr.datadetail)
                        {
                            if (temp.course != "รวมทั้งสิ้น")
                            {
                                // Column C, the rate, is cleared on course rows, so only B and D
                                // to J receive values. The fields ending in 1 land under the term
                                // 2 heading in D to F, the fields ending in 2 under term 1 in G to
                                // I, and total_amount goes in J.
                                worksheet.Cell(position, 2).Value = temp.course;
                                worksheet.Cell(position, 3).Value = null;
                                worksheet.Cell(position, 4).Value = temp.number_of_hours1;
                                worksheet.Cell(position, 5).Value = temp.number_of_weeks1;
                                worksheet.Cell(position, 6).Value = temp.amount1;
                                worksheet.Cell(position, 7).Value = temp.number_of_hours2;
                                worksheet.Cell(position, 8).Value = temp.number_of_weeks2;
                                worksheet.Cell(position, 9).Value = temp.amount2;
                                worksheet.Cell(position, 10).Value = temp.total_amount;

                                // Font, wrapping and vertical centering cover B through K, which
                                // includes the K cell already taken into the group's merged major
                                // block.
                                worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 11)).Style.Font.FontName = "TH SarabunPSK";
                                worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 11)).Style.Font.FontSize = 16;
                                worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 11)).Style.Alignment.WrapText = true;
                                worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 11)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                // A true flag shades B to J gray and bolds the row, a false flag
                                // resets them to white and not bold, and K is set white in both
                                // cases, matching the rest of the merged major cell.
                                if (temp.is_color == true)
                                {
                                    worksheet.Cell(position, 2).Style.Fill.BackgroundColor = XLColor.Gainsboro;
                                    worksheet.Cell(position, 3).Style.Fill.BackgroundColor = XLColor.Gainsboro;
                                    worksheet.Cell(position, 4).Style.Fill.BackgroundColor = XLColor.Gainsboro;
                                    worksheet.Cell(position, 5).Style.Fill.BackgroundColor = XLColor.Gainsboro;
                                    worksheet.Cell(position, 6).Style.Fill.BackgroundColor = XLColor.Gainsboro;
                                    worksheet.Cell(position, 7).Style.Fill.BackgroundColor = XLColor.Gainsboro;
                                    worksheet.Cell(position, 8).Style.Fill.BackgroundColor = XLColor.Gainsboro;
                                    worksheet.Cell(position, 9).Style.Fill.BackgroundColor = XLColor.Gainsboro;
                                    worksheet.Cell(position, 10).Style.Fill.BackgroundColor = XLColor.Gainsboro;
                                    worksheet.Cell(position, 11).Style.Fill.BackgroundColor = XLColor.White;
                                    worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 11)).Style.Font.Bold = true;
                                }
                                if (temp.is_color == false)
                                {
                                    worksheet.Cell(position, 2).Style.Fill.BackgroundColor = XLColor.White;
                                    worksheet.Cell(position, 3).Style.Fill.BackgroundColor = XLColor.White;
                                    worksheet.Cell(position, 4).Style.Fill.BackgroundColor = XLColor.White;
                                    worksheet.Cell(position, 5).Style.Fill.BackgroundColor = XLColor.White;
                                    worksheet.Cell(position, 6).Style.Fill.BackgroundColor = XLColor.White;
                                    worksheet.Cell(position, 7).Style.Fill.BackgroundColor = XLColor.White;
                                    worksheet.Cell(position, 8).Style.Fill.BackgroundColor = XLColor.White;
                                    worksheet.Cell(position, 9).Style.Fill.BackgroundColor = XLColor.White;
                                    worksheet.Cell(position, 10).Style.Fill.BackgroundColor = XLColor.White;
                                    worksheet.Cell(position, 11).Style.Fill.BackgroundColor = XLColor.White;
                                    worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 11)).Style.Font.Bold = false;
                                }
                                // OutsideBorder draws a frame around B to K. The extra RightBorder
                                // on B to J then puts a line between each pair of adjacent cells,
                                // giving the row a full grid.
                                worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 10)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                // Course name and rate are left-aligned, and the numeric columns
                                // and the major column are centered.
                                worksheet.Cell(position, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                worksheet.Cell(position, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                worksheet.Cell(position, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(position, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(position, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(position, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(position, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(position, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(position, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                worksheet.Cell(position, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                // The "#,#" format shows a thousands separator and no decimals:
                                // 12500 shows as 12,500, 1.5 shows as 2, and 0 shows as an empty
                                // cell. The stored value keeps its full precision.
                                worksheet.Range(worksheet.Cell(position, 4), worksheet.Cell(position, 10)).Style.NumberFormat.SetFormat("#,#");
                                // Advancing here, once per course item, keeps the written rows in
                                // step with the merge height chosen from count above.
                                position++;
                            }
                            else
                            {
                                if (temp.course == "รวมทั้งสิ้น")
                                {
                                    // The total row merges B and C for its label, so it has no
                                    // separate rate cell, and the label is centered across both
                                    // columns.
                                    worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 3)).Merge().Value = temp.course;
                                    worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 3)).Merge();
                                    worksheet.Cell(position, 4).Value = temp.number_of_hours1;
                                    worksheet.Cell(position, 5).Value = temp.number_of_weeks1;
                                    worksheet.Cell(position, 6).Value = temp.amount1;
                                    worksheet.Cell(position, 7).Value = temp.number_of_hours2;
                                    worksheet.Cell(position, 8).Value = temp.number_of_weeks2;
                                    worksheet.Cell(position, 9).Value = temp.amount2;
                                    worksheet.Cell(position, 10).Value = temp.total_amount;
                                    worksheet.Cell(position, 11).Value = null;

                                    worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 11)).Style.Font.FontName = "TH SarabunPSK";
                                    worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 11)).Style.Font.FontSize = 16;
                                    worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 11)).Style.Alignment.WrapText = true;
                                    worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 11)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 11)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 10)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                    worksheet.Cell(position, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(position, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(position, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(position, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(position, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(position, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(position, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(position, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    worksheet.Cell(position, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    // Bisque fill and bold across B to K set the total row apart,
                                    // using the same fill as the header block. Its numbers get the
                                    // same "#,#" format as course rows.
                                    worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 11)).Style.Fill.BackgroundColor = XLColor.Bisque;
                                    worksheet.Range(worksheet.Cell(position, 2), worksheet.Cell(position, 11)).Style.Font.Bold = true;
                                    worksheet.Range(worksheet.Cell(position, 4), worksheet.Cell(position, 10)).Style.NumberFormat.SetFormat("#,#");
                                    // The total row also uses one row of the group's merged span.
                                    // A group with two courses and a total has count 3 and,
                                    // starting at row 8, fills rows 8 to 10.
                                    position++;
                                }
                            }
                        }
                    }
            }

            // ToArray copies the serialized bytes out of the stream. The File result holds only
            // that array, so the stream can be disposed here even though the response body is
            // written after the method returns.
            using (var memoryStream = new MemoryStream())
            {
                workbook.SaveAs(memoryStream);
                var content = memoryStream.ToArray();
                // Server local time formatted as 14 digits, year through second. Two requests
                // within the same second get the same file name.
                string timestamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                // This is the MIME type for Open XML spreadsheets. Passing a file name makes
                // ASP.NET Core send the response as an attachment download under that name.
                return File(
                        content,
                        "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                        "teaching_fee_extra_" + timestamp + ".xlsx");
            }
        }

    }
}
