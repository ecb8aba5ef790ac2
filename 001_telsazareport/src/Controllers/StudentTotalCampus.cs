/*
 * Handles one POST request that turns a posted student count summary into a downloadable PDF or
 * Excel file. It first fills in derived per-level totals and grand totals on every header item and
 * on every detail row, then clears every field of items whose filter is "0". Both outputs read the
 * same modified object, so these totals are computed once and only read afterwards. For "pdf" the
 * summary is bound to a FastReport template and exported. Any other type builds a 30-column
 * ClosedXML sheet by hand, writing rows for each header item according to its filter code.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;
using FastReport;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using System.ComponentModel.DataAnnotations;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    /// <summary>
    /// The Swashbuckle tag attaches a Thai description to this controller in the generated API
    /// docs. The ApiExplorerSettings group name on the action places the endpoint in the "reports"
    /// document.
    /// </summary>
    [SwaggerTag("สำหรับรายงานจำนวนนักศึกษาทั้งหมด แยกเขตพื้นที่")]
    public class StudentTotalCampus : Controller
    {
        /// <summary>
        /// This is the injected settings object. In this class only its report_path is read, as the
        /// folder prefix for the FastReport template file loaded on every request.
        /// </summary>
        private readonly Setting _setting;

        /// <summary>
        /// The Setting instance comes from dependency injection. The controller keeps no other
        /// state, so each request works only on the body it was given.
        /// </summary>
        public StudentTotalCampus(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// Callers POST the summary as a JSON body to reports/student_total_campus/{type}. The
        /// switch compares type with an ordinal string match, so only the exact lowercase "pdf"
        /// produces a PDF. "PDF", "xlsx" or any other value falls to the default branch and returns
        /// a workbook. Before either output is built, the posted object is changed in place.
        /// </summary>
        [Route("reports/student_total_campus/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        [HttpPost]
        public IActionResult GetDetailStdReport([FromRoute] string type, [FromBody] student_totalcampus _std)
        {
            // RegisterData needs an enumerable source, so the single posted object is wrapped in a
            // one-element list. The template therefore sees one record, and the nested header_data
            // and data lists supply its rows. The list holds the same reference as _std, so the
            // totals and blanking done in the loop below are what the report reads.
            var student = new List<student_totalcampus>(){
                   _std
              };

            // This first pass visits each header item, which carries counts for six levels
            // (suffixes 1 to 6) and a seventh slot for grand totals. The pass writes totalN and
            // the seventh slot on the item and on each of its detail rows, then blanks items whose
            // filter is "0". It has to run before report.Prepare and before the Excel loop. Both
            // of those read the stored totals: the Excel header rows take data.totalN, male7,
            // female7 and room7 without recomputing them.
            foreach (student_total_campus_data item in _std.header_data)
            {
                // Each level total is male plus female at that level. For example, male1 = 10 and
                // female1 = 12 give total1 = 22. In the sheet, total1 lands in column E and total6
                // in column Y.
                item.total1 = item.male1 + item.female1;
                item.total2 = item.male2 + item.female2;
                item.total3 = item.male3 + item.female3;
                item.total4 = item.male4 + item.female4;
                item.total5 = item.male5 + item.female5;
                item.total6= item.male6 + item.female6;
                // total7 adds the twelve male and female counts directly instead of adding total1
                // through total6. The result is the same. For example, males 10, 8, 0, 0, 0, 0 and
                // females 12, 9, 0, 0, 0, 0 give total7 = 39.
                item.total7 = item.male1 + item.male2
                                       + item.male3 + item.male4
                                       + item.male5 + item.male6
                                       + item.female1 + item.female2
                                       + item.female3 + item.female4
                                       + item.female5 + item.female6;
                // room7 is the sum of the six per-level room counts. The Excel header rows write
                // it to column 30 (AD), the rooms cell of the grand-total block.
                item.room7 = item.room1 + item.room2
                                       + item.room3 + item.room4
                                       + item.room5 + item.room6;
                // male7 and female7 are the grand totals by sex. Continuing the example, male7 =
                // 18 and female7 = 21. The Excel loop later adds them into sumMaleFemale (39),
                // which matches total7 for the same item.
                item.male7 = item.male1 + item.male2
                                       + item.male3 + item.male4
                                       + item.male5 + item.male6;
                item.female7 = item.female1 + item.female2
                                       + item.female3 + item.female4
                                       + item.female5 + item.female6;

                // Each detail row of the item gets the same derivation, written back onto the
                // detail object. This lets the PDF template, and the Excel branches for filters
                // "1.1" and "4.1", read std.totalN and std.total7 as stored values.
                foreach (detail std in item.data)
                {
                    // Per-level detail totals follow the same rule as the header: male2 = 5 and
                    // female2 = 7 give total2 = 12.
                    std.total1 = std.male1 + std.female1;
                    std.total2 = std.male2 + std.female2;
                    std.total3 = std.male3 + std.female3;
                    std.total4 = std.male4 + std.female4;
                    std.total5 = std.male5 + std.female5;
                    std.total6 = std.male6 + std.female6;
                    // This sums all twelve counts, as at item level. Excel column 29 (AC) shows
                    // this value for numbered detail rows under filters "1.1" and "4.1".
                    std.total7 = std.male1 + std.male2
                                            + std.male3 + std.male4
                                            + std.male5 + std.male6
                                            + std.female1 + std.female2
                                            + std.female3 + std.female4
                                            + std.female5 + std.female6;
                    std.room7 = std.room1 + std.room2
                                            + std.room3 + std.room4
                                            + std.room5 + std.room6;
                    std.male7 = std.male1 + std.male2
                                            + std.male3 + std.male4
                                            + std.male5 + std.male6;
                    std.female7 = std.female1 + std.female2
                                            + std.female3 + std.female4
                                            + std.female5 + std.female6;


                    // When the parent item's filter is "0", every field of this detail row, name
                    // included, is set to null after its totals were computed. The nulls overwrite
                    // those totals, so a "0" item reaches the PDF with all of its detail values
                    // empty.
                    if (item.filter == "0"){
                        std.name = null;
                        std.male1 = null;
                        std.male2 =null;
                        std.male3 = null;
                        std.male4 = null;
                        std.male5 = null;
                        std.male6 = null;
                        std.male7 = null;
                        std.female1 = null;
                        std.female2 =null;
                        std.female3 = null;
                        std.female4 = null;
                        std.female5 = null;
                        std.female6 = null;
                        std.female7 = null;
                        std.total1 = null;
                        std.total2 = null;
                        std.total3 = null;
                        std.total4 = null;
                        std.total5 = null;
                        std.total6 =null;
                        std.total7 = null;
                        std.room1 = null;
                        std.room2 = null;
                        std.room3 = null;
                        std.room4 = null;
                        std.room5 = null;
                        std.room6 = null;
                        std.room7 = null;
                    }
                }

                // The parent item itself is blanked after its detail loop has finished,
                // header_name included. In the Excel loop the "0" branch then writes an empty
                // bordered row. Such items therefore appear as blank spacer lines in both outputs.
                if (item.filter == "0"){
                    item.header_name = null;
                    item.male1 = null;
                    item.male2 =null;
                    item.male3 = null;
                    item.male4 = null;
                    item.male5 = null;
                    item.male6 = null;
                    item.male7 = null;
                    item.female1 = null;
                    item.female2 =null;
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
                    item.total6 =null;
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

            // The report is loaded and prepared on every request because this code sits before the
            // switch. Only the "pdf" case exports it; the workbook branch ignores it.
            Report report = new Report();
            // The path is a plain string concatenation with no separator added, so report_path
            // must already end with a directory separator. For example, "reports/" becomes
            // "reports/student_total_campus.frx".
            report.Load(_setting.report_path + "student_total_campus.frx");
            // "student_totalcampus" is the data source name the .frx template must refer to.
            // Renaming it here, or in the template, breaks the binding between the posted data and
            // the report bands.
            report.RegisterData(student, "student_totalcampus");
            // Prepare runs the template over the registered data and builds the pages in memory.
            // Export below only serialises those prepared pages.
            report.Prepare();

            // The stream is used only by the pdf case. It is not disposed here because it is
            // handed to the File result, which ASP.NET Core disposes after writing the response.
            MemoryStream stream = new MemoryStream();
            // type picks the output format. The pdf case returns the prepared report; the default
            // case returns a workbook built cell by cell and does not use the report.
            switch (type)
            {
               
                case "pdf":
                    PDFExport pdf = new PDFExport();
                    report.Export(pdf, stream);
                    // Export leaves the stream position at the end of the written data. Rewinding
                    // to zero is needed, otherwise the stream result would start reading at the
                    // end and send an empty body.
                    stream.Seek(0, SeekOrigin.Begin);

                    // No download name is given, so the PDF is sent with only its content type.
                    // The Excel branch, by contrast, supplies a file name.
                    return File(stream, "application/pdf");

                

            
                // Every type other than "pdf" lands here. The sheet uses 30 columns: column A
                // holds the index or header name, B the detail name, C to Z hold six four-column
                // level blocks, and AA to AD hold the grand-total block.
                default:
                    // The workbook has one sheet. Its layout is written directly in code and is
                    // independent of the .frx template used for the PDF.
                    var wb = new XLWorkbook();
                    var Sheet = wb.Worksheets.Add("student_total_campus");

                    // The title is merged across A1:AD1, the same 30 columns as the data rows. It
                    // embeds the academic year and semester names from the body. Wrapping on A1,
                    // together with AdjustToContents on row 1 further down, lets a long title grow
                    // taller rather than be clipped.
                    Sheet.Range("A1:AD1").Merge().Value = "จำนวนนักศึกษาทั้งหมด "
                    + "ปีการศึกษา " + _std.academic_year_name_th +
                    " ภาคการศึกษาที่ " + _std.academic_semester_name_th +
                    " สถาบันตัวอย่าง";
                    Sheet.Cell("A1").Style.Font.Bold = true;
                    Sheet.Cell("A1").Style.Alignment.WrapText = true;
                    Sheet.Cell("A1").Style.Font.FontName = "TH Sarabun New";
                    Sheet.Cell("A1").Style.Font.FontSize = 16;
                    Sheet.Range("A1:AD1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    Sheet.Range("A1:AD1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                    // A2:B3 is merged across both header rows, giving a single label cell above
                    // the index column and the name column.
                    Sheet.Range("A2:B3").Merge().Value = "คณะ/วิทยาลัย - สาขาวิชา";
                    Sheet.Range("A2:B3").Style.Font.Bold = true;
                    Sheet.Range("A2:B3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("A2:B3").Style.Border.RightBorder = XLBorderStyleValues.Thin;

                    // Each level block spans four columns: a row-2 heading merged across the
                    // block, with the admit year in parentheses, and row-3 labels for male,
                    // female, total and room count. Level k starts at column 3 + 4 × (k − 1). So
                    // level 1 is C to F, level 3 is K to N, and level 5 is S to V. The data rows
                    // below follow the same offsets.
                    Sheet.Range("C2:F2").Merge().Value = "ชั้นปีที่ 1" + " (" + _std.admit_year1 + ")";
                    Sheet.Range("C2:F2").Style.Font.Bold = true;
                    Sheet.Range("C2:F2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("C2:F2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    Sheet.Cell("C3").Value = "ชาย";
                    Sheet.Cell("D3").Value = "หญิง";
                    Sheet.Cell("E3").Value = "รวม";
                    Sheet.Cell("F3").Value = "จำนวนห้อง";

                    Sheet.Range("G2:J2").Merge().Value = "ชั้นปีที่ 2" + " (" + _std.admit_year2 + ")";
                    Sheet.Range("G2:J2").Style.Font.Bold = true;
                    Sheet.Range("G2:J2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("G2:J2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    Sheet.Cell("G3").Value = "ชาย";
                    Sheet.Cell("H3").Value = "หญิง";
                    Sheet.Cell("I3").Value = "รวม";
                    Sheet.Cell("J3").Value = "จำนวนห้อง";

                    Sheet.Range("K2:N2").Merge().Value = "ชั้นปีที่ 3" + " (" + _std.admit_year3 + ")";
                    Sheet.Range("K2:N2").Style.Font.Bold = true;
                    Sheet.Range("K2:N2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("K2:N2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    Sheet.Cell("K3").Value = "ชาย";
                    Sheet.Cell("L3").Value = "หญิง";
                    Sheet.Cell("M3").Value = "รวม";
                    Sheet.Cell("N3").Value = "จำนวนห้อง";

                    Sheet.Range("O2:R2").Merge().Value = "ชั้นปีที่ 4" + " (" + _std.admit_year4 + ")";
                    Sheet.Range("O2:R2").Style.Font.Bold = true;
                    Sheet.Range("O2:R2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("O2:R2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    Sheet.Cell("O3").Value = "ชาย";
                    Sheet.Cell("P3").Value = "หญิง";
                    Sheet.Cell("Q3").Value = "รวม";
                    Sheet.Cell("R3").Value = "จำนวนห้อง";

                    Sheet.Range("S2:V2").Merge().Value = "ชั้นปีที่ 5" + " (" + _std.admit_year5 + ")";
                    Sheet.Range("S2:V2").Style.Font.Bold = true;
                    Sheet.Range("S2:V2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("S2:V2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    Sheet.Cell("S3").Value = "ชาย";
                    Sheet.Cell("T3").Value = "หญิง";
                    Sheet.Cell("U3").Value = "รวม";
                    Sheet.Cell("V3").Value = "จำนวนห้อง";

                    // The sixth block, W to Z, uses a fixed heading with no admit year. Its four
                    // sub-labels match the other blocks, and data rows fill it from the level-6
                    // fields.
                    Sheet.Range("W2:Z2").Merge().Value = "นักศึกษาตกรุ่น/>ชั้นปีที่ 5";
                    Sheet.Range("W2:Z2").Style.Font.Bold = true;
                    Sheet.Range("W2:Z2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("W2:Z2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    Sheet.Cell("W3").Value = "ชาย";
                    Sheet.Cell("X3").Value = "หญิง";
                    Sheet.Cell("Y3").Value = "รวม";
                    Sheet.Cell("Z3").Value = "จำนวนห้อง";

                    // AA to AD is the grand-total block. Data rows fill it with male and female
                    // sums across all six levels, the combined total and room7.
                    Sheet.Range("AA2:AD2").Merge().Value = "รวม";
                    Sheet.Range("AA2:AD2").Style.Font.Bold = true;
                    Sheet.Range("AA2:AD2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("AA2:AD2").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    Sheet.Cell("AA3").Value = "ชาย";
                    Sheet.Cell("AB3").Value = "หญิง";
                    Sheet.Cell("AC3").Value = "รวม";
                    Sheet.Cell("AD3").Value = "จำนวนห้อง";

                    
                    // Alignment is set on A2:AD3 after all labels are written. Range styles in
                    // ClosedXML apply to every cell in the range, including the merged headings.
                    Sheet.Range("A2:AD3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    Sheet.Range("A2:AD3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                    // An outside border is drawn around the row-3 label strip. Then a right border
                    // is added to each four-column group, so the blocks are visibly separated in
                    // the label row.
                    Sheet.Range("C3:AD3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("C3:F3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("G3:J3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("K3:N3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("O3:R3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("S3:V3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("W3:Z3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("AA3:AD3").Style.Border.RightBorder = XLBorderStyleValues.Thin;
                    Sheet.Range("AD3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                    // Row 1 height is recalculated for the wrapped title. Column 1 is kept narrow
                    // for running numbers, column 2 is wide for names, and the count columns get
                    // width 10.
                    Sheet.Row(1).AdjustToContents();
                    Sheet.Column(1).Width = 5;
                    Sheet.Column(2).Width = 30;
                    Sheet.Column(3).Width = 10;
                    Sheet.Column(4).Width = 10;
                    Sheet.Column(5).Width = 10;
                    Sheet.Column(6).Width = 10;
                    Sheet.Column(7).Width = 10;
                    Sheet.Column(8).Width = 10;
                    Sheet.Column(9).Width = 10;
                    Sheet.Column(10).Width = 10;
                    Sheet.Column(11).Width = 10;
                    Sheet.Column(12).Width = 10;
                    Sheet.Column(13).Width = 10;
                    Sheet.Column(15).Width = 10;
                    Sheet.Column(16).Width = 10;
                    Sheet.Column(17).Width = 10;
                    Sheet.Column(18).Width = 10;
                    Sheet.Column(19).Width = 10;
                    Sheet.Column(20).Width = 10;
                    Sheet.Column(21).Width = 10;
                    Sheet.Column(22).Width = 10;
                    Sheet.Column(23).Width = 10;
                    Sheet.Column(24).Width = 10;
                    Sheet.Column(25).Width = 10;
                    Sheet.Column(26).Width = 10;
                    Sheet.Column(27).Width = 10;

                    // Font, size and a Bisque fill are applied to both header rows. The title
                    // keeps the separate bold 16-point styling set on A1 above.
                    Sheet.Range("A2:AD3").Style.Font.FontName = "TH Sarabun New";
                    Sheet.Range("A2:AD3").Style.Font.FontSize = 16;
                    Sheet.Range("A2:AD3").Style.Fill.BackgroundColor = XLColor.Bisque;

                    // Data rows start at row 4, directly under the two-row heading. row advances
                    // only when a branch writes a row. row_num numbers the detail rows of filters
                    // "1.1", "4.1" and "3.1" and is never reset between groups. For example, two
                    // "1.1" rows followed later by three "3.1" rows are numbered 1 to 5.
                    int row = 4;
                    int row_num = 1;
                    int row_num2 = 1;
                    // This if has no braces, so it governs only the foreach that follows. Saving
                    // the workbook and returning the file below happen whether or not the loop
                    // runs.
                    if (_std != null)
                        foreach (student_total_campus_data data in _std.header_data)
                        {
                            // toTotal1 through toTotal6 hold the level totals stored on the header
                            // item by the first pass. The header-row branches write them to the
                            // total column of each block (E, I, M, Q, U, Y).
                            var toTotal1 = data.total1;
                            var toTotal2 = data.total2;
                            var toTotal3 = data.total3;
                            var toTotal4 = data.total4;
                            var toTotal5 = data.total5;
                            var toTotal6 = data.total6;

                            // This adds the male7 and female7 grand totals from the first pass. In
                            // the running example, 18 + 21 = 39, which the header branches write
                            // to column 29 (AC).
                            var sumMaleFemale = data.male7 + data.female7;

                            //ยอดรวม

                            if (data.filter == "1")
                            {
                                // Filter "1" writes one summary row: header_name in column 1, an
                                // empty column 2, then the item's counts by block. The filters are
                                // tested with separate ifs, but all compare the same string, so
                                // each item matches at most one branch. An item with a filter not
                                // listed writes nothing, and row does not advance.
                                Sheet.Cell(row, 1).Value = data.header_name;
                                Sheet.Cell(row, 2).Value = null;
                                Sheet.Cell(row, 3).Value = data.male1;
                                Sheet.Cell(row, 4).Value = data.female1;
                                Sheet.Cell(row, 5).Value = toTotal1;
                                Sheet.Cell(row, 6).Value = data.room1;
                                Sheet.Cell(row, 7).Value = data.male2;
                                Sheet.Cell(row, 8).Value = data.female2;
                                Sheet.Cell(row, 9).Value = toTotal2;
                                Sheet.Cell(row, 10).Value = data.room2;
                                Sheet.Cell(row, 11).Value = data.male3;
                                Sheet.Cell(row, 12).Value = data.female3;
                                Sheet.Cell(row, 13).Value = toTotal3;
                                Sheet.Cell(row, 14).Value = data.room3;
                                Sheet.Cell(row, 15).Value = data.male4;
                                Sheet.Cell(row, 16).Value = data.female4;
                                Sheet.Cell(row, 17).Value = toTotal4;
                                Sheet.Cell(row, 18).Value = data.room4;
                                Sheet.Cell(row, 19).Value = data.male5;
                                Sheet.Cell(row, 20).Value = data.female5;
                                Sheet.Cell(row, 21).Value = toTotal5;
                                Sheet.Cell(row, 22).Value = data.room5;
                                Sheet.Cell(row, 23).Value = data.male6;
                                Sheet.Cell(row, 24).Value = data.female6;
                                Sheet.Cell(row, 25).Value = toTotal6;
                                Sheet.Cell(row, 26).Value = data.room6;
                                // Columns 27 and 28 recompute the male and female totals across
                                // the six levels instead of reading male7 and female7. They give
                                // the same numbers stored by the first pass, for example 18 and
                                // 21.
                                Sheet.Cell(row, 27).Value = data.male1+data.male2
                                                        +data.male3+data.male4
                                                        +data.male5+data.male6;
                                Sheet.Cell(row, 28).Value = data.female1+data.female2
                                                        +data.female3+data.female4
                                                        +data.female5+data.female6;
                                Sheet.Cell(row, 29).Value = sumMaleFemale;
                                Sheet.Cell(row, 30).Value = data.room7;

                                // Font settings cover the whole written row, columns 1 to 30 (A to
                                // AD), while other styles below target parts of it.
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontName = "TH Sarabun New";
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontSize = 14;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.Bold = true;

                                // Merging A and B lets header_name span the index and name
                                // columns. The fill for C through AD is set on a separate range
                                // because Merge returns only the merged pair.
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 2)).Merge().Style.Fill.BackgroundColor = XLColor.ColumbiaBlue;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Fill.BackgroundColor = XLColor.ColumbiaBlue;
                                Sheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                Sheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                // Count cells are right-aligned. The merged name cell is
                                // left-aligned, which keeps the header text readable against the
                                // numbers.
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                // The "#,#" format adds thousands separators and shows whole
                                // numbers. For example, 1234 displays as 1,234. A zero count
                                // displays as an empty cell because "#" placeholders print no
                                // insignificant digits.
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.NumberFormat.SetFormat("#,#");
                                row++;

                            }
                            // Filter "1.1" writes one row per detail entry and no row for the item
                            // itself. Column 1 gets the running number row_num, column 2 the
                            // detail name. The totals come from the values the first pass stored
                            // on each detail row.
                            if (data.filter == "1.1")
                            {
                                foreach (detail std in data.data)
                                {
                                    Sheet.Cell(row, 1).Value = row_num;
                                    Sheet.Cell(row, 2).Value = std.name;
                                    Sheet.Cell(row, 3).Value = std.male1;
                                    Sheet.Cell(row, 4).Value = std.female1;
                                    Sheet.Cell(row, 5).Value = std.total1;
                                    Sheet.Cell(row, 6).Value = std.room1;
                                    Sheet.Cell(row, 7).Value = std.male2;
                                    Sheet.Cell(row, 8).Value = std.female2;
                                    Sheet.Cell(row, 9).Value = std.total2;
                                    Sheet.Cell(row, 10).Value = std.room2;
                                    Sheet.Cell(row, 11).Value = std.male3;
                                    Sheet.Cell(row, 12).Value = std.female3;
                                    Sheet.Cell(row, 13).Value = std.total3;
                                    Sheet.Cell(row, 14).Value = std.room3;
                                    Sheet.Cell(row, 15).Value = std.male4;
                                    Sheet.Cell(row, 16).Value = std.female4;
                                    Sheet.Cell(row, 17).Value = std.total4;
                                    Sheet.Cell(row, 18).Value = std.room4;
                                    Sheet.Cell(row, 19).Value = std.male5;
                                    Sheet.Cell(row, 20).Value = std.female5;
                                    Sheet.Cell(row, 21).Value = std.total5;
                                    Sheet.Cell(row, 22).Value = std.room5;
                                    Sheet.Cell(row, 23).Value = std.male6;
                                    Sheet.Cell(row, 24).Value = std.female6;
                                    Sheet.Cell(row, 25).Value = std.total6;
                                    Sheet.Cell(row, 26).Value = std.room6;
                                    Sheet.Cell(row, 27).Value = std.male1+std.male2
                                                            +std.male3+std.male4
                                                            +std.male5+std.male6;
                                    Sheet.Cell(row, 28).Value = std.female1+std.female2
                                                            +std.female3+std.female4
                                                            +std.female5+std.female6;
                                    // Column 29 reads the stored total7. It equals the sum of the
                                    // block totals in columns 5, 9, 13, 17, 21 and 25. For the
                                    // example counts that is 39.
                                    Sheet.Cell(row, 29).Value = std.total7;
                                    Sheet.Cell(row, 30).Value = std.room7;

                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontName = "TH Sarabun New";
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontSize = 14;

                                    // In a numbered detail row the index is centred, the name is
                                    // left-aligned and the counts are right-aligned. These rows
                                    // get no fill and no bold, unlike header rows.
                                    Sheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    Sheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    Sheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    Sheet.Cell(row, 2).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.NumberFormat.SetFormat("#,#");

                                    row_num++;
                                    row++;
                                }
                            }

                            // Filter "2" uses the same summary-row layout as filter "1", bold with
                            // a CadmiumYellow fill. It reads the same stored header totals and
                            // sumMaleFemale.
                            if (data.filter == "2")
                            {
                                Sheet.Cell(row, 1).Value = data.header_name;
                                Sheet.Cell(row, 2).Value = null;
                                Sheet.Cell(row, 3).Value = data.male1;
                                Sheet.Cell(row, 4).Value = data.female1;
                                Sheet.Cell(row, 5).Value = toTotal1;
                                Sheet.Cell(row, 6).Value = data.room1;
                                Sheet.Cell(row, 7).Value = data.male2;
                                Sheet.Cell(row, 8).Value = data.female2;
                                Sheet.Cell(row, 9).Value = toTotal2;
                                Sheet.Cell(row, 10).Value = data.room2;
                                Sheet.Cell(row, 11).Value = data.male3;
                                Sheet.Cell(row, 12).Value = data.female3;
                                Sheet.Cell(row, 13).Value = toTotal3;
                                Sheet.Cell(row, 14).Value = data.room3;
                                Sheet.Cell(row, 15).Value = data.male4;
                                Sheet.Cell(row, 16).Value = data.female4;
                                Sheet.Cell(row, 17).Value = toTotal4;
                                Sheet.Cell(row, 18).Value = data.room4;
                                Sheet.Cell(row, 19).Value = data.male5;
                                Sheet.Cell(row, 20).Value = data.female5;
                                Sheet.Cell(row, 21).Value = toTotal5;
                                Sheet.Cell(row, 22).Value = data.room5;
                                Sheet.Cell(row, 23).Value = data.male6;
                                Sheet.Cell(row, 24).Value = data.female6;
                                Sheet.Cell(row, 25).Value = toTotal6;
                                Sheet.Cell(row, 26).Value = data.room6;
                                Sheet.Cell(row, 27).Value = data.male1+data.male2
                                                        +data.male3+data.male4
                                                        +data.male5+data.male6;
                                Sheet.Cell(row, 28).Value = data.female1+data.female2
                                                        +data.female3+data.female4
                                                        +data.female5+data.female6;
                                Sheet.Cell(row, 29).Value = sumMaleFemale;
                                Sheet.Cell(row, 30).Value = data.room7;

                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontName = "TH Sarabun New";
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontSize = 14;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.Bold = true;

                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 2)).Merge().Style.Fill.BackgroundColor = XLColor.CadmiumYellow;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Fill.BackgroundColor = XLColor.CadmiumYellow;
                                Sheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                Sheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.NumberFormat.SetFormat("#,#");
                                row++;
                            }

                            // Filter "3" is the same summary layout again, bold with a MintGreen
                            // fill.
                            if (data.filter == "3")
                            {
                                Sheet.Cell(row, 1).Value = data.header_name;
                                Sheet.Cell(row, 2).Value = null;
                                Sheet.Cell(row, 3).Value = data.male1;
                                Sheet.Cell(row, 4).Value = data.female1;
                                Sheet.Cell(row, 5).Value = toTotal1;
                                Sheet.Cell(row, 6).Value = data.room1;
                                Sheet.Cell(row, 7).Value = data.male2;
                                Sheet.Cell(row, 8).Value = data.female2;
                                Sheet.Cell(row, 9).Value = toTotal2;
                                Sheet.Cell(row, 10).Value = data.room2;
                                Sheet.Cell(row, 11).Value = data.male3;
                                Sheet.Cell(row, 12).Value = data.female3;
                                Sheet.Cell(row, 13).Value = toTotal3;
                                Sheet.Cell(row, 14).Value = data.room3;
                                Sheet.Cell(row, 15).Value = data.male4;
                                Sheet.Cell(row, 16).Value = data.female4;
                                Sheet.Cell(row, 17).Value = toTotal4;
                                Sheet.Cell(row, 18).Value = data.room4;
                                Sheet.Cell(row, 19).Value = data.male5;
                                Sheet.Cell(row, 20).Value = data.female5;
                                Sheet.Cell(row, 21).Value = toTotal5;
                                Sheet.Cell(row, 22).Value = data.room5;
                                Sheet.Cell(row, 23).Value = data.male6;
                                Sheet.Cell(row, 24).Value = data.female6;
                                Sheet.Cell(row, 25).Value = toTotal6;
                                Sheet.Cell(row, 26).Value = data.room6;
                                Sheet.Cell(row, 27).Value = data.male1+data.male2
                                                        +data.male3+data.male4
                                                        +data.male5+data.male6;
                                Sheet.Cell(row, 28).Value = data.female1+data.female2
                                                        +data.female3+data.female4
                                                        +data.female5+data.female6;
                                Sheet.Cell(row, 29).Value = sumMaleFemale;
                                Sheet.Cell(row, 30).Value = data.room7;

                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontName = "TH Sarabun New";
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontSize = 14;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.Bold = true;

                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 2)).Merge().Style.Fill.BackgroundColor = XLColor.MintGreen;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Fill.BackgroundColor = XLColor.MintGreen;
                                Sheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                Sheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.NumberFormat.SetFormat("#,#");
                                row++;
                            }

                            // Filter "4" uses the summary layout with a BabyBlue fill. Bold is
                            // never set in this branch, so its text stays regular weight, unlike
                            // filters "1" to "3".
                            if (data.filter == "4")
                            {
                                Sheet.Cell(row, 1).Value = data.header_name;
                                Sheet.Cell(row, 2).Value = null;
                                Sheet.Cell(row, 3).Value = data.male1;
                                Sheet.Cell(row, 4).Value = data.female1;
                                Sheet.Cell(row, 5).Value = toTotal1;
                                Sheet.Cell(row, 6).Value = data.room1;
                                Sheet.Cell(row, 7).Value = data.male2;
                                Sheet.Cell(row, 8).Value = data.female2;
                                Sheet.Cell(row, 9).Value = toTotal2;
                                Sheet.Cell(row, 10).Value = data.room2;
                                Sheet.Cell(row, 11).Value = data.male3;
                                Sheet.Cell(row, 12).Value = data.female3;
                                Sheet.Cell(row, 13).Value = toTotal3;
                                Sheet.Cell(row, 14).Value = data.room3;
                                Sheet.Cell(row, 15).Value = data.male4;
                                Sheet.Cell(row, 16).Value = data.female4;
                                Sheet.Cell(row, 17).Value = toTotal4;
                                Sheet.Cell(row, 18).Value = data.room4;
                                Sheet.Cell(row, 19).Value = data.male5;
                                Sheet.Cell(row, 20).Value = data.female5;
                                Sheet.Cell(row, 21).Value = toTotal5;
                                Sheet.Cell(row, 22).Value = data.room5;
                                Sheet.Cell(row, 23).Value = data.male6;
                                Sheet.Cell(row, 24).Value = data.female6;
                                Sheet.Cell(row, 25).Value = toTotal6;
                                Sheet.Cell(row, 26).Value = data.room6;
                                Sheet.Cell(row, 27).Value = data.male1+data.male2
                                                        +data.male3+data.male4
                                                        +data.male5+data.male6;
                                Sheet.Cell(row, 28).Value = data.female1+data.female2
                                                        +data.female3+data.female4
                                                        +data.female5+data.female6;
                                Sheet.Cell(row, 29).Value = sumMaleFemale;
                                Sheet.Cell(row, 30).Value = data.room7;

                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontName = "TH Sarabun New";
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontSize = 14;

                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 2)).Merge().Style.Fill.BackgroundColor = XLColor.BabyBlue;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Fill.BackgroundColor = XLColor.BabyBlue;
                                Sheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                Sheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.NumberFormat.SetFormat("#,#");
                                row++;
                            }

                            // Filter "4.1" repeats the numbered detail layout of "1.1". It
                            // continues the shared row_num sequence rather than starting again at
                            // 1.
                            if (data.filter == "4.1")
                            {
                                foreach (detail std in data.data)
                                {
                                    Sheet.Cell(row, 1).Value = row_num;
                                    Sheet.Cell(row, 2).Value = std.name;
                                    Sheet.Cell(row, 3).Value = std.male1;
                                    Sheet.Cell(row, 4).Value = std.female1;
                                    Sheet.Cell(row, 5).Value = std.total1;
                                    Sheet.Cell(row, 6).Value = std.room1;
                                    Sheet.Cell(row, 7).Value = std.male2;
                                    Sheet.Cell(row, 8).Value = std.female2;
                                    Sheet.Cell(row, 9).Value = std.total2;
                                    Sheet.Cell(row, 10).Value = std.room2;
                                    Sheet.Cell(row, 11).Value = std.male3;
                                    Sheet.Cell(row, 12).Value = std.female3;
                                    Sheet.Cell(row, 13).Value = std.total3;
                                    Sheet.Cell(row, 14).Value = std.room3;
                                    Sheet.Cell(row, 15).Value = std.male4;
                                    Sheet.Cell(row, 16).Value = std.female4;
                                    Sheet.Cell(row, 17).Value = std.total4;
                                    Sheet.Cell(row, 18).Value = std.room4;
                                    Sheet.Cell(row, 19).Value = std.male5;
                                    Sheet.Cell(row, 20).Value = std.female5;
                                    Sheet.Cell(row, 21).Value = std.total5;
                                    Sheet.Cell(row, 22).Value = std.room5;
                                    Sheet.Cell(row, 23).Value = std.male6;
                                    Sheet.Cell(row, 24).Value = std.female6;
                                    Sheet.Cell(row, 25).Value = std.total6;
                                    Sheet.Cell(row, 26).Value = std.room6;
                                    Sheet.Cell(row, 27).Value = std.male1+std.male2
                                                            +std.male3+std.male4
                                                            +std.male5+std.male6;
                                    Sheet.Cell(row, 28).Value = std.female1+std.female2
                                                            +std.female3+std.female4
                                                            +std.female5+std.female6;
                                    Sheet.Cell(row, 29).Value = std.total7;
                                    Sheet.Cell(row, 30).Value = std.room7;

                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontName = "TH Sarabun New";
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontSize = 14;

                                    Sheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    Sheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    Sheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    Sheet.Cell(row, 2).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.NumberFormat.SetFormat("#,#");

                                    row_num++;
                                    row++;
                                }
                            }

                            // Filter "4.2" writes unnumbered detail rows. The name goes in column
                            // 1, and column 2 is cleared and merged with it, so the name spans A
                            // to B. Totals are computed locally in this branch rather than read
                            // from std.totalN, though the first pass already stored equal values.
                            if (data.filter == "4.2")
                            {
                                foreach (detail std in data.data)
                                {
                                    // These local sums are male plus female for each level. For
                                    // example, male2 = 5 and female2 = 7 put 12 in column I.
                                    // toTotalRoom adds the six room counts for column AD.
                                    var toTotalMale1 = std.male1 + std.female1;
                                    var toTotalMale2 = std.male2 + std.female2;
                                    var toTotalMale3 = std.male3 + std.female3;
                                    var toTotalMale4 = std.male4 + std.female4;
                                    var toTotalMale5 = std.male5 + std.female5;
                                    var toTotalMale6 = std.male6 + std.female6;
                                    var toTotalRoom = std.room1 + std.room2 + std.room3 + std.room4 + std.room5 + std.room6;

                                    Sheet.Cell(row, 1).Value = std.name;
                                    Sheet.Cell(row, 2).Value = null;
                                    Sheet.Cell(row, 3).Value = std.male1;
                                    Sheet.Cell(row, 4).Value = std.female1;
                                    Sheet.Cell(row, 5).Value = toTotalMale1;
                                    Sheet.Cell(row, 6).Value = std.room1;
                                    Sheet.Cell(row, 7).Value = std.male2;
                                    Sheet.Cell(row, 8).Value = std.female2;
                                    Sheet.Cell(row, 9).Value = toTotalMale2;
                                    Sheet.Cell(row, 10).Value = std.room2;
                                    Sheet.Cell(row, 11).Value = std.male3;
                                    Sheet.Cell(row, 12).Value = std.female3;
                                    Sheet.Cell(row, 13).Value = toTotalMale3;
                                    Sheet.Cell(row, 14).Value = std.room3;
                                    Sheet.Cell(row, 15).Value = std.male4;
                                    Sheet.Cell(row, 16).Value = std.female4;
                                    Sheet.Cell(row, 17).Value = toTotalMale4;
                                    Sheet.Cell(row, 18).Value = std.room4;
                                    Sheet.Cell(row, 19).Value = std.male5;
                                    Sheet.Cell(row, 20).Value = std.female5;
                                    Sheet.Cell(row, 21).Value = toTotalMale5;
                                    Sheet.Cell(row, 22).Value = std.room5;
                                    Sheet.Cell(row, 23).Value = std.male6;
                                    Sheet.Cell(row, 24).Value = std.female6;
                                    Sheet.Cell(row, 25).Value = toTotalMale6;
                                    Sheet.Cell(row, 26).Value = std.room6;
                                    Sheet.Cell(row, 27).Value = std.male1+std.male2
                                                            +std.male3+std.male4
                                                            +std.male5+std.male6;
                                    Sheet.Cell(row, 28).Value = std.female1+std.female2
                                                            +std.female3+std.female4
                                                            +std.female5+std.female6;
                                    // Column 29 is the sum of the six local level totals, so it
                                    // matches std.total7 from the first pass. Column 30 takes the
                                    // local room sum.
                                    Sheet.Cell(row, 29).Value = toTotalMale1 + toTotalMale2 + toTotalMale3
                                                            + toTotalMale4 + toTotalMale5 + toTotalMale6;
                                    Sheet.Cell(row, 30).Value = toTotalRoom;

                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontName = "TH Sarabun New";
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontSize = 14;

                                    // Alignment is applied through the merged A to B pair, so the
                                    // name sits left-aligned and vertically centred across both
                                    // columns. These rows get no fill, which sets them apart from
                                    // header rows.
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 2)).Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 2)).Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.NumberFormat.SetFormat("#,#");
                                    row++;
                                }
                            }

                            // Filter "5" uses the summary layout with a Gainsboro fill. Like
                            // filter "4", it leaves the text regular weight.
                            if (data.filter == "5")
                            {
                                Sheet.Cell(row, 1).Value = data.header_name;
                                Sheet.Cell(row, 2).Value = null;
                                Sheet.Cell(row, 3).Value = data.male1;
                                Sheet.Cell(row, 4).Value = data.female1;
                                Sheet.Cell(row, 5).Value = toTotal1;
                                Sheet.Cell(row, 6).Value = data.room1;
                                Sheet.Cell(row, 7).Value = data.male2;
                                Sheet.Cell(row, 8).Value = data.female2;
                                Sheet.Cell(row, 9).Value = toTotal2;
                                Sheet.Cell(row, 10).Value = data.room2;
                                Sheet.Cell(row, 11).Value = data.male3;
                                Sheet.Cell(row, 12).Value = data.female3;
                                Sheet.Cell(row, 13).Value = toTotal3;
                                Sheet.Cell(row, 14).Value = data.room3;
                                Sheet.Cell(row, 15).Value = data.male4;
                                Sheet.Cell(row, 16).Value = data.female4;
                                Sheet.Cell(row, 17).Value = toTotal4;
                                Sheet.Cell(row, 18).Value = data.room4;
                                Sheet.Cell(row, 19).Value = data.male5;
                                Sheet.Cell(row, 20).Value = data.female5;
                                Sheet.Cell(row, 21).Value = toTotal5;
                                Sheet.Cell(row, 22).Value = data.room5;
                                Sheet.Cell(row, 23).Value = data.male6;
                                Sheet.Cell(row, 24).Value = data.female6;
                                Sheet.Cell(row, 25).Value = toTotal6;
                                Sheet.Cell(row, 26).Value = data.room6;
                                Sheet.Cell(row, 27).Value = data.male1+data.male2
                                                        +data.male3+data.male4
                                                        +data.male5+data.male6;
                                Sheet.Cell(row, 28).Value = data.female1+data.female2
                                                        +data.female3+data.female4
                                                        +data.female5+data.female6;
                                Sheet.Cell(row, 29).Value = sumMaleFemale;
                                Sheet.Cell(row, 30).Value = data.room7;

                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontName = "TH Sarabun New";
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontSize = 14;

                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 2)).Merge().Style.Fill.BackgroundColor = XLColor.Gainsboro;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Fill.BackgroundColor = XLColor.Gainsboro;
                                Sheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                Sheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.NumberFormat.SetFormat("#,#");
                                row++;
                            }

                            // Filter "5.1" repeats the unnumbered detail layout of "4.2": the name
                            // merged across A to B, with totals summed locally from each detail
                            // row's counts.
                            if (data.filter == "5.1")
                            {
                                foreach (detail std in data.data)
                                {
                                    var toTotalMale1 = std.male1 + std.female1;
                                    var toTotalMale2 = std.male2 + std.female2;
                                    var toTotalMale3 = std.male3 + std.female3;
                                    var toTotalMale4 = std.male4 + std.female4;
                                    var toTotalMale5 = std.male5 + std.female5;
                                    var toTotalMale6 = std.male6 + std.female6;
                                    var toTotalRoom = std.room1 + std.room2 + std.room3 + std.room4 + std.room5 + std.room6;

                                    Sheet.Cell(row, 1).Value = std.name;
                                    Sheet.Cell(row, 2).Value = null;
                                    Sheet.Cell(row, 3).Value = std.male1;
                                    Sheet.Cell(row, 4).Value = std.female1;
                                    Sheet.Cell(row, 5).Value = toTotalMale1;
                                    Sheet.Cell(row, 6).Value = std.room1;
                                    Sheet.Cell(row, 7).Value = std.male2;
                                    Sheet.Cell(row, 8).Value = std.female2;
                                    Sheet.Cell(row, 9).Value = toTotalMale2;
                                    Sheet.Cell(row, 10).Value = std.room2;
                                    Sheet.Cell(row, 11).Value = std.male3;
                                    Sheet.Cell(row, 12).Value = std.female3;
                                    Sheet.Cell(row, 13).Value = toTotalMale3;
                                    Sheet.Cell(row, 14).Value = std.room3;
                                    Sheet.Cell(row, 15).Value = std.male4;
                                    Sheet.Cell(row, 16).Value = std.female4;
                                    Sheet.Cell(row, 17).Value = toTotalMale4;
                                    Sheet.Cell(row, 18).Value = std.room4;
                                    Sheet.Cell(row, 19).Value = std.male5;
                                    Sheet.Cell(row, 20).Value = std.female5;
                                    Sheet.Cell(row, 21).Value = toTotalMale5;
                                    Sheet.Cell(row, 22).Value = std.room5;
                                    Sheet.Cell(row, 23).Value = std.male6;
                                    Sheet.Cell(row, 24).Value = std.female6;
                                    Sheet.Cell(row, 25).Value = toTotalMale6;
                                    Sheet.Cell(row, 26).Value = std.room6;
                                    Sheet.Cell(row, 27).Value = std.male1+std.male2
                                                            +std.male3+std.male4
                                                            +std.male5+std.male6;
                                    Sheet.Cell(row, 28).Value = std.female1+std.female2
                                                            +std.female3+std.female4
                                                            +std.female5+std.female6;
                                    Sheet.Cell(row, 29).Value = toTotalMale1 + toTotalMale2 + toTotalMale3
                                                            + toTotalMale4 + toTotalMale5 + toTotalMale6;
                                    Sheet.Cell(row, 30).Value = toTotalRoom;

                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontName = "TH Sarabun New";
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontSize = 14;

                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 2)).Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 2)).Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.NumberFormat.SetFormat("#,#");
                                    row++;
                                }
                            }

                            // Filter "6" is a summary row with a white fill. Only columns A and B
                            // are made bold (set further down), so the header name stands out
                            // while the counts keep regular weight.
                            if (data.filter == "6")
                            {
                                Sheet.Cell(row, 1).Value = data.header_name;
                                Sheet.Cell(row, 2).Value = null;
                                Sheet.Cell(row, 3).Value = data.male1;
                                Sheet.Cell(row, 4).Value = data.female1;
                                Sheet.Cell(row, 5).Value = toTotal1;
                                Sheet.Cell(row, 6).Value = data.room1;
                                Sheet.Cell(row, 7).Value = data.male2;
                                Sheet.Cell(row, 8).Value = data.female2;
                                Sheet.Cell(row, 9).Value = toTotal2;
                                Sheet.Cell(row, 10).Value = data.room2;
                                Sheet.Cell(row, 11).Value = data.male3;
                                Sheet.Cell(row, 12).Value = data.female3;
                                Sheet.Cell(row, 13).Value = toTotal3;
                                Sheet.Cell(row, 14).Value = data.room3;
                                Sheet.Cell(row, 15).Value = data.male4;
                                Sheet.Cell(row, 16).Value = data.female4;
                                Sheet.Cell(row, 17).Value = toTotal4;
                                Sheet.Cell(row, 18).Value = data.room4;
                                Sheet.Cell(row, 19).Value = data.male5;
                                Sheet.Cell(row, 20).Value = data.female5;
                                Sheet.Cell(row, 21).Value = toTotal5;
                                Sheet.Cell(row, 22).Value = data.room5;
                                Sheet.Cell(row, 23).Value = data.male6;
                                Sheet.Cell(row, 24).Value = data.female6;
                                Sheet.Cell(row, 25).Value = toTotal6;
                                Sheet.Cell(row, 26).Value = data.room6;
                                Sheet.Cell(row, 27).Value =data.male1+data.male2
                                                        +data.male3+data.male4
                                                        +data.male5+data.male6;
                                Sheet.Cell(row, 28).Value = data.female1+data.female2
                                                        +data.female3+data.female4
                                                        +data.female5+data.female6;
                                Sheet.Cell(row, 29).Value = sumMaleFemale;
                                Sheet.Cell(row, 30).Value = data.room7;

                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontName = "TH Sarabun New";
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontSize = 14;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 2)).Merge().Style.Fill.BackgroundColor = XLColor.White;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Fill.BackgroundColor = XLColor.White;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 2)).Style.Font.Bold = true;

                                Sheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                Sheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.NumberFormat.SetFormat("#,#");
                                row++;
                            }

                            // Filter "3.1" writes numbered rows like "1.1" and "4.1" and shares
                            // their row_num sequence. Unlike those two, it computes the per-level
                            // totals, the combined total and the room total locally, as "4.2" and
                            // "5.1" do.
                            if (data.filter == "3.1")
                            {
                                foreach (detail std in data.data)
                                {
                                    var toTotalMale1 = std.male1 + std.female1;
                                    var toTotalMale2 = std.male2 + std.female2;
                                    var toTotalMale3 = std.male3 + std.female3;
                                    var toTotalMale4 = std.male4 + std.female4;
                                    var toTotalMale5 = std.male5 + std.female5;
                                    var toTotalMale6 = std.male6 + std.female6;
                                    var toTotalRoom = std.room1 + std.room2 + std.room3 + std.room4 + std.room5 + std.room6;

                                    // The running number goes in column 1 and the name in column
                                    // 2. The two columns are not merged here, unlike in the
                                    // unnumbered branches.
                                    Sheet.Cell(row, 1).Value = row_num;
                                    Sheet.Cell(row, 2).Value = std.name;
                                    Sheet.Cell(row, 3).Value = std.male1;
                                    Sheet.Cell(row, 4).Value = std.female1;
                                    Sheet.Cell(row, 5).Value = toTotalMale1;
                                    Sheet.Cell(row, 6).Value = std.room1;
                                    Sheet.Cell(row, 7).Value = std.male2;
                                    Sheet.Cell(row, 8).Value = std.female2;
                                    Sheet.Cell(row, 9).Value = toTotalMale2;
                                    Sheet.Cell(row, 10).Value = std.room2;
                                    Sheet.Cell(row, 11).Value = std.male3;
                                    Sheet.Cell(row, 12).Value = std.female3;
                                    Sheet.Cell(row, 13).Value = toTotalMale3;
                                    Sheet.Cell(row, 14).Value = std.room3;
                                    Sheet.Cell(row, 15).Value = std.male4;
                                    Sheet.Cell(row, 16).Value = std.female4;
                                    Sheet.Cell(row, 17).Value = toTotalMale4;
                                    Sheet.Cell(row, 18).Value = std.room4;
                                    Sheet.Cell(row, 19).Value = std.male5;
                                    Sheet.Cell(row, 20).Value = std.female5;
                                    Sheet.Cell(row, 21).Value = toTotalMale5;
                                    Sheet.Cell(row, 22).Value = std.room5;
                                    Sheet.Cell(row, 23).Value = std.male6;
                                    Sheet.Cell(row, 24).Value = std.female6;
                                    Sheet.Cell(row, 25).Value = toTotalMale6;
                                    Sheet.Cell(row, 26).Value = std.room6;
                                    Sheet.Cell(row, 27).Value = std.male1+std.male2
                                                            +std.male3+std.male4
                                                            +std.male5+std.male6;
                                    Sheet.Cell(row, 28).Value = std.female1+std.female2
                                                            +std.female3+std.female4
                                                            +std.female5+std.female6;
                                    // Column 29 adds the six local totals. For the example detail
                                    // with level totals 22 and 17, this gives 39.
                                    Sheet.Cell(row, 29).Value = toTotalMale1 + toTotalMale2 + toTotalMale3
                                                            + toTotalMale4 + toTotalMale5 + toTotalMale6;
                                    Sheet.Cell(row, 30).Value = toTotalRoom;

                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontName = "TH Sarabun New";
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontSize = 14;

                                    Sheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    Sheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    Sheet.Cell(row, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    Sheet.Cell(row, 2).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                    Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.NumberFormat.SetFormat("#,#");

                                    row_num++;
                                    row++;

                                }
                            }

                            // Filter "0" writes an empty row with a white fill and thin borders,
                            // then advances row by one. The first pass already cleared these
                            // items, so the row is a blank spacer in the sheet as well as in the
                            // PDF.
                            if (data.filter == "0")
                            {
                                Sheet.Cell(row, 1).Value = null;
                                Sheet.Cell(row, 2).Value = null;
                                Sheet.Cell(row, 3).Value = null;
                                Sheet.Cell(row, 4).Value = null;
                                Sheet.Cell(row, 5).Value = null;
                                Sheet.Cell(row, 6).Value = null;
                                Sheet.Cell(row, 7).Value = null;
                                Sheet.Cell(row, 8).Value = null;
                                Sheet.Cell(row, 9).Value = null;
                                Sheet.Cell(row, 10).Value = null;
                                Sheet.Cell(row, 11).Value = null;
                                Sheet.Cell(row, 12).Value = null;
                                Sheet.Cell(row, 13).Value = null;
                                Sheet.Cell(row, 14).Value = null;
                                Sheet.Cell(row, 15).Value = null;
                                Sheet.Cell(row, 16).Value = null;
                                Sheet.Cell(row, 17).Value = null;
                                Sheet.Cell(row, 18).Value = null;
                                Sheet.Cell(row, 19).Value = null;
                                Sheet.Cell(row, 20).Value = null;
                                Sheet.Cell(row, 21).Value = null;
                                Sheet.Cell(row, 22).Value = null;
                                Sheet.Cell(row, 23).Value = null;
                                Sheet.Cell(row, 24).Value = null;
                                Sheet.Cell(row, 25).Value = null;
                                Sheet.Cell(row, 26).Value = null;
                                Sheet.Cell(row, 27).Value = null;
                                Sheet.Cell(row, 28).Value = null;
                                Sheet.Cell(row, 29).Value = null;
                                Sheet.Cell(row, 30).Value = null;

                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontName = "TH Sarabun New";
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Font.FontSize = 14;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 2)).Merge().Style.Fill.BackgroundColor = XLColor.White;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Fill.BackgroundColor = XLColor.White;

                                Sheet.Cell(row, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                Sheet.Cell(row, 1).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                Sheet.Range(Sheet.Cell(row, 3), Sheet.Cell(row, 30)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                Sheet.Range(Sheet.Cell(row, 1), Sheet.Cell(row, 30)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                                row++;
                            }
                        }

                    // The workbook is saved into a memory stream and copied to a byte array. The
                    // using block disposes the stream once ToArray has run, and the byte-array
                    // File overload does not need the stream after that.
                    using (var memoryStream = new MemoryStream())
                    {
                        wb.SaveAs(memoryStream);
                        var content = memoryStream.ToArray();
                        // The timestamp uses server local time in yyyyMMddHHmmss form, 14 digits.
                        // The download name is "std" followed by those digits and ".xlsx". Two
                        // requests in the same second get the same name.
                        var date = System.DateTime.Now.ToString("yyyyMMddHHmmss");

                        // The content type is the OpenXML spreadsheet MIME type. Passing a file
                        // name makes ASP.NET Core send the workbook as an attachment with that
                        // name.
                        return File(content,
                                    "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet",
                                    "std" + date + ".xlsx");
                    }
            }
        }
    }
}
