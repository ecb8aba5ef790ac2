/*
 * Builds a campus-wide student count report from a posted student_totalcampus body and returns it
 * either as a PDF rendered through a FastReport template or as an Excel workbook built cell by
 * cell with ClosedXML. The single action first walks header_data and each item's nested data rows.
 * It fills in per-column male-plus-female totals and row-wide sums, and it clears every value on
 * items whose filter is "0". Those updated objects are registered with the template and the report
 * is prepared before the output type is examined, so the PDF path sees the computed totals. The
 * Excel path does not read the stored totals: it recomputes them while writing rows, and it picks
 * fill colour, boldness and whether to expand child rows from each item's filter string. The
 * injected Setting supplies the folder that holds the template file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;
using Microsoft.AspNetCore.Mvc;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export;
using System.IO;
using ClosedXML.Excel;

namespace braberio.Controllers
{
    /// <summary>
    /// Swagger metadata: the tag text describes this controller in the generated API documentation,
    /// and the action below is published in the "reports" document group through its
    /// ApiExplorerSettings attribute.
    /// </summary>
    [SwaggerTag("สำหรับรายงานสรุปจำนวนนักศึกษาทั้งหมด")]
    public class SummaryStudentTotalCampus : Controller
    {
        /// <summary>
        /// Configuration whose report_path is joined to the template file name by plain string
        /// concatenation, with no separator added. The value must therefore already end in a
        /// directory separator, or the load looks for a file with the folder name and file name run
        /// together.
        /// </summary>
        private readonly Setting _setting;

        /// <summary>
        /// ASP.NET Core's dependency injection supplies Setting when it creates the controller for
        /// a request; the constructor only keeps the reference.
        /// </summary>
        public SummaryStudentTotalCampus(Setting setting)
        {
            // Stored once and read only when the template path is built; no other member of the
            // controller uses it.
            _setting = setting;
        }

        /// <summary>
        /// POST endpoint where the route segment type selects the output. "pdf" returns the
        /// rendered template, "xlsx" returns a workbook download, and any other value still builds
        /// the workbook but answers 200 with an empty body. The match is exact and case-sensitive,
        /// so "PDF" falls into the workbook branch.
        /// </summary>
        [HttpPost]
        [Route("reports/summary_student_total_campus/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSummaryStudentTotalCampusReport([FromRoute] string type, [FromBody] student_totalcampus _std)
        {
            // FastReport's RegisterData takes an enumerable, so the single posted object is
            // wrapped in a one-element list. The template therefore sees exactly one
            // student_totalcampus record and walks its header_data and nested data collections
            // from there.
            List<student_totalcampus> dataSource = new List<student_totalcampus>();
            dataSource.Add(_std);

            // Precompute pass over every group item. It requires _std and _std.header_data to be
            // non-null. The inner loop runs for every item whatever its filter, so each item's
            // data list must also be non-null, or a NullReferenceException ends the request before
            // any output is produced. Items are changed through the foreach variable, which the
            // language allows only when the items are reference types, so these edits reach the
            // same objects the report and the workbook code read later.
            foreach (var item in _std.header_data)
            {
                // Per-column totals: total1 to total6 each add the male and female count of the
                // same column. The operands are nullable, so C# lifted addition yields null when
                // either side is null. For example, male1 = 30 and female1 = 25 give total1 = 55,
                // but male1 = 30 with female1 = null gives null, not 30.
                item.total1 = item.male1 + item.female1;
                item.total2 = item.male2 + item.female2;
                item.total3 = item.male3 + item.female3;
                item.total4 = item.male4 + item.female4;
                item.total5 = item.male5 + item.female5;
                item.total6 = item.male6 + item.female6;

                // Row-wide figures: total7 adds all twelve male and female counts, room7 the six
                // room counts, and male7 and female7 the six counts of each sex. A single null
                // operand makes the whole sum null. Example: males 10, 20, 0, 0, 0, 0 and females
                // 5, 5, 0, 0, 0, 0 give male7 = 30, female7 = 10 and total7 = 40, while one null
                // female count leaves total7 and female7 null but male7 still 30.
                item.total7 = (item.male1 + item.male2) + item.male3 + item.male4 + item.male5 + item.male6 + item.female1 + item.female2 + item.female3 + item.female4 + item.female5 + item.female6;
                item.room7 = item.room1 + item.room2 + item.room3 + item.room4 + item.room5 + item.room6;
                item.male7 = item.male1 + item.male2 + item.male3 + item.male4 + item.male5 + item.male6;
                item.female7 = item.female1 + item.female2 + item.female3 + item.female4 + item.female5 + item.female6;

                


                // Nested rows get the same arithmetic as their parent, so the template has totals
                // at both levels. Each child's totals come only from that child's own counts;
                // nothing is rolled up from children into the parent or pushed down from the
                // parent.
                foreach (var item2 in item.data)
                {
                    item2.total1 = item2.male1 + item2.female1;
                    item2.total2 = item2.male2 + item2.female2;
                    item2.total3 = item2.male3 + item2.female3;
                    item2.total4 = item2.male4 + item2.female4;
                    item2.total5 = item2.male5 + item2.female5;
                    item2.total6 = item2.male6 + item2.female6;
                    item2.total7 = (item2.male1 + item2.male2) + item2.male3 + item2.male4 + item2.male5 + item2.male6 + item2.female1 + item2.female2 + item2.female3 + item2.female4 + item2.female5 + item2.female6;
                    item2.room7 = item2.room1 + item2.room2 + item2.room3 + item2.room4 + item2.room5 + item2.room6;
                    item2.male7 = item2.male1 + item2.male2 + item2.male3 + item2.male4 + item2.male5 + item2.male6;
                    item2.female7 = item2.female1 + item2.female2 + item2.female3 + item2.female4 + item2.female5 + item2.female6;

                    // For an item with filter "0", every field of each child is cleared, including
                    // the totals just computed. Any nested rows of such an item reach the report
                    // with no name and no numbers. The test is ordinal string equality, so only
                    // the exact text "0" matches.
                    if (item.filter == "0")
                    {
                        item2.name = null;
                        item2.male1 = null;
                        item2.male2 = null;
                        item2.male3 = null;
                        item2.male4 = null;
                        item2.male5 = null;
                        item2.male6 = null;
                        item2.male7 = null;
                        item2.female1 = null;
                        item2.female2 = null;
                        item2.female3 = null;
                        item2.female4 = null;
                        item2.female5 = null;
                        item2.female6 = null;
                        item2.female7 = null;
                        item2.total1 = null;
                        item2.total2 = null;
                        item2.total3 = null;
                        item2.total4 = null;
                        item2.total5 = null;
                        item2.total6 = null;
                        item2.total7 = null;
                        item2.room1 = null;
                        item2.room2 = null;
                        item2.room3 = null;
                        item2.room4 = null;
                        item2.room5 = null;
                        item2.room6 = null;
                        item2.room7 = null;
                    }
                }


                // The parent record of a filter "0" item is cleared after its children, which
                // leaves an empty group record. This runs after the totals above, so the nulls
                // replace the computed values rather than feeding any sum. The Excel path writes
                // such items as a blank bordered row and does not read these fields.
                if (item.filter == "0")
                {
                    item.header_name = null;
                    item.male1 = null;
                    item.male2 = null;
                    item.male3 = null;
                    item.male4 = null;
                    item.male5 = null;
                    item.male6 = null;
                    item.male7 = null;
                    item.female1 = null;
                    item.female2 = null;
                    item.female3 = null;
                    item.female4 = null;
                    item.female5 = null;
                    item.female6 = null;
                    item.female7 = null;
                    item.total1 = null;
                    item.total2 = null;
                    item.total3 = null;
                    item.total4 = null;
                    item.total5 = null;
                    item.total6 = null;
                    item.total7 = null;
                    item.room1 = null;
                    item.room2 = null;
                    item.room3 = null;
                    item.room4 = null;
                    item.room5 = null;
                    item.room6 = null;
                    item.room7 = null;
                }
            }



            // A fresh Report object per request, so no template state is shared between calls.
            Report report = new Report();
            // The template file name is fixed. If the file is missing or unreadable, this call
            // fails and the request ends without output, even for Excel requests.
            report.Load(_setting.report_path + "summary_student_total_campus.frx");


            // The list is registered under the name "student_totalcampus", produced by nameof, so
            // the data source name used inside the template must equal the model class name.
            // Renaming the class also renames the registered source and breaks the template
            // binding.
            report.RegisterData(dataSource, nameof(student_totalcampus));
            // Prepare builds the report pages from the template and the updated data. It runs for
            // every request, including xlsx and unknown types, so the template must prepare
            // successfully even when only a workbook is returned.
            report.Prepare();

            // Target used only by the PDF export; the xlsx branch serialises into its own stream
            // further down.
            MemoryStream stream = new MemoryStream();

            // "pdf" is the only case the switch matches. Every other value, including "xlsx" and
            // unknown strings, falls into default, where the workbook is built and the type is
            // tested again at the end.
            switch (type)
            {

                case "pdf":
                    // PDFExport with its default settings writes the already prepared pages into
                    // the memory stream. Nothing is re-prepared here, so the output reflects the
                    // data as it stood when Prepare ran.
                    FastReport.Export.Pdf.PDFExport pdfExport = new FastReport.Export.Pdf.PDFExport();
                    report.Export(pdfExport, stream);
                    // Exporting leaves the stream position at the end. Rewinding to zero lets the
                    // response be written from the first byte instead of from the end of the
                    // content.
                    stream.Seek(0, SeekOrigin.Begin);
                    // ASP.NET Core's FileStreamResult writes the stream to the response and
                    // disposes it afterwards. No download name is passed, so the response carries
                    // only the PDF content type and no attachment file name.
                    return File(stream, "application/pdf");
                default:
                    // A one-sheet workbook is built in memory. The grid is 30 columns wide, A to
                    // AD. Columns A and B hold the row label, then seven groups of four columns
                    // follow from C onward. Each group is laid out as male, female, total and
                    // rooms, matching the order the row writers use.
                    var wb = new XLWorkbook();
                    var ws = wb.Worksheets.Add("student_total_campus");
                    // Title row: A1 to AD1 are merged across the full 30-column width. The text
                    // joins the academic year name and the semester name from the request into a
                    // fixed sentence, so null names simply vanish from the concatenation.
                    ws.Range("A1:AD1").Merge().Value =  "จำนวนนักศึกษาทั้งหมด ปีการศึกษา " + _std.academic_year_name_th + " ภาคการศึกษาที่ " + _std.academic_semester_name_th + " สถาบันตัวอย่าง";
                    // Bold, wrapping and the 16-point Thai font are set on A1 only. A merged range
                    // displays its top-left cell, so these settings govern the whole title.
                    ws.Cell("A1").Style.Font.Bold = true;
                    ws.Cell("A1").Style.Alignment.WrapText = true;
                    ws.Cell("A1").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("A1").Style.Font.FontSize = 16;
                    // Centring is applied to the whole merged range, so the title sits in the
                    // middle of all 30 columns both ways.
                    ws.Range("A1:AD1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Range("A1:AD1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                    // Rows 2 and 3 form a two-level header. A2:B3 is merged into one label block
                    // spanning both header rows. It lines up with the A:B merge applied to every
                    // data row, so labels and their heading share the same width.
                    ws.Range("A2:B3").Merge().Value = "คณะ/วิทยาลัย - สาขาวิชา";
                    ws.Range("A2:B3").Style.Font.Bold = true;
                    ws.Range("A2:B3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range("A2:B3").Style.Border.RightBorder = XLBorderStyleValues.Thin;

                    // First group, columns C to F, lines up with the male1, female1, total1 and
                    // room1 values that the row writers put in columns 3 to 6. Its heading embeds
                    // admit_year1 from the request. Row 3 then receives the four sub-headings, one
                    // per column.
                    ws.Range("C2:F2").Merge().Value = "ชั้นปีที่ 1 (" + _std.admit_year1 + ")";
                    ws.Range("C2:F2").Style.Font.Bold = true;
                    ws.Range("C2:F2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range("C2:F2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    // The same four sub-headings repeat under every group. If the order of these
                    // labels changes, the cell order in every row writer must change with it.
                    ws.Cell("C3").Value = "ชาย";
                    ws.Cell("D3").Value = "หญิง";
                    ws.Cell("E3").Value = "รวม";
                    ws.Cell("F3").Value = "จำนวนห้อง";

                    // Columns G to J, positions 7 to 10, carry the second set of counts (male2,
                    // female2, total2, room2), with admit_year2 in the heading.
                    ws.Range("G2:J2").Merge().Value = "ชั้นปีที่ 2 (" + _std.admit_year2 + ")";
                    ws.Range("G2:J2").Style.Font.Bold = true;
                    ws.Range("G2:J2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range("G2:J2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("G3").Value = "ชาย";
                    ws.Cell("H3").Value = "หญิง";
                    ws.Cell("I3").Value = "รวม";
                    ws.Cell("J3").Value = "จำนวนห้อง";

                    // Columns K to N, positions 11 to 14, carry the third set of counts, with
                    // admit_year3 in the heading.
                    ws.Range("K2:N2").Merge().Value = "ชั้นปีที่ 3 (" + _std.admit_year3 + ")";
                    ws.Range("K2:N2").Style.Font.Bold = true;
                    ws.Range("K2:N2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range("K2:N2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("K3").Value = "ชาย";
                    ws.Cell("L3").Value = "หญิง";
                    ws.Cell("M3").Value = "รวม";
                    ws.Cell("N3").Value = "จำนวนห้อง";

                    // Columns O to R, positions 15 to 18, take the fourth set of counts, with
                    // admit_year4 in the heading.
                    ws.Range("O2:R2").Merge().Value = "ชั้นปีที่ 4 (" + _std.admit_year4 + ")";
                    ws.Range("O2:R2").Style.Font.Bold = true;
                    ws.Range("O2:R2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range("O2:R2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("O3").Value = "ชาย";
                    ws.Cell("P3").Value = "หญิง";
                    ws.Cell("Q3").Value = "รวม";
                    ws.Cell("R3").Value = "จำนวนห้อง";

                    // Columns S to V, positions 19 to 22, take the fifth set. This is the last
                    // group whose heading embeds an admit year.
                    ws.Range("S2:V2").Merge().Value = "ชั้นปีที่ 5 (" + _std.admit_year5 + ")";
                    ws.Range("S2:V2").Style.Font.Bold = true;
                    ws.Range("S2:V2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range("S2:V2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("S3").Value = "ชาย";
                    ws.Cell("T3").Value = "หญิง";
                    ws.Cell("U3").Value = "รวม";
                    ws.Cell("V3").Value = "จำนวนห้อง";

                    // Columns W to Z, positions 23 to 26, take the sixth set (male6, female6,
                    // total6, room6). Its heading is fixed text with no value from the request.
                    ws.Range("W2:Z2").Merge().Value = "นักศึกษาตกรุ่น/>ชั้นปีที่ 4/5";
                    ws.Range("W2:Z2").Style.Font.Bold = true;
                    ws.Range("W2:Z2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range("W2:Z2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("W3").Value = "ชาย";
                    ws.Cell("X3").Value = "หญิง";
                    ws.Cell("Y3").Value = "รวม";
                    ws.Cell("Z3").Value = "จำนวนห้อง";

                    // Columns AA to AD, positions 27 to 30, hold the row-wide sums: all males, all
                    // females, the sum of the six totals, and room7.
                    ws.Range("AA2:AD2").Merge().Value = "รวม";
                    ws.Range("AA2:AD2").Style.Font.Bold = true;
                    ws.Range("AA2:AD2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range("AA2:AD2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Cell("AA3").Value = "ชาย";
                    ws.Cell("AB3").Value = "หญิง";
                    ws.Cell("AC3").Value = "รวม";
                    ws.Cell("AD3").Value = "จำนวนห้อง";

                    // Centring covers both header rows and all eight header blocks at once, so the
                    // individual group blocks need no alignment of their own.
                    ws.Range("A2:AD3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Range("A2:AD3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                    // Row 3 borders: an outside border surrounds the whole sub-heading strip, then
                    // a right border closes each four-column group so the groups read as separate
                    // boxes.
                    ws.Range("C3:AD3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Range("C3:F3").Style.Border.RightBorder= XLBorderStyleValues.Thin;
                    ws.Range("G3:J3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("K3:N3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("O3:R3").Style.Border.RightBorder= XLBorderStyleValues.Thin;

                    ws.Range("S3:V3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("W3:Z3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    ws.Range("AA3:AD3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    
                    // AD3, the last header cell, gets its own outline so the right edge of the
                    // header strip is closed.
                    ws.Range("AD3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // AdjustToContents is asked to size row 1 for the wrapped title. The column
                    // widths that follow are fixed values in Excel character units, and column 2
                    // is wider because it is the visible half of each merged label.
                    ws.Row(1).AdjustToContents();
                    ws.Column(1).Width = 5;
                    ws.Column(2).Width = 30;
                    ws.Column(3).Width = 10;
                    ws.Column(4).Width = 10;
                    ws.Column(5).Width = 10;
                    ws.Column(6).Width = 10;
                    ws.Column(7).Width = 10;
                    ws.Column(8).Width = 10;
                    ws.Column(9).Width = 10;
                    ws.Column(10).Width = 10;
                    ws.Column(11).Width = 10;
                    ws.Column(12).Width = 10;
                    ws.Column(13).Width = 10;
                    ws.Column(15).Width = 10;
                    ws.Column(16).Width = 10;
                    ws.Column(17).Width = 10;
                    ws.Column(18).Width = 10;
                    ws.Column(19).Width = 10;
                    ws.Column(20).Width = 10;
                    ws.Column(21).Width = 10;
                    ws.Column(22).Width = 10;
                    ws.Column(23).Width = 10;
                    ws.Column(24).Width = 10;
                    ws.Column(25).Width = 10;
                    ws.Column(26).Width = 10;
                    ws.Column(27).Width = 10;

                    // The header rows share the title's Thai font at size 16 and a Bisque fill;
                    // data rows below switch to size 14.
                    ws.Range("A2:AD3").Style.Font.FontName = "TH Sarabun New";
                    ws.Range("A2:AD3").Style.Font.FontSize = 16;
                    ws.Range("A2:AD3").Style.Fill.BackgroundColor = XLColor.Bisque;

                    // x is the next free worksheet row. Data starts at row 4, directly under the
                    // two header rows, and each row writer increments it after filling a row.
                    int x = 4;

                    if (_std != null)
                    {
                        // Each header_data item is written according to its filter string. The
                        // checks are independent ifs on exact values, so an item matches at most
                        // one block. An item whose filter is any other value, including null,
                        // writes nothing and leaves x unchanged, so it does not appear in the
                        // sheet.
                        foreach (var item in _std.header_data)
                        {

                            // Totals are recomputed here from the item's own counts instead of
                            // being read from item.total1 and its siblings, so the worksheet does
                            // not depend on the first pass. The same lifted-null rule applies: a
                            // null male or female count gives a null total and an empty cell.
                            decimal? total1 = item.male1 + item.female1;
                            decimal? total2 = item.male2 + item.female2;
                            decimal? total3 = item.male3 + item.female3;
                            decimal? total4 = item.male4 + item.female4;
                            decimal? total5 = item.male5 + item.female5;
                            decimal? total6 = item.male6 + item.female6;

                            // room7 is recomputed the same way. The male and female row sums for
                            // columns 27 and 28 are computed inline inside each block instead.
                            decimal? room7 = item.room1 + item.room2 + item.room3 + item.room4 + item.room5 + item.room6;
                            

                            // Filter "1": the item's own figures on a ColumbiaBlue fill, bold
                            // across all 30 columns.
                            if (item.filter == "1")
                            {

                                // Column 1 takes the label and column 2 is written empty, because
                                // the two are merged further down. Each following set of four
                                // cells follows the header layout of male, female, total and
                                // rooms.
                                ws.Cell(x, 1).Value = item.header_name;
                                ws.Cell(x, 2).Value = null;
                                ws.Cell(x, 3).Value = item.male1;
                                ws.Cell(x, 4).Value = item.female1;
                                ws.Cell(x, 5).Value = total1;
                                ws.Cell(x, 6).Value = item.room1;
                                ws.Cell(x, 7).Value = item.male2;
                                ws.Cell(x, 8).Value = item.female2;
                                ws.Cell(x, 9).Value = total2;
                                ws.Cell(x, 10).Value = item.room2;
                                ws.Cell(x, 11).Value = item.male3;
                                ws.Cell(x, 12).Value = item.female3;
                                ws.Cell(x, 13).Value = total3;
                                ws.Cell(x, 14).Value = item.room3;
                                ws.Cell(x, 15).Value = item.male4;
                                ws.Cell(x, 16).Value = item.female4;
                                ws.Cell(x, 17).Value = total4;
                                ws.Cell(x, 18).Value = item.room4;
                                ws.Cell(x, 19).Value = item.male5;
                                ws.Cell(x, 20).Value = item.female5;
                                ws.Cell(x, 21).Value = total5;
                                ws.Cell(x, 22).Value = item.room5;
                                ws.Cell(x, 23).Value = item.male6;
                                ws.Cell(x, 24).Value = item.female6;
                                ws.Cell(x, 25).Value = total6;
                                ws.Cell(x, 26).Value = item.room6;
                                // Columns 27 to 30 repeat the row-wide arithmetic of the first
                                // pass. Example: male1 = 40 and male2 = 35 with the other males 0,
                                // and female1 = 45 and female2 = 30 with the rest 0, give 75
                                // males, 75 females and 150 in column 29. A null in the male set
                                // empties column 27, and also column 29, because the matching
                                // per-column total is null too.
                                ws.Cell(x, 27).Value = item.male1+item.male2+item.male3+item.male4+item.male5+item.male6;
                                ws.Cell(x, 28).Value = item.female1 + item.female2 + item.female3 + item.female4 + item.female5 + item.female6;
                                ws.Cell(x, 29).Value = total1 + total2 + total3 + total4 + total5 + total6;
                                ws.Cell(x, 30).Value = room7;

                                // Data rows use the same Thai font as the header at size 14.
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontName = "TH Sarabun New";
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontSize = 14;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.Bold = true;
                                // Merge returns the merged A:B range, so the fill is applied to
                                // the label block in the same statement. The numeric cells then
                                // get the same colour separately.
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Fill.BackgroundColor = XLColor.ColumbiaBlue;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Fill.BackgroundColor = XLColor.ColumbiaBlue;
                                ws.Cell(x, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(x, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                // Numbers are right-aligned and the label left-aligned, with both
                                // vertically centred.
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                // A thin outline plus right border around the full row keeps each
                                // row boxed like the header.
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                // The "#,#" format groups thousands, so 1234 displays as 1,234.
                                // Because # shows no insignificant digits, a count of 0 displays
                                // as an empty cell, indistinguishable from a null.
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.NumberFormat.SetFormat("#,#");
                                // Move down only after this item's row is complete.
                                x = x + 1;

                            }

                            // Filter "2": same cells, alignment and borders as "1", but with a
                            // CadmiumYellow fill.
                            if (item.filter == "2")
                            {


                                // The cell mapping repeats the "1" block line for line. Any change
                                // to the column layout must be made in every filter block and in
                                // the header together.
                                ws.Cell(x, 1).Value = item.header_name;
                                ws.Cell(x, 2).Value = null;
                                ws.Cell(x, 3).Value = item.male1;
                                ws.Cell(x, 4).Value = item.female1;
                                ws.Cell(x, 5).Value = total1;
                                ws.Cell(x, 6).Value = item.room1;
                                ws.Cell(x, 7).Value = item.male2;
                                ws.Cell(x, 8).Value = item.female2;
                                ws.Cell(x, 9).Value = total2;
                                ws.Cell(x, 10).Value = item.room2;
                                ws.Cell(x, 11).Value = item.male3;
                                ws.Cell(x, 12).Value = item.female3;
                                ws.Cell(x, 13).Value = total3;
                                ws.Cell(x, 14).Value = item.room3;
                                ws.Cell(x, 15).Value = item.male4;
                                ws.Cell(x, 16).Value = item.female4;
                                ws.Cell(x, 17).Value = total4;
                                ws.Cell(x, 18).Value = item.room4;
                                ws.Cell(x, 19).Value = item.male5;
                                ws.Cell(x, 20).Value = item.female5;
                                ws.Cell(x, 21).Value = total5;
                                ws.Cell(x, 22).Value = item.room5;
                                ws.Cell(x, 23).Value = item.male6;
                                ws.Cell(x, 24).Value = item.female6;
                                ws.Cell(x, 25).Value = total6;
                                ws.Cell(x, 26).Value = item.room6;
                                ws.Cell(x, 27).Value = item.male1 + item.male2 + item.male3 + item.male4 + item.male5 + item.male6;
                                ws.Cell(x, 28).Value = item.female1 + item.female2 + item.female3 + item.female4 + item.female5 + item.female6;
                                ws.Cell(x, 29).Value = total1 + total2 + total3 + total4 + total5 + total6;
                                ws.Cell(x, 30).Value = room7;

                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontName = "TH Sarabun New";
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontSize = 14;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.Bold = true;
                                // Yellow replaces the blue of "1" on both the merged label and the
                                // numeric cells.
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Fill.BackgroundColor = XLColor.CadmiumYellow;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Fill.BackgroundColor = XLColor.CadmiumYellow;
                                ws.Cell(x, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(x, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.NumberFormat.SetFormat("#,#");
                                x = x + 1;

                            }
                            // Filter "3": bold on a white fill and, unlike the other levels,
                            // underlined across the whole row.
                            if (item.filter == "3")
                            {

                                ws.Cell(x, 1).Value = item.header_name;
                                ws.Cell(x, 2).Value = null;
                                ws.Cell(x, 3).Value = item.male1;
                                ws.Cell(x, 4).Value = item.female1;
                                ws.Cell(x, 5).Value = total1;
                                ws.Cell(x, 6).Value = item.room1;
                                ws.Cell(x, 7).Value = item.male2;
                                ws.Cell(x, 8).Value = item.female2;
                                ws.Cell(x, 9).Value = total2;
                                ws.Cell(x, 10).Value = item.room2;
                                ws.Cell(x, 11).Value = item.male3;
                                ws.Cell(x, 12).Value = item.female3;
                                ws.Cell(x, 13).Value = total3;
                                ws.Cell(x, 14).Value = item.room3;
                                ws.Cell(x, 15).Value = item.male4;
                                ws.Cell(x, 16).Value = item.female4;
                                ws.Cell(x, 17).Value = total4;
                                ws.Cell(x, 18).Value = item.room4;
                                ws.Cell(x, 19).Value = item.male5;
                                ws.Cell(x, 20).Value = item.female5;
                                ws.Cell(x, 21).Value = total5;
                                ws.Cell(x, 22).Value = item.room5;
                                ws.Cell(x, 23).Value = item.male6;
                                ws.Cell(x, 24).Value = item.female6;
                                ws.Cell(x, 25).Value = total6;
                                ws.Cell(x, 26).Value = item.room6;
                                ws.Cell(x, 27).Value = item.male1 + item.male2 + item.male3 + item.male4 + item.male5 + item.male6;
                                ws.Cell(x, 28).Value = item.female1 + item.female2 + item.female3 + item.female4 + item.female5 + item.female6;
                                ws.Cell(x, 29).Value = total1 + total2 + total3 + total4 + total5 + total6;
                                ws.Cell(x, 30).Value = room7;

                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontName = "TH Sarabun New";
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontSize = 14;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.Bold = true;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Fill.BackgroundColor = XLColor.White;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Fill.BackgroundColor = XLColor.White;
                                ws.Cell(x, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(x, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                // The underline covers all 30 cells, the figures included, not
                                // just the label.
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.Underline = XLFontUnderlineValues.Single;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.NumberFormat.SetFormat("#,#");
                                x = x + 1;
                            }

                            // Filter "4": white fill with no bold set, as with "8" and "0", so
                            // these rows read as regular-weight detail lines.
                            if (item.filter == "4")
                            {

                                ws.Cell(x, 1).Value = item.header_name;
                                ws.Cell(x, 2).Value = null;
                                ws.Cell(x, 3).Value = item.male1;
                                ws.Cell(x, 4).Value = item.female1;
                                ws.Cell(x, 5).Value = total1;
                                ws.Cell(x, 6).Value = item.room1;
                                ws.Cell(x, 7).Value = item.male2;
                                ws.Cell(x, 8).Value = item.female2;
                                ws.Cell(x, 9).Value = total2;
                                ws.Cell(x, 10).Value = item.room2;
                                ws.Cell(x, 11).Value = item.male3;
                                ws.Cell(x, 12).Value = item.female3;
                                ws.Cell(x, 13).Value = total3;
                                ws.Cell(x, 14).Value = item.room3;
                                ws.Cell(x, 15).Value = item.male4;
                                ws.Cell(x, 16).Value = item.female4;
                                ws.Cell(x, 17).Value = total4;
                                ws.Cell(x, 18).Value = item.room4;
                                ws.Cell(x, 19).Value = item.male5;
                                ws.Cell(x, 20).Value = item.female5;
                                ws.Cell(x, 21).Value = total5;
                                ws.Cell(x, 22).Value = item.room5;
                                ws.Cell(x, 23).Value = item.male6;
                                ws.Cell(x, 24).Value = item.female6;
                                ws.Cell(x, 25).Value = total6;
                                ws.Cell(x, 26).Value = item.room6;
                                ws.Cell(x, 27).Value = item.male1 + item.male2 + item.male3 + item.male4 + item.male5 + item.male6;
                                ws.Cell(x, 28).Value = item.female1 + item.female2 + item.female3 + item.female4 + item.female5 + item.female6;
                                ws.Cell(x, 29).Value = total1 + total2 + total3 + total4 + total5 + total6;
                                ws.Cell(x, 30).Value = room7;

                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontName = "TH Sarabun New";
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontSize = 14;
                                // Unlike "3" and "5", this block makes no Bold call, so the row
                                // stays regular weight.
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Fill.BackgroundColor = XLColor.White;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Fill.BackgroundColor = XLColor.White;
                                ws.Cell(x, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(x, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.NumberFormat.SetFormat("#,#");
                                x = x + 1;

                            }
                            // Filter "5": white fill like "3" and "4", bold across the full row,
                            // with no underline.
                            if (item.filter == "5")
                            {

                                ws.Cell(x, 1).Value = item.header_name;
                                ws.Cell(x, 2).Value = null;
                                ws.Cell(x, 3).Value = item.male1;
                                ws.Cell(x, 4).Value = item.female1;
                                ws.Cell(x, 5).Value = total1;
                                ws.Cell(x, 6).Value = item.room1;
                                ws.Cell(x, 7).Value = item.male2;
                                ws.Cell(x, 8).Value = item.female2;
                                ws.Cell(x, 9).Value = total2;
                                ws.Cell(x, 10).Value = item.room2;
                                ws.Cell(x, 11).Value = item.male3;
                                ws.Cell(x, 12).Value = item.female3;
                                ws.Cell(x, 13).Value = total3;
                                ws.Cell(x, 14).Value = item.room3;
                                ws.Cell(x, 15).Value = item.male4;
                                ws.Cell(x, 16).Value = item.female4;
                                ws.Cell(x, 17).Value = total4;
                                ws.Cell(x, 18).Value = item.room4;
                                ws.Cell(x, 19).Value = item.male5;
                                ws.Cell(x, 20).Value = item.female5;
                                ws.Cell(x, 21).Value = total5;
                                ws.Cell(x, 22).Value = item.room5;
                                ws.Cell(x, 23).Value = item.male6;
                                ws.Cell(x, 24).Value = item.female6;
                                ws.Cell(x, 25).Value = total6;
                                ws.Cell(x, 26).Value = item.room6;
                                ws.Cell(x, 27).Value = item.male1 + item.male2 + item.male3 + item.male4 + item.male5 + item.male6;
                                ws.Cell(x, 28).Value = item.female1 + item.female2 + item.female3 + item.female4 + item.female5 + item.female6;
                                ws.Cell(x, 29).Value = total1 + total2 + total3 + total4 + total5 + total6;
                                ws.Cell(x, 30).Value = room7;

                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontName = "TH Sarabun New";
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontSize = 14;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.Bold = true;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Fill.BackgroundColor = XLColor.White;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Fill.BackgroundColor = XLColor.White;
                                ws.Cell(x, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(x, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.NumberFormat.SetFormat("#,#");
                                x = x + 1;

                            }
                            // Filter "6": MintGreen fill. Bold is applied only to the label cells
                            // A:B, so the figures stay regular weight.
                            if (item.filter == "6")
                            {

                                ws.Cell(x, 1).Value = item.header_name;
                                ws.Cell(x, 2).Value = null;
                                ws.Cell(x, 3).Value = item.male1;
                                ws.Cell(x, 4).Value = item.female1;
                                ws.Cell(x, 5).Value = total1;
                                ws.Cell(x, 6).Value = item.room1;
                                ws.Cell(x, 7).Value = item.male2;
                                ws.Cell(x, 8).Value = item.female2;
                                ws.Cell(x, 9).Value = total2;
                                ws.Cell(x, 10).Value = item.room2;
                                ws.Cell(x, 11).Value = item.male3;
                                ws.Cell(x, 12).Value = item.female3;
                                ws.Cell(x, 13).Value = total3;
                                ws.Cell(x, 14).Value = item.room3;
                                ws.Cell(x, 15).Value = item.male4;
                                ws.Cell(x, 16).Value = item.female4;
                                ws.Cell(x, 17).Value = total4;
                                ws.Cell(x, 18).Value = item.room4;
                                ws.Cell(x, 19).Value = item.male5;
                                ws.Cell(x, 20).Value = item.female5;
                                ws.Cell(x, 21).Value = total5;
                                ws.Cell(x, 22).Value = item.room5;
                                ws.Cell(x, 23).Value = item.male6;
                                ws.Cell(x, 24).Value = item.female6;
                                ws.Cell(x, 25).Value = total6;
                                ws.Cell(x, 26).Value = item.room6;
                                ws.Cell(x, 27).Value = item.male1 + item.male2 + item.male3 + item.male4 + item.male5 + item.male6;
                                ws.Cell(x, 28).Value = item.female1 + item.female2 + item.female3 + item.female4 + item.female5 + item.female6;
                                ws.Cell(x, 29).Value = total1 + total2 + total3 + total4 + total5 + total6;
                                ws.Cell(x, 30).Value = room7;

                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontName = "TH Sarabun New";
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontSize = 14;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Fill.BackgroundColor = XLColor.MintGreen;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Fill.BackgroundColor = XLColor.MintGreen;
                                // Bold is limited to the merged label block.
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Style.Font.Bold = true;
                                ws.Cell(x, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(x, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.NumberFormat.SetFormat("#,#");
                                x = x + 1;
                            }

                            // Filter "6.1" does not write the item itself. It writes one row per
                            // entry of item.data, labelled with that child's name, and x advances
                            // once per child. An empty data list writes no rows at all.
                            if (item.filter == "6.1")
                            {
                                foreach (var item2 in item.data)
                                {
                                    // C# forbids declaring total1 again in a nested scope where
                                    // the outer total1 is already visible, so the child totals use
                                    // the _2 suffix. They are computed from the child's counts
                                    // with the same null rule.
                                    decimal? total1_2 = item2.male1 + item2.female1;
                                    decimal? total2_2 = item2.male2 + item2.female2;
                                    decimal? total3_2 = item2.male3 + item2.female3;
                                    decimal? total4_2 = item2.male4 + item2.female4;
                                    decimal? total5_2 = item2.male5 + item2.female5;
                                    decimal? total6_2 = item2.male6 + item2.female6;
                                    // Room sum for the child row, written to column 30.
                                    decimal? room7_2 = item2.room1 + item2.room2 + item2.room3 + item2.room4 + item2.room5 + item2.room6;

                                    // Child rows use the child's name and numbers in the same
                                    // column positions as header rows, so they line up under the
                                    // group's columns.
                                    ws.Cell(x, 1).Value = item2.name;
                                    ws.Cell(x, 2).Value = null;
                                    ws.Cell(x, 3).Value = item2.male1;
                                    ws.Cell(x, 4).Value = item2.female1;
                                    ws.Cell(x, 5).Value = total1_2;
                                    ws.Cell(x, 6).Value = item2.room1;
                                    ws.Cell(x, 7).Value = item2.male2;
                                    ws.Cell(x, 8).Value = item2.female2;
                                    ws.Cell(x, 9).Value = total2_2;
                                    ws.Cell(x, 10).Value = item2.room2;
                                    ws.Cell(x, 11).Value = item2.male3;
                                    ws.Cell(x, 12).Value = item2.female3;
                                    ws.Cell(x, 13).Value = total3_2;
                                    ws.Cell(x, 14).Value = item2.room3;
                                    ws.Cell(x, 15).Value = item2.male4;
                                    ws.Cell(x, 16).Value = item2.female4;
                                    ws.Cell(x, 17).Value = total4_2;
                                    ws.Cell(x, 18).Value = item2.room4;
                                    ws.Cell(x, 19).Value = item2.male5;
                                    ws.Cell(x, 20).Value = item2.female5;
                                    ws.Cell(x, 21).Value = total5_2;
                                    ws.Cell(x, 22).Value = item2.room5;
                                    ws.Cell(x, 23).Value = item2.male6;
                                    ws.Cell(x, 24).Value = item2.female6;
                                    ws.Cell(x, 25).Value = total6_2;
                                    ws.Cell(x, 26).Value = item2.room6;
                                    ws.Cell(x, 27).Value = item2.male1 + item2.male2 + item2.male3 + item2.male4 + item2.male5 + item2.male6;
                                    ws.Cell(x, 28).Value = item2.female1 + item2.female2 + item2.female3 + item2.female4 + item2.female5 + item2.female6;
                                    // Column 29 adds the six child totals, so one null child count
                                    // in any column leaves it empty.
                                    ws.Cell(x, 29).Value = total1_2 + total2_2 + total3_2 + total4_2 + total5_2 + total6_2;
                                    ws.Cell(x, 30).Value = room7_2;

                                    // Child rows set no fill colour and no bold, so they appear
                                    // plain beneath their coloured parent row.
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontName = "TH Sarabun New";
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontSize = 14;
                                    // The label cells A:B are merged and left-aligned, matching
                                    // the header row layout.
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                    ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.NumberFormat.SetFormat("#,#");
                                    // x moves down once per child, so the children stack directly
                                    // below one another, and the next header item continues after
                                    // the last child.
                                    x = x + 1;

                                }
                            }

                            // Filter "7": BabyBlue fill with bold only in the label cells, styled
                            // like "6" apart from the colour.
                            if (item.filter == "7")
                            {

                                ws.Cell(x, 1).Value = item.header_name;
                                ws.Cell(x, 2).Value = null;
                                ws.Cell(x, 3).Value = item.male1;
                                ws.Cell(x, 4).Value = item.female1;
                                ws.Cell(x, 5).Value = total1;
                                ws.Cell(x, 6).Value = item.room1;
                                ws.Cell(x, 7).Value = item.male2;
                                ws.Cell(x, 8).Value = item.female2;
                                ws.Cell(x, 9).Value = total2;
                                ws.Cell(x, 10).Value = item.room2;
                                ws.Cell(x, 11).Value = item.male3;
                                ws.Cell(x, 12).Value = item.female3;
                                ws.Cell(x, 13).Value = total3;
                                ws.Cell(x, 14).Value = item.room3;
                                ws.Cell(x, 15).Value = item.male4;
                                ws.Cell(x, 16).Value = item.female4;
                                ws.Cell(x, 17).Value = total4;
                                ws.Cell(x, 18).Value = item.room4;
                                ws.Cell(x, 19).Value = item.male5;
                                ws.Cell(x, 20).Value = item.female5;
                                ws.Cell(x, 21).Value = total5;
                                ws.Cell(x, 22).Value = item.room5;
                                ws.Cell(x, 23).Value = item.male6;
                                ws.Cell(x, 24).Value = item.female6;
                                ws.Cell(x, 25).Value = total6;
                                ws.Cell(x, 26).Value = item.room6;
                                ws.Cell(x, 27).Value = item.male1 + item.male2 + item.male3 + item.male4 + item.male5 + item.male6;
                                ws.Cell(x, 28).Value = item.female1 + item.female2 + item.female3 + item.female4 + item.female5 + item.female6;
                                ws.Cell(x, 29).Value = total1 + total2 + total3 + total4 + total5 + total6;
                                ws.Cell(x, 30).Value = room7;

                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontName = "TH Sarabun New";
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontSize = 14;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Fill.BackgroundColor = XLColor.BabyBlue;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Fill.BackgroundColor = XLColor.BabyBlue;
                                // As with "6", only the label block is bold.
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Style.Font.Bold = true;
                                ws.Cell(x, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(x, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.NumberFormat.SetFormat("#,#");
                                x = x + 1;
                            }

                            // Filter "7.1": one plain row per entry in this item's data, written
                            // the same way as "6.1".
                            if (item.filter == "7.1")
                            {
                                foreach (var item2 in item.data)
                                {
                                    // Same per-column child totals as in "6.1", again using the _2
                                    // names to avoid clashing with the outer totals.
                                    decimal? total1_2 = item2.male1 + item2.female1;
                                    decimal? total2_2 = item2.male2 + item2.female2;
                                    decimal? total3_2 = item2.male3 + item2.female3;
                                    decimal? total4_2 = item2.male4 + item2.female4;
                                    decimal? total5_2 = item2.male5 + item2.female5;
                                    decimal? total6_2 = item2.male6 + item2.female6;
                                    decimal? room7_2 = item2.room1 + item2.room2 + item2.room3 + item2.room4 + item2.room5 + item2.room6;


                                    ws.Cell(x, 1).Value = item2.name;
                                    ws.Cell(x, 2).Value = null;
                                    ws.Cell(x, 3).Value = item2.male1;
                                    ws.Cell(x, 4).Value = item2.female1;
                                    ws.Cell(x, 5).Value = total1_2;
                                    ws.Cell(x, 6).Value = item2.room1;
                                    ws.Cell(x, 7).Value = item2.male2;
                                    ws.Cell(x, 8).Value = item2.female2;
                                    ws.Cell(x, 9).Value = total2_2;
                                    ws.Cell(x, 10).Value = item2.room2;
                                    ws.Cell(x, 11).Value = item2.male3;
                                    ws.Cell(x, 12).Value = item2.female3;
                                    ws.Cell(x, 13).Value = total3_2;
                                    ws.Cell(x, 14).Value = item2.room3;
                                    ws.Cell(x, 15).Value = item2.male4;
                                    ws.Cell(x, 16).Value = item2.female4;
                                    ws.Cell(x, 17).Value = total4_2;
                                    ws.Cell(x, 18).Value = item2.room4;
                                    ws.Cell(x, 19).Value = item2.male5;
                                    ws.Cell(x, 20).Value = item2.female5;
                                    ws.Cell(x, 21).Value = total5_2;
                                    ws.Cell(x, 22).Value = item2.room5;
                                    ws.Cell(x, 23).Value = item2.male6;
                                    ws.Cell(x, 24).Value = item2.female6;
                                    ws.Cell(x, 25).Value = total6_2;
                                    ws.Cell(x, 26).Value = item2.room6;
                                    // Child row-wide sums fill columns 27 to 30, following the
                                    // same null rule as the header rows.
                                    ws.Cell(x, 27).Value = item2.male1 + item2.male2 + item2.male3 + item2.male4 + item2.male5 + item2.male6;
                                    ws.Cell(x, 28).Value = item2.female1 + item2.female2 + item2.female3 + item2.female4 + item2.female5 + item2.female6;
                                    ws.Cell(x, 29).Value = total1_2 + total2_2 + total3_2 + total4_2 + total5_2 + total6_2;
                                    ws.Cell(x, 30).Value = room7_2;

                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontName = "TH Sarabun New";
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontSize = 14;
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                    ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.NumberFormat.SetFormat("#,#");
                                    x = x + 1;

                                }
                            }

                            // Filter "8": Gainsboro fill and no bold set anywhere on the row.
                            if (item.filter == "8")
                            {

                                ws.Cell(x, 1).Value = item.header_name;
                                ws.Cell(x, 2).Value = null;
                                ws.Cell(x, 3).Value = item.male1;
                                ws.Cell(x, 4).Value = item.female1;
                                ws.Cell(x, 5).Value = total1;
                                ws.Cell(x, 6).Value = item.room1;
                                ws.Cell(x, 7).Value = item.male2;
                                ws.Cell(x, 8).Value = item.female2;
                                ws.Cell(x, 9).Value = total2;
                                ws.Cell(x, 10).Value = item.room2;
                                ws.Cell(x, 11).Value = item.male3;
                                ws.Cell(x, 12).Value = item.female3;
                                ws.Cell(x, 13).Value = total3;
                                ws.Cell(x, 14).Value = item.room3;
                                ws.Cell(x, 15).Value = item.male4;
                                ws.Cell(x, 16).Value = item.female4;
                                ws.Cell(x, 17).Value = total4;
                                ws.Cell(x, 18).Value = item.room4;
                                ws.Cell(x, 19).Value = item.male5;
                                ws.Cell(x, 20).Value = item.female5;
                                ws.Cell(x, 21).Value = total5;
                                ws.Cell(x, 22).Value = item.room5;
                                ws.Cell(x, 23).Value = item.male6;
                                ws.Cell(x, 24).Value = item.female6;
                                ws.Cell(x, 25).Value = total6;
                                ws.Cell(x, 26).Value = item.room6;
                                ws.Cell(x, 27).Value = item.male1 + item.male2 + item.male3 + item.male4 + item.male5 + item.male6;
                                ws.Cell(x, 28).Value = item.female1 + item.female2 + item.female3 + item.female4 + item.female5 + item.female6;
                                ws.Cell(x, 29).Value = total1 + total2 + total3 + total4 + total5 + total6;
                                ws.Cell(x, 30).Value = room7;

                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontName = "TH Sarabun New";
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontSize = 14;
                                // Grey fill on both the merged label and the numeric cells.
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Fill.BackgroundColor = XLColor.Gainsboro;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Fill.BackgroundColor = XLColor.Gainsboro;
                                ws.Cell(x, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(x, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.NumberFormat.SetFormat("#,#");
                                x = x + 1;
                            }

                            // Filter "8.1": child rows again, with the same layout and plain
                            // styling as the other ".1" filters.
                            if (item.filter == "8.1")
                            {
                                foreach (var item2 in item.data)
                                {
                                    decimal? total1_2 = item2.male1 + item2.female1;
                                    decimal? total2_2 = item2.male2 + item2.female2;
                                    decimal? total3_2 = item2.male3 + item2.female3;
                                    decimal? total4_2 = item2.male4 + item2.female4;
                                    decimal? total5_2 = item2.male5 + item2.female5;
                                    decimal? total6_2 = item2.male6 + item2.female6;
                                    decimal? room7_2 = item2.room1 + item2.room2 + item2.room3 + item2.room4 + item2.room5 + item2.room6;

                                    ws.Cell(x, 1).Value = item2.name;
                                    ws.Cell(x, 2).Value = null;
                                    ws.Cell(x, 3).Value = item2.male1;
                                    ws.Cell(x, 4).Value = item2.female1;
                                    ws.Cell(x, 5).Value = total1_2;
                                    ws.Cell(x, 6).Value = item2.room1;
                                    ws.Cell(x, 7).Value = item2.male2;
                                    ws.Cell(x, 8).Value = item2.female2;
                                    ws.Cell(x, 9).Value = total2_2;
                                    ws.Cell(x, 10).Value = item2.room2;
                                    ws.Cell(x, 11).Value = item2.male3;
                                    ws.Cell(x, 12).Value = item2.female3;
                                    ws.Cell(x, 13).Value = total3_2;
                                    ws.Cell(x, 14).Value = item2.room3;
                                    ws.Cell(x, 15).Value = item2.male4;
                                    ws.Cell(x, 16).Value = item2.female4;
                                    ws.Cell(x, 17).Value = total4_2;
                                    ws.Cell(x, 18).Value = item2.room4;
                                    ws.Cell(x, 19).Value = item2.male5;
                                    ws.Cell(x, 20).Value = item2.female5;
                                    ws.Cell(x, 21).Value = total5_2;
                                    ws.Cell(x, 22).Value = item2.room5;
                                    ws.Cell(x, 23).Value = item2.male6;
                                    ws.Cell(x, 24).Value = item2.female6;
                                    ws.Cell(x, 25).Value = total6_2;
                                    ws.Cell(x, 26).Value = item2.room6;
                                    // Male and female sums across the six columns for the child,
                                    // shown in columns 27 and 28.
                                    ws.Cell(x, 27).Value = item2.male1 + item2.male2 + item2.male3 + item2.male4 + item2.male5 + item2.male6;
                                    ws.Cell(x, 28).Value = item2.female1 + item2.female2 + item2.female3 + item2.female4 + item2.female5 + item2.female6;
                                    ws.Cell(x, 29).Value = total1_2 + total2_2 + total3_2 + total4_2 + total5_2 + total6_2;
                                    ws.Cell(x, 30).Value = room7_2;

                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontName = "TH Sarabun New";
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontSize = 14;
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                    ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.NumberFormat.SetFormat("#,#");
                                    x = x + 1;
                                }
                            }


                            // Filter "0": a spacer row. Every cell is written empty instead of
                            // being read from the item, which the first pass already cleared. The
                            // row still gets a white fill and borders so the table outline is
                            // unbroken.
                            if (item.filter == "0")
                            {
                                ws.Cell(x, 1).Value = null;
                                ws.Cell(x, 2).Value = null;
                                ws.Cell(x, 3).Value = null;
                                ws.Cell(x, 4).Value = null;
                                ws.Cell(x, 5).Value = null;
                                ws.Cell(x, 6).Value = null;
                                ws.Cell(x, 7).Value = null;
                                ws.Cell(x, 8).Value = null;
                                ws.Cell(x, 9).Value = null;
                                ws.Cell(x, 10).Value = null;
                                ws.Cell(x, 11).Value = null;
                                ws.Cell(x, 12).Value = null;
                                ws.Cell(x, 13).Value = null;
                                ws.Cell(x, 14).Value = null;
                                ws.Cell(x, 15).Value = null;
                                ws.Cell(x, 16).Value = null;
                                ws.Cell(x, 17).Value = null;
                                ws.Cell(x, 18).Value = null;
                                ws.Cell(x, 19).Value = null;
                                ws.Cell(x, 20).Value = null;
                                ws.Cell(x, 21).Value = null;
                                ws.Cell(x, 22).Value = null;
                                ws.Cell(x, 23).Value = null;
                                ws.Cell(x, 24).Value = null;
                                ws.Cell(x, 25).Value = null;
                                ws.Cell(x, 26).Value = null;
                                ws.Cell(x, 27).Value = null;
                                ws.Cell(x, 28).Value = null;
                                ws.Cell(x, 29).Value = null;
                                ws.Cell(x, 30).Value = null;

                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontName = "TH Sarabun New";
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Font.FontSize = 14;
                                // The label cells are merged like any other row, so the spacer
                                // keeps the same two-column label shape.
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 2)).Merge().Style.Fill.BackgroundColor = XLColor.White;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Fill.BackgroundColor = XLColor.White;
                                ws.Cell(x, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(x, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Range(ws.Cell(x, 3), ws.Cell(x, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                // No number format is applied here because the row holds no
                                // numbers.
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Range(ws.Cell(x, 1), ws.Cell(x, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                // This block increments x unconditionally, so each filter "0" item
                                // takes up exactly one blank row.
                                x = x + 1;

                            }


                        }
                    }



                    // Only the exact value "xlsx" produces a download. Any other non-pdf type
                    // skips the serialisation entirely.
                    if (type == "xlsx")
                    {
                        // A separate stream is used for the workbook. It is disposed when the
                        // using block ends, after the bytes have been copied out.
                        using (var memoryStream = new MemoryStream())
                        {
                            // SaveAs writes the whole workbook as an Office Open XML package into
                            // the stream.
                            wb.SaveAs(memoryStream);
                            // ToArray copies the stream's contents into a new byte array, so the
                            // content stays valid after the stream is disposed.
                            var content = memoryStream.ToArray();
                            // The timestamp is local time in year, month, day, hour, minute and
                            // second order, 14 digits long, so requests in the same second produce
                            // the same file name.
                            var timeStamp = DateTime.Now.ToString("yyyyMMddHHmmss");
                            // The result carries the spreadsheet content type and a download name
                            // of "sumstd" plus the timestamp.
                            return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "sumstd" + timeStamp + ".xlsx");
                        }
                    }
                    else
                    {
                        // Reached for any type other than "pdf" or "xlsx", after both the report
                        // and the workbook have been built. The caller receives a 200 with no
                        // body.
                        return Ok();
                    }

            }

        }
    }
}
