/*
 * Serves four POST report endpoints that each take a JSON body describing a planning summary and
 * return a downloadable file. Two of them wrap the body in a one-item list, feed it to a
 * FastReport template loaded from the configured report path, and export it as PDF, MHT, CSV or
 * Excel according to the route's type segment. The first of these also builds a ClosedXML sheet,
 * which it returns instead of the template output for xls and xlsx. The other two build only a
 * ClosedXML sheet. They walk a four-level tree in which color codes 1 to 4 choose colored group
 * rows, and numbered item rows follow those group rows. The only state shared between actions is
 * the injected Setting, which is read for file paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;
using FastReport;
using FastReport.Export.Csv;
using FastReport.Export.Image;
using FastReport.Export.Mht;
using FastReport.Export.OoXML;
using FastReport.Export.Pdf;
using FastReport.Export.Text;
using FastReport.Export.RichText;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Http.Features;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.StaticFiles;
using Microsoft.Extensions.Hosting;
using braberio.Models;
using Microsoft.Net.Http.Headers;
using Swashbuckle.AspNetCore.Annotations;
using System.Linq;

namespace braberio.Controllers
{
    /// <summary>
    /// The controller has no class-level route prefix, because each action carries its own full
    /// route under reports/. The ApiExplorerSettings group name on every action places the
    /// endpoints in the reports group of the Swagger document, and this tag labels them there.
    /// </summary>
    [SwaggerTag("สำหรับรายงานสรุปแผนความต้องการ")]
    public class SummaryController : Controller
    {
        /// <summary>
        /// This is read-only configuration, and only report_path is used. It is a directory prefix
        /// joined by plain string concatenation to the logo image name and the .frx template names,
        /// so it must end with a path separator for those files to be found.
        /// </summary>
        private readonly Setting _setting;
        /// <summary>
        /// The controller only stores the Setting it receives from dependency injection and never
        /// writes to it.
        /// </summary>
        public SummaryController(Setting setting)
        {
            _setting = setting;
        }

        /// <summary>
        /// The route's type segment picks the output. The values pdf, mht and csv come from the
        /// FastReport template, while xls and xlsx return the ClosedXML sheet built below. Any
        /// other value yields an empty 200 response. The body is a single summary_of_equipment
        /// whose data list becomes one numbered sheet row per item.
        /// </summary>
        [HttpPost]
        [Route("reports/summary_of_equipment/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSummaryOfEquipmentReport([FromRoute] string type, [FromBody] summary_of_equipment summary_of_equipments)
        {

            // FastReport's RegisterData takes a collection, so the single request object is
            // wrapped in a one-element list, and the template sees it as a data source with
            // exactly one row. If the body is null, this list holds one null entry and is still
            // registered.
            List<summary_of_equipment> summary_of_equipment = new List<summary_of_equipment>() { summary_of_equipments };

            // The workbook is disposed when the using block ends, which happens after the switch
            // has produced its result. The xlsx branch copies the saved bytes out with ToArray
            // first, so the returned file does not depend on the workbook staying alive.
            using (var workbook = new XLWorkbook())
            {
                // A single worksheet holds the whole report. Header labels occupy rows 4 to 6
                // across columns A to N. Rows 1 to 3 are kept for the three title lines, which are
                // written later and only when a body is present.
                var ws = workbook.Worksheets.Add("รายการก่อสร้างอาคาร");

                // The logo path is report_path joined with a file name, and AddPicture opens that
                // file at once, so a missing image makes the request fail before any export
                // happens. The picture is anchored at A1 and scaled to 30 percent, so it sits over
                // the first title line.
                var logo = _setting.report_path + "Logo-TELSAZA.png";
                ws.AddPicture(logo).MoveTo(ws.Cell("A1")).Scale(0.3);

                // Column A's heading spans the three header rows 4 to 6. In a merged range, the
                // visible text and its font come from the top-left cell, which is why wrapping and
                // font settings target A4. Alignment and the outside border are set on the whole
                // range so the outline surrounds all three rows.
                ws.Range("A4:A6").Merge().Value = "ลำดับความสำคัญ(1)";
                ws.Cell("A4").Style.Alignment.WrapText = true;
                ws.Range("A4:A6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("A4:A6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("A4:A6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("A4").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("A4").Style.Font.FontSize = 14;

                // Column B's heading spans rows 4 to 6 like column A. In data rows this column
                // receives d.list, left-aligned and wrapped, and it is one of the two 40-wide
                // columns so that long item text stays readable.
                ws.Range("B4:B6").Merge().Value = "รายการ";
                ws.Cell("B4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("B4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("B4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("B4").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("B4").Style.Font.FontSize = 14;

                // C5:E5 is the upper half of a two-level heading. It sits above the single-cell
                // sub-headings in C6, D6 and E6, which label the type_1, type_2 and type_3 values
                // written into columns C, D and E of each data row. Row 4 above C to H is filled
                // later with the year caption, because that caption needs the body.
                ws.Range("C5:E5").Merge().Value = "ประเภทของครุภัณฑ์";
                ws.Range("C5:E5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("C5:E5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("C5:E5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("C5").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("C5").Style.Font.FontSize = 11;

                ws.Range("C6").Value = "ทดแทนของเดิม";
                ws.Cell("C6").Style.Alignment.WrapText = true;
                ws.Cell("C6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("C6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("C6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("C6").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("C6").Style.Font.FontSize = 11;

                ws.Range("D6").Value = "เพิ่มประสิทธิภาพ";
                ws.Cell("D6").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("D6").Style.Font.FontSize = 11;
                ws.Cell("D6").Style.Alignment.WrapText = true;
                ws.Cell("D6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("D6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("D6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("E6").Value = "ครุภัณฑ์ใหม่";
                ws.Cell("E6").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("E6").Style.Font.FontSize = 11;
                ws.Cell("E6").Style.Alignment.WrapText = true;
                ws.Cell("E6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("E6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("E6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // The headings for F, G and H each merge only rows 5 and 6, because row 4 above
                // them belongs to the C4:H4 year caption. In data rows these columns receive unit,
                // quantity and unit_price.
                ws.Range("F5:F6").Merge().Value = "หน่วยนับ";
                ws.Cell("F5").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("F5").Style.Font.FontSize = 12;
                ws.Range("F5:F6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("F5:F6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("F5:F6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("G5:G6").Merge().Value = "จำนวน";
                ws.Cell("G5").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("G5").Style.Font.FontSize = 12;
                ws.Range("G5:G6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("G5:G6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("G5:G6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // The heading in G5 is turned 90 degrees so its text reads vertically inside the
                // merged G5:G6 block over the 10-wide column.
                ws.Range("G5").Style.Alignment.SetTextRotation(90);

                ws.Range("H5:H6").Merge().Value = "ราคาต่อหน่วย";
                ws.Cell("H5").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("H5").Style.Font.FontSize = 12;
                ws.Range("H5:H6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("H5:H6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("H5:H6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("I4:M4").Merge().Value = "แผนความต้องการครุภัณฑ์";
                ws.Cell("I4").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("I4").Style.Font.FontSize = 14;
                ws.Range("I4:M4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("I4:M4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("I4:M4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("I5:M5").Merge().Value = "วงเงิน";
                ws.Cell("I5").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("I5").Style.Font.FontSize = 14;
                ws.Range("I5:M5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("I5:M5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("I5:M5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Column N's heading spans all three header rows and labels the description text,
                // which is the last value of every data row. Column 14 is widened to 40 further
                // down to hold that text.
                ws.Range("N4:N6").Merge().Value = "คำอธิบายความพร้อม/ประโยชน์ที่จะได้รับ";
                ws.Cell("N4").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("N4").Style.Font.FontSize = 14;
                ws.Cell("N4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("N4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("N4:N6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // The three header rows get a fixed height of 30 points. Data rows keep the
                // default height and rely on the text wrapping that is switched on for each row.
                ws.Row(4).Height = 30;
                ws.Row(5).Height = 30;
                ws.Row(6).Height = 30;

                // Widths are in character units. The 5-wide columns C to E only fit short type
                // values, while B and N are 40 wide for free text. Adding or removing a column
                // means changing this list, the header ranges and the 14-cell row loop together.
                ws.Column(1).Width = 9;
                ws.Column(2).Width = 40;
                ws.Column(3).Width = 5;
                ws.Column(4).Width = 5;
                ws.Column(5).Width = 5;
                ws.Column(6).Width = 10;
                ws.Column(7).Width = 10;
                ws.Column(8).Width = 10;
                ws.Column(9).Width = 10;
                ws.Column(10).Width = 10;
                ws.Column(11).Width = 10;
                ws.Column(12).Width = 10;
                ws.Column(13).Width = 10;
                ws.Column(14).Width = 40;

                // r is the next sheet row to write, starting just below header rows 4 to 6, and
                // count is the running number placed in column A. Both advance once per data item,
                // so three items land in rows 7, 8 and 9, numbered 1, 2 and 3.
                int r = 7;
                int count = 1;
                // Every part that reads the body sits inside this check. With a null body the
                // sheet keeps only the static headings: no title lines, no year caption, no
                // budget-year captions and no data rows. The FastReport path below still runs,
                // with a list that holds one null.
                if (summary_of_equipments != null)
                {
                    // h and hd become the second and third title lines. In C#, concatenating a
                    // null string adds nothing, so a missing year name, agency or location leaves
                    // that part of the line blank instead of throwing.
                    string h = "ปีงบประมาณ " + summary_of_equipments.academic_year_name_th + " " + summary_of_equipments.header_name;
                    string hd = "หน่วยงาน/คณะ " + summary_of_equipments.agency_name_th + " พื้นที่ " + summary_of_equipments.location;
                    // Each title line is merged across A to N, the full width of the table, so the
                    // text centres over all 14 columns. Horizontal and vertical centring are
                    // applied to the merged range.
                    ws.Range("A1:N1").Merge().Value = "สรุปแผนความต้องการ รายการก่อสร้างอาคารหรือสิ่งก่อสร้างและปรับปรุงซ่อมแซมต่อเติม ของสถาบันตัวอย่าง";
                    ws.Range("A1:N1").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Range("A1:N1").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Range("A2:N2").Merge().Value = h;
                    ws.Range("A2:N2").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Range("A2:N2").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Range("A3:N3").Merge().Value = hd;
                    ws.Range("A3:N3").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Range("A3:N3").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    // Bold, size 16 and the font name are applied to A1 to A3 only. These are the
                    // top-left cells of the three merged title ranges, so they are the cells whose
                    // style is shown.
                    ws.Range("A1:A3").Style.Font.Bold = true;
                    ws.Range("A1:A3").Style.Font.FontSize = 16;
                    ws.Range("A1:A3").Style.Font.FontName = "TH Sarabun New";

                    // The year caption fills row 4 above columns C to H and completes the
                    // two-level headings whose lower parts were placed in rows 5 and 6 earlier. It
                    // reads academic_year from the body, which is why it is written here and not
                    // with the static headings.
                    ws.Range("C4:H4").Merge().Value = "ปี " + summary_of_equipments.academic_year;
                    ws.Cell("C4").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("C4").Style.Font.FontSize = 14;
                    ws.Range("C4:H4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Range("C4:H4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Range("C4:H4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // Each budget-year caption goes into row 6 of its price column: budget_year_1
                    // in I6 above price_1 in column I, through budget_year_5 in M6 above price_5
                    // in column M. This order is what lines the captions up with the figures below
                    // them.
                    ws.Cell("I6").Value = summary_of_equipments.budget_year_1;
                    ws.Cell("I6").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("I6").Style.Font.FontSize = 12;
                    ws.Cell("I6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("I6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("I6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("J6").Value = summary_of_equipments.budget_year_2;
                    ws.Cell("J6").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("J6").Style.Font.FontSize = 12;
                    ws.Cell("J6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("J6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("J6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("K6").Value = summary_of_equipments.budget_year_3;
                    ws.Cell("K6").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("K6").Style.Font.FontSize = 12;
                    ws.Cell("K6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("K6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("K6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("L6").Value = summary_of_equipments.budget_year_4;
                    ws.Cell("L6").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("L6").Style.Font.FontSize = 12;
                    ws.Cell("L6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("L6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("L6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("M6").Value = summary_of_equipments.budget_year_5;
                    ws.Cell("M6").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("M6").Style.Font.FontSize = 12;
                    ws.Cell("M6").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("M6").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("M6").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // The loop writes one sheet row per entry of data, in list order. The list is
                    // enumerated directly, so a body whose data is null throws here. An empty list
                    // produces no data rows and leaves only the headings.
                    foreach (var d in summary_of_equipments.data)
                    {
                        // Column A gets the running sequence number and not a value from the item.
                        // Numbering therefore restarts at 1 for every request and has no gaps,
                        // whatever the items contain.
                        ws.Cell(r, 1).Value = count;
                        count++;
                        ws.Cell(r, 2).Value = d.list;
                        ws.Cell(r, 3).Value = d.type_1;
                        ws.Cell(r, 4).Value = d.type_2;
                        ws.Cell(r, 5).Value = d.type_3;
                        ws.Cell(r, 6).Value = d.unit;
                        ws.Cell(r, 7).Value = d.quantity;
                        ws.Cell(r, 8).Value = d.unit_price;
                        ws.Cell(r, 9).Value = d.price_1;
                        ws.Cell(r, 10).Value = d.price_2;
                        ws.Cell(r, 11).Value = d.price_3;
                        ws.Cell(r, 12).Value = d.price_4;
                        ws.Cell(r, 13).Value = d.price_5;
                        ws.Cell(r, 14).Value = d.description;
                        // Each of the 14 cells gets its own thin outline, so the data rows form a
                        // full grid that continues the header borders.
                        ws.Cell(r, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(r, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(r, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(r, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(r, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(r, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(r, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(r, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(r, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(r, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(r, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(r, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(r, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        ws.Cell(r, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                        // Font name, size 11, wrapping and vertical centring are applied to the
                        // whole A to N span of the current row in one range. Horizontal alignment
                        // differs per column and is set cell by cell below.
                        ws.Range(ws.Cell(r, 1), ws.Cell(r, 14)).Style.Font.FontName = "TH Sarabun New";
                        ws.Range(ws.Cell(r, 1), ws.Cell(r, 14)).Style.Font.FontSize = 11;
                        ws.Range(ws.Cell(r, 1), ws.Cell(r, 14)).Style.Alignment.WrapText = true;
                        ws.Range(ws.Cell(r, 1), ws.Cell(r, 14)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                        // Horizontal alignment follows the content. The sequence number, the type
                        // values, unit and quantity are centred. The list and description texts
                        // are left-aligned. The unit price and the five price columns, H to M, are
                        // right-aligned.
                        ws.Cell(r, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(r, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        ws.Cell(r, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(r, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(r, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(r, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(r, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        ws.Cell(r, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(r, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(r, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(r, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(r, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(r, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                        ws.Cell(r, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        // The loop moves to the next sheet row only after every cell and style of
                        // the current row is set.
                        r++;
                    }
                }

                // Load reads the .frx template from report_path, so a missing template makes the
                // request fail before anything is returned.
                Report report = new Report();
                report.Load(_setting.report_path + "summary_of_equipment.frx");
                // This registers the one-item list under the name summary_of_equipment, which has
                // to match the data source name the template uses. Prepare then renders the pages.
                // It must run after this registration and before any Export, because the exporters
                // only write out pages that have already been prepared.
                report.RegisterData(summary_of_equipment, "summary_of_equipment");
                report.Prepare();

                // The stream is handed to File in the FastReport branches. ASP.NET Core's file
                // stream result reads the stream and disposes of it after the response is written,
                // so it is not wrapped in a using block here.
                MemoryStream stream = new MemoryStream();

                // type is compared exactly as it arrives in the route. Only the lowercase values
                // below match; anything else, such as PDF in capitals, falls through to default.
                switch (type)
                {
                    // Each FastReport export writes the prepared report into stream and leaves the
                    // position at the end. Seeking back to 0 is needed because the returned stream
                    // is read from its current position, and without the seek the response body
                    // would be empty.
                    case "pdf":
                        PDFExport pdf_export = new PDFExport();
                        report.Export(pdf_export, stream);
                        stream.Seek(0, SeekOrigin.Begin);
                        return File(stream, "application/pdf");
                    // MHT output is a single MIME archive, which is why it is sent with the
                    // multipart/related content type. As with the PDF branch, no download file
                    // name is given.
                    case "mht":
                        MHTExport mht_export = new MHTExport();
                        report.Export(mht_export, stream);
                        stream.Seek(0, SeekOrigin.Begin);
                        return File(stream, "multipart/related");
                    // The CSV export writes the report contents as delimited text, sent as
                    // text/csv after the same rewind as the other FastReport branches.
                    case "csv":
                        CSVExport csv_export = new CSVExport();
                        report.Export(csv_export, stream);
                        stream.Seek(0, SeekOrigin.Begin);
                        return File(stream, "text/csv");
                    // Both xls and xlsx return the ClosedXML sheet built above, not the template
                    // output. SaveAs writes the workbook into stream, and ToArray copies the whole
                    // buffer whatever the current position is, so no Seek is needed in this
                    // branch.
                    case "xlsx":
                    case "xls":
                        workbook.SaveAs(stream);
                        var content = stream.ToArray();
                        // The download name carries a 14-digit timestamp from the server's local
                        // clock, in year, month, day, hour, minute, second order, giving names of
                        // the form equipments_yyyyMMddHHmmss.xlsx. Two downloads in the same
                        // second get the same name.
                        var date = DateTime.Now.ToString("yyyyMMddHHmmss");
                        return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "equipments_" + date + ".xlsx");
                    // An unrecognised type returns 200 with no body, not an error status.
                    default:
                        return Ok();
                }
            }
        }

        /// <summary>
        /// This action builds a multi-level equipment plan sheet from
        /// summary_of_equipment_five_year and returns it as an xlsx download. The body is a tree:
        /// header_data entries hold data lists of faculty entries, those hold data lists of group
        /// entries, and those hold data lists of items. Only items get sequence numbers.
        /// </summary>
        [HttpPost]
        [Route("reports/summary_of_equipment_five_year/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetEquipmentReport([FromRoute] string type, [FromBody] summary_of_equipment_five_year summary_of_equipments)
        {
            // The workbook lives until the using block ends. Its bytes are copied out with ToArray
            // inside that block, so disposing of it does not affect the returned file.
            using (var workbook = new XLWorkbook())
            {
                // The layout differs from the first report. The title is a single line in row 1
                // across A to P, the headings use rows 2 to 4, and there are 16 columns because N
                // and O hold each item's amount and company.
                var ws = workbook.Worksheets.Add("รายการครุภัณฑ์");

                var logo = _setting.report_path + "Logo-TELSAZA.png";
                // The logo is anchored at A1 over the title row at 27 percent scale. Row 1 is
                // raised to 60 points further down so that the logo and the title fit together.
                ws.AddPicture(logo).MoveTo(ws.Cell("A1")).Scale(0.27);

                // The body is dereferenced here without a null check. A request with no body
                // therefore fails at this point and does not produce a header-only sheet.
                ws.Range("A1:P1").Merge().Value = "สรุปแผนความต้องการ รายการครุภัณฑ์ ของสถาบันตัวอย่าง ปีงบประมาณ" + summary_of_equipments.budget_year;
                ws.Range("A1:P1").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("A1:P1").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("A1").Style.Font.Bold = true;
                ws.Cell("A1").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("A1").Style.Font.FontSize = 16;

                // Column A's heading spans rows 2 to 4. As in the first report, wrapping and font
                // settings go on the top-left cell A2, because that cell carries the merged
                // block's text. Alignment and the border are set on the full range.
                ws.Range("A2:A4").Merge().Value = "ลำดับความสำคัญ(1)";
                ws.Cell("A2").Style.Alignment.WrapText = true;
                ws.Range("A2:A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("A2:A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("A2:A4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("A2").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("A2").Style.Font.FontSize = 14;

                ws.Range("B2:B4").Merge().Value = "รายการ";
                ws.Cell("B2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("B2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("B2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("B2").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("B2").Style.Font.FontSize = 14;

                // C3:E3 heads the three type columns, whose single-cell sub-headings sit in row 4.
                // Row 2 above them is filled later by the C2:H2 year caption, inside the null
                // check.
                ws.Range("C3:E3").Merge().Value = "ประเภทของครุภัณฑ์";
                ws.Range("C3:E3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("C3:E3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("C3:E3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("C3").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("C3").Style.Font.FontSize = 11;

                ws.Range("C4").Value = "ทดแทนของเดิม";
                ws.Cell("C4").Style.Alignment.WrapText = true;
                ws.Cell("C4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("C4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("C4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("C4").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("C4").Style.Font.FontSize = 11;

                ws.Range("D4").Value = "เพิ่มประสิทธิภาพ";
                ws.Cell("D4").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("D4").Style.Font.FontSize = 11;
                ws.Cell("D4").Style.Alignment.WrapText = true;
                ws.Cell("D4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("D4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("D4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("E4").Value = "ครุภัณฑ์ใหม่";
                ws.Cell("E4").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("E4").Style.Font.FontSize = 11;
                ws.Cell("E4").Style.Alignment.WrapText = true;
                ws.Cell("E4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("E4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("E4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // The headings for F, G and H merge rows 3 and 4 and sit under the C2:H2 caption.
                // In item rows these columns receive unit, quantity and unit_price.
                ws.Range("F3:F4").Merge().Value = "หน่วยนับ";
                ws.Cell("F3").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("F3").Style.Font.FontSize = 12;
                ws.Range("F3:F4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("F3:F4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("F3:F4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("G3:G4").Merge().Value = "จำนวน";
                ws.Cell("G3").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("G3").Style.Font.FontSize = 12;
                ws.Range("G3:G4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("G3:G4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("G3:G4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                // The G heading is rotated 90 degrees so it reads vertically inside the merged
                // G3:G4 block.
                ws.Range("G3").Style.Alignment.SetTextRotation(90);

                ws.Range("H3:H4").Merge().Value = "ราคาต่อหน่วย";
                ws.Cell("H3").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("H3").Style.Font.FontSize = 12;
                ws.Range("H3:H4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("H3:H4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("H3:H4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("I2:M2").Merge().Value = "แผนความต้องการครุภัณฑ์";
                ws.Cell("I2").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("I2").Style.Font.FontSize = 14;
                ws.Range("I2:M2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("I2:M2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("I2:M2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("I3:M3").Merge().Value = "วงเงิน";
                ws.Cell("I3").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("I3").Style.Font.FontSize = 14;
                ws.Range("I3:M3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("I3:M3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("I3:M3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // N4 and O4 are the sub-headings under the N2:O3 block, which is written later
                // inside the null check because its text uses the academic year. Item rows put
                // amount in column N and company in column O.
                ws.Cell("N4").Value = "วงเงิน";
                ws.Cell("N4").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("N4").Style.Font.FontSize = 12;
                ws.Cell("N4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("N4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("N4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Cell("O4").Value = "ชื่อบริษัท";
                ws.Cell("O4").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("O4").Style.Font.FontSize = 12;
                ws.Cell("O4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("O4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("O4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Column P's heading spans rows 2 to 4 and labels the description text, the last
                // value of each item row. Column 16 is widened to 50 further down to hold it.
                ws.Range("P2:P4").Merge().Value = "คำอธิบายความพร้อม/ประโยชน์ที่จะได้รับ";
                ws.Cell("P2").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("P2").Style.Font.FontSize = 14;
                ws.Cell("P2").Style.Alignment.WrapText = true;
                ws.Cell("P2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("P2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("P2:P4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Only row 1 gets an explicit height, to fit the title and the logo anchored
                // there. Header and data rows keep the default height and rely on wrapping.
                ws.Row(1).Height = 60;

                // These are widths in character units for all 16 columns. B and P are wide for
                // free text, C to E are narrow for the type values, and the rest are 10 wide for
                // numbers and short text.
                ws.Column(1).Width = 8;
                ws.Column(2).Width = 40;
                ws.Column(3).Width = 5;
                ws.Column(4).Width = 5;
                ws.Column(5).Width = 5;
                ws.Column(6).Width = 10;
                ws.Column(7).Width = 10;
                ws.Column(8).Width = 10;
                ws.Column(9).Width = 10;
                ws.Column(10).Width = 10;
                ws.Column(11).Width = 10;
                ws.Column(12).Width = 10;
                ws.Column(13).Width = 10;
                ws.Column(14).Width = 10;
                ws.Column(15).Width = 10;
                ws.Column(16).Width = 50;
                // r starts at row 5, directly below the three header rows, and moves down one for
                // every row written, whether it is a group row or an item row. count numbers item
                // rows only.
                int r = 5;
                int count = 1;

                // The year caption, the budget-year captions, the N2:O3 heading and all data rows
                // read the body, so they are written inside this block.
                if (summary_of_equipments != null)
                {
                    // The C2:H2 caption completes the two-level headings over columns C to H,
                    // whose lower parts were placed in rows 3 and 4.
                    ws.Range("C2:H2").Merge().Value = "ปี " + summary_of_equipments.academic_year;
                    ws.Cell("C2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("C2").Style.Font.FontSize = 14;
                    ws.Range("C2:H2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Range("C2:H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Range("C2:H2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    // budget_year_1 to budget_year_5 go into I4 to M4, each directly above its
                    // price column. The caption in I4 labels price_1 in column I, and so on
                    // through M4, which labels price_5.
                    ws.Cell("I4").Value = summary_of_equipments.budget_year_1;
                    ws.Cell("I4").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("I4").Style.Font.FontSize = 12;
                    ws.Cell("I4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("I4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("I4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("J4").Value = summary_of_equipments.budget_year_2;
                    ws.Cell("J4").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("J4").Style.Font.FontSize = 12;
                    ws.Cell("J4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("J4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("J4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("K4").Value = summary_of_equipments.budget_year_3;
                    ws.Cell("K4").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("K4").Style.Font.FontSize = 12;
                    ws.Cell("K4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("K4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("K4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("L4").Value = summary_of_equipments.budget_year_4;
                    ws.Cell("L4").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("L4").Style.Font.FontSize = 12;
                    ws.Cell("L4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("L4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("L4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("M4").Value = summary_of_equipments.budget_year_5;
                    ws.Cell("M4").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("M4").Style.Font.FontSize = 12;
                    ws.Cell("M4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("M4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("M4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;


                    // N2:O3 merges a 2-by-2 block over the amount and company sub-headings in N4
                    // and O4. Wrapping is turned on for its top-left cell so the longer text
                    // breaks inside the block.
                    ws.Range("N2:O3").Merge().Value = "ใบเสนอราคาครุภัณฑ์ ปี " + summary_of_equipments.academic_year;
                    ws.Cell("N2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("N2").Style.Font.FontSize = 14;
                    ws.Range("N2:O3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Range("N2:O3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Range("N2:O3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("N2").Style.Alignment.WrapText = true;

                    // The walk goes depth-first in list order and writes each row at r as it goes,
                    // so each group row is immediately followed by its descendants. The data lists
                    // at every level are enumerated without null checks and must be present; empty
                    // lists add nothing.
                    foreach (var d in summary_of_equipments.header_data)
                    {
                        // color picks the row style for a top-level entry: 1 gives an orange row,
                        // 2 a baby-blue row, and any other value writes no row for the entry,
                        // though its children below are still written. Because color is compared
                        // for equality, at most one of the two branches matches.
                        if (d.color == 1)
                        {
                            // A group row shows the entry's list text in B and its unit_price and
                            // price_1 to price_5 in H to M. Every other cell is set to null, so
                            // only the label and the figures appear in the row.
                            ws.Cell(r, 1).Value = null;
                            ws.Cell(r, 2).Value = d.list;
                            ws.Cell(r, 3).Value = null;
                            ws.Cell(r, 4).Value = null;
                            ws.Cell(r, 5).Value = null;
                            ws.Cell(r, 6).Value = null;
                            ws.Cell(r, 7).Value = null;
                            ws.Cell(r, 8).Value = d.unit_price;
                            ws.Cell(r, 9).Value = d.price_1;
                            ws.Cell(r, 10).Value = d.price_2;
                            ws.Cell(r, 11).Value = d.price_3;
                            ws.Cell(r, 12).Value = d.price_4;
                            ws.Cell(r, 13).Value = d.price_5;
                            ws.Cell(r, 14).Value = null;
                            ws.Cell(r, 15).Value = null;
                            ws.Cell(r, 16).Value = null;
                            // All 16 cells get a thin outline, so group rows continue the grid of
                            // the headings and item rows.
                            ws.Cell(r, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            // Group rows use size 12, like item rows. The fill colour across A to
                            // P is the only thing that marks the level, so changing it changes how
                            // readers tell top-level groups apart.
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Font.FontName = "TH Sarabun New";
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Font.FontSize = 12;
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Alignment.WrapText = true;
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Fill.BackgroundColor = XLColor.Orange;

                            ws.Cell(r, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            ws.Cell(r, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            ws.Cell(r, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                            // The #,# format covers H to N and shows numeric values with thousands
                            // separators, so 1234567 appears as 1,234,567. Under this format a
                            // numeric zero shows as an empty cell. Text values are shown as they
                            // are.
                            ws.Range(ws.Cell(r, 8), ws.Cell(r, 14)).Style.NumberFormat.SetFormat("#,#");
                            r++;
                        }

                        // Color 2 writes the same cells and styles as color 1 and differs only in
                        // its baby-blue fill.
                        if (d.color == 2)
                        {
                            ws.Cell(r, 1).Value = null;
                            ws.Cell(r, 2).Value = d.list;
                            ws.Cell(r, 3).Value = null;
                            ws.Cell(r, 4).Value = null;
                            ws.Cell(r, 5).Value = null;
                            ws.Cell(r, 6).Value = null;
                            ws.Cell(r, 7).Value = null;
                            ws.Cell(r, 8).Value = d.unit_price;
                            ws.Cell(r, 9).Value = d.price_1;
                            ws.Cell(r, 10).Value = d.price_2;
                            ws.Cell(r, 11).Value = d.price_3;
                            ws.Cell(r, 12).Value = d.price_4;
                            ws.Cell(r, 13).Value = d.price_5;
                            ws.Cell(r, 14).Value = null;
                            ws.Cell(r, 15).Value = null;
                            ws.Cell(r, 16).Value = null;
                            ws.Cell(r, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Font.FontName = "TH Sarabun New";
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Font.FontSize = 12;
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Alignment.WrapText = true;
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Fill.BackgroundColor = XLColor.BabyBlue;

                            ws.Cell(r, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            ws.Cell(r, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            ws.Cell(r, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                            ws.Range(ws.Cell(r, 8), ws.Cell(r, 14)).Style.NumberFormat.SetFormat("#,#");
                            r++;
                        }

                        // Children are written whatever the parent's color is. A top-level entry
                        // with an unknown color still contributes its nested rows, just without a
                        // heading row of its own.
                        foreach (var d1 in d.data)
                        {
                            // Color 3 marks a faculty-level row. It writes faculty_name, not list,
                            // into B, keeps the same figure columns, and uses a lavender fill.
                            if (d1.color == 3)
                            {
                                ws.Cell(r, 1).Value = null;
                                ws.Cell(r, 2).Value = d1.faculty_name;
                                ws.Cell(r, 3).Value = null;
                                ws.Cell(r, 4).Value = null;
                                ws.Cell(r, 5).Value = null;
                                ws.Cell(r, 6).Value = null;
                                ws.Cell(r, 7).Value = null;
                                ws.Cell(r, 8).Value = d1.unit_price;
                                ws.Cell(r, 9).Value = d1.price_1;
                                ws.Cell(r, 10).Value = d1.price_2;
                                ws.Cell(r, 11).Value = d1.price_3;
                                ws.Cell(r, 12).Value = d1.price_4;
                                ws.Cell(r, 13).Value = d1.price_5;
                                ws.Cell(r, 14).Value = null;
                                ws.Cell(r, 15).Value = null;
                                ws.Cell(r, 16).Value = null;
                                ws.Cell(r, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                                ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Font.FontName = "TH Sarabun New";
                                ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Font.FontSize = 12;
                                ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Alignment.WrapText = true;
                                ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Fill.BackgroundColor = XLColor.LavenderPurple;

                                ws.Cell(r, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(r, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Cell(r, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Cell(r, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Cell(r, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Cell(r, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Cell(r, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Cell(r, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Cell(r, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Cell(r, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(r, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                                ws.Range(ws.Cell(r, 8), ws.Cell(r, 14)).Style.NumberFormat.SetFormat("#,#");
                                r++;
                            }


                            // At the third level, entries with color 4 get a green group row
                            // labelled with list, and then their items follow.
                            foreach (var d2 in d1.data)
                            {
                                if (d2.color == 4)
                                {
                                    ws.Cell(r, 1).Value = null;
                                    ws.Cell(r, 2).Value = d2.list;
                                    ws.Cell(r, 3).Value = null;
                                    ws.Cell(r, 4).Value = null;
                                    ws.Cell(r, 5).Value = null;
                                    ws.Cell(r, 6).Value = null;
                                    ws.Cell(r, 7).Value = null;
                                    ws.Cell(r, 8).Value = d2.unit_price;
                                    ws.Cell(r, 9).Value = d2.price_1;
                                    ws.Cell(r, 10).Value = d2.price_2;
                                    ws.Cell(r, 11).Value = d2.price_3;
                                    ws.Cell(r, 12).Value = d2.price_4;
                                    ws.Cell(r, 13).Value = d2.price_5;
                                    ws.Cell(r, 14).Value = null;
                                    ws.Cell(r, 15).Value = null;
                                    ws.Cell(r, 16).Value = null;
                                    ws.Cell(r, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Font.FontName = "TH Sarabun New";
                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Font.FontSize = 12;
                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Alignment.WrapText = true;
                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Fill.BackgroundColor = XLColor.GrannySmithApple;

                                    ws.Cell(r, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    ws.Cell(r, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    ws.Cell(r, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                                    ws.Range(ws.Cell(r, 8), ws.Cell(r, 14)).Style.NumberFormat.SetFormat("#,#");
                                    r++;
                                }

                                // Item rows are the only numbered rows, and count is never reset
                                // between groups, so numbering runs through the whole sheet. For
                                // example, one orange top-level row, one lavender faculty row and
                                // one green group with two items fill rows 5 to 9, with the items
                                // in rows 8 and 9 numbered 1 and 2.
                                foreach (var d3 in d2.data)
                                {
                                    ws.Cell(r, 1).Value = count;
                                    count++;
                                    ws.Cell(r, 2).Value = d3.list;
                                    ws.Cell(r, 3).Value = d3.type_1;
                                    ws.Cell(r, 4).Value = d3.type_2;
                                    ws.Cell(r, 5).Value = d3.type_3;
                                    ws.Cell(r, 6).Value = d3.unit;
                                    ws.Cell(r, 7).Value = d3.quantity;
                                    ws.Cell(r, 8).Value = d3.unit_price;
                                    ws.Cell(r, 9).Value = d3.price_1;
                                    ws.Cell(r, 10).Value = d3.price_2;
                                    ws.Cell(r, 11).Value = d3.price_3;
                                    ws.Cell(r, 12).Value = d3.price_4;
                                    ws.Cell(r, 13).Value = d3.price_5;
                                    ws.Cell(r, 14).Value = d3.amount;
                                    ws.Cell(r, 15).Value = d3.company;
                                    ws.Cell(r, 16).Value = d3.description;
                                    ws.Cell(r, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Font.FontName = "TH Sarabun New";
                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Font.FontSize = 12;
                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Alignment.WrapText = true;
                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 16)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                                    // Item alignment matches the group rows so each column lines
                                    // up visually: text on the left, type values and unit centred,
                                    // quantity and money figures on the right.
                                    ws.Cell(r, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    ws.Cell(r, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    ws.Cell(r, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                                    // This applies the same thousands-separator format as the
                                    // group rows across H to N, which for items also covers the
                                    // amount column N.
                                    ws.Range(ws.Cell(r, 8), ws.Cell(r, 14)).Style.NumberFormat.SetFormat("#,#");

                                    string t = d3.amount ?? string.Empty;
                                    if (t.Length == 4)
                                    {
                                        for (int i = 1; i <= t.Length - 1; i += 4)
                                        {
                                            d3.amount = t.Insert(i, ",");
                                        }
                                    }
                                    else if (t.Length == 5)
                                    {
                                        for (int i = 2; i <= t.Length - 1; i += 5)
                                        {
                                            d3.amount = t.Insert(i, ",");
                                        }
                                    }
                                    else if (t.Length == 6)
                                    {
                                        for (int i = 3; i <= t.Length - 1; i += 6)
                                        {
                                            d3.amount = t.Insert(i, ",");
                                        }
                                    }
                                    else if (t.Length == 7)
                                    {
                                        for (int i = 4; i <= t.Length - 1; i += 7)
                                        {
                                            d3.amount = t.Insert(i, ",");
                                        }
                                    }
                                    else
                                    {
                                        d3.amount = t;
                                    }
                                    // r advances once per item after its cells are written, so the
                                    // next group row or item lands directly beneath.
                                    r++;
                                }
                            }
                        }
                    }

                }

                // SaveAs serialises the whole workbook into the memory stream. ToArray copies the
                // bytes, so the stream can be disposed at the end of this block while the array
                // goes into the response.
                using (var stream = new MemoryStream())
                {
                    workbook.SaveAs(stream);
                    var content = stream.ToArray();
                    // The download name has the form equipment_yyyyMMddHHmmss.xlsx, built from the
                    // server's local clock, so requests in the same second share a name.
                    var date = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "equipment_" + date + ".xlsx");
                }
            }
        }


        /// <summary>
        /// This action computes per-page totals, fills the statement_of_equipment FastReport
        /// template, and exports it in the format named by type. The body and its page_1 list are
        /// dereferenced without checks, so both must be present.
        /// </summary>
        [HttpPost]
        [Route("reports/statement_of_equipment/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetStEquipmentReport([FromRoute] string type, [FromBody] statement_of_equipment equipments)
        {
            // page_1 is copied to an array before the loop. Its elements are classes, because C#
            // forbids assigning properties of a struct foreach variable. The totals written to d
            // therefore land on the same objects that equipments still holds when it is handed to
            // the report.
            var page1 = equipments.page_1.ToArray();
            foreach (var d in page1)
            {
                // Enumerable.Sum over nullable values skips the nulls, so quantities 2, null and 3
                // give sum1 = 5. If every value is null, or the list is empty, Sum returns 0.
                var sum1 = d.page_1_detail.Sum(d => d.quantity);
                var sum2 = d.page_1_detail.Sum(d => d.unit_price);
                var sum3 = d.page_1_detail.Sum(d => d.amount);

                // The net effect after the last detail: each of sum1 to sum3 holds the computed
                // total when at least one detail has a non-null value for that field, and 0 when
                // all are null. If page_1_detail is empty, the loop body never runs and the three
                // sums keep whatever values came in with the request.
                foreach (var d1 in d.page_1_detail)
                {
                   
                    // The total is assigned whenever this detail has a quantity. Later details
                    // with quantities write the same value again, so the result does not depend on
                    // which detail triggers it.
                    if (d1.quantity != null)
                    {
                        d.sum1 = sum1;
                    }
                    // The All test only matches when no detail has a quantity, and in that case
                    // the assignment above never ran, so setting 0 here never overwrites a real
                    // total. For quantities null, null, sum1 ends as 0.
                    if (d.page_1_detail.All(x => x.quantity == null))
                    {
                        d.sum1 = 0;
                    }
                    // unit_price and amount follow the same pattern as quantity and produce sum2
                    // and sum3.
                    if (d1.unit_price != null)
                    {
                        d.sum2 = sum2;
                    }
                    if (d.page_1_detail.All(x => x.unit_price == null))
                    {
                        d.sum2 = 0;
                    }
                    if (d1.amount != null)
                    {
                        d.sum3 = sum3;
                    }
                    if (d.page_1_detail.All(x => x.amount == null))
                    {
                        d.sum3 = 0;
                    }
                }
            }

            // The whole request object becomes the template's single data row, registered below as
            // statement_of_equipment. That is the name the template's data source must use.
            List<statement_of_equipment> statement_of_equipment = new List<statement_of_equipment>() { equipments };

            // The template is loaded from report_path and prepared before the switch, so every
            // supported format exports the same prepared pages. A missing template fails the
            // request at Load.
            Report report = new Report();
            report.Load(_setting.report_path + "statement_of_equipment.frx");
            report.RegisterData(statement_of_equipment, "statement_of_equipment");
            report.Prepare();

            // The stream stays open for the FastReport exports. Each branch rewinds it and hands
            // it to File, which reads from the current position and disposes of the stream after
            // writing the response.
            MemoryStream stream = new MemoryStream();

            // Matching is exact and case-sensitive, and unknown values return an empty 200.
            switch (type)
            {
                case "pdf":
                    PDFExport pdf_export = new PDFExport();
                    report.Export(pdf_export, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/pdf");
                // xls and xlsx both use the Excel 2007 exporter and both send the
                // application/vnd.ms-excel content type, so the two values give the same output.
                // No download name is set in either branch.
                case "xls":
                    Excel2007Export xls_export = new Excel2007Export();
                    report.Export(xls_export, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "xlsx":
                    Excel2007Export xlms_export = new Excel2007Export();
                    report.Export(xlms_export, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "application/vnd.ms-excel");
                case "mht":
                    MHTExport mht_export = new MHTExport();
                    report.Export(mht_export, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "multipart/related");
                case "csv":
                    CSVExport csv_export = new CSVExport();
                    report.Export(csv_export, stream);
                    stream.Seek(0, SeekOrigin.Begin);
                    return File(stream, "text/csv");
                default:
                    return Ok();
            }

        }

        /// <summary>
        /// This action builds a construction plan sheet from summary_building_construction and
        /// returns it as an xlsx download. It uses the same four-level tree and color codes as the
        /// five-year equipment report, spread across 19 columns A to S.
        /// </summary>
        [HttpPost]
        [Route("reports/summary_building_construction/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult GetSummaryBuildingConstructionReport([FromRoute] string type, [FromBody] summary_building_construction summary_building_constructions)
        {
            // As in the other sheet builders, the workbook is disposed at the end of the using
            // block, after its bytes have been copied out.
            using (var workbook = new XLWorkbook())
            {


                // The headings use rows 2 to 4 with a misty-rose fill. Row 1 holds only the logo
                // until the title is written inside the null check.
                var ws = workbook.Worksheets.Add("รายการก่อสร้างอาคาร");

                var logo = _setting.report_path + "Logo-TELSAZA.png";
                // The logo is anchored at A1 and scaled to 20 percent. Row 1 is set to 45 points
                // further down.
                ws.AddPicture(logo).MoveTo(ws.Cell("A1")).Scale(0.2);

                // Here the font name is set on the whole A2:A4 range, while the size is set only
                // on A2, the cell whose text the merged block shows.
                ws.Range("A2:A4").Merge().Value = "ลำดับความสำคัญ(1)";
                ws.Range("A2:A4").Style.Alignment.WrapText = true;
                ws.Range("A2:A4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("A2:A4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("A2:A4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Range("A2:A4").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("A2").Style.Font.FontSize = 14;
                ws.Range("A2:A4").Style.Fill.BackgroundColor = XLColor.MistyRose;

                ws.Range("B2:B4").Merge().Value = "รายการ";
                ws.Cell("B2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("B2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("B2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("B2").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("B2").Style.Font.FontSize = 14;
                ws.Range("B2:B4").Style.Fill.BackgroundColor = XLColor.MistyRose;

                // C2:C4 heads column C, which receives each item's total. The rotation is set on
                // C3.
                ws.Range("C2:C4").Merge().Value = "จำนวน";
                ws.Cell("C2").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("C2").Style.Font.FontSize = 14;
                ws.Range("C2:C4").Style.Fill.BackgroundColor = XLColor.MistyRose;
                ws.Range("C2:C4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("C2:C4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("C2:C4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Range("C3").Style.Alignment.SetTextRotation(90);

                // D2:F2 spans the three sub-headings in D3, E3 and F3. Item rows put lesser,
                // between and over in columns D, E and F beneath them.
                ws.Range("D2:F2").Merge().Value = "อายุการใช้งาน";
                ws.Cell("D2").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("D2").Style.Font.FontSize = 14;
                ws.Range("D2:F2").Style.Fill.BackgroundColor = XLColor.MistyRose;
                ws.Range("D2:F2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("D2:F2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("D2:F2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Cell("D3").Value = "ต่ำกว่า 10 ปี";
                ws.Cell("D3").Style.Alignment.WrapText = true;
                ws.Cell("D3").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("D3").Style.Font.FontSize = 10;
                ws.Cell("D3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("D3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("D3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("E3").Value = "10-20 ปี";
                ws.Cell("E3").Style.Alignment.WrapText = true;
                ws.Cell("E3").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("E3").Style.Font.FontSize = 10;
                ws.Cell("E3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("E3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("E3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("F3").Value = "มากกว่า 20 ปี";
                ws.Cell("F3").Style.Alignment.WrapText = true;
                ws.Cell("F3").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("F3").Style.Font.FontSize = 10;
                ws.Cell("F3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("F3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("F3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("D3:F3").Style.Fill.BackgroundColor = XLColor.MistyRose;

                // Row 4 under the two-row headings is left empty but bordered cell by cell, which
                // closes the header grid at its bottom edge. These cells get a grey fill later
                // when a body is present.
                ws.Cell("D4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("E4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("F4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Column G carries each item's problem text. It is 30 wide and left-aligned in
                // data rows, so longer text wraps within the cell.
                ws.Range("G2:G4").Merge().Value = "ปัญหาของอาคาร";
                ws.Cell("G2").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("G2").Style.Font.FontSize = 14;
                ws.Range("G2:G4").Style.Fill.BackgroundColor = XLColor.MistyRose;
                ws.Range("G2:G4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("G2:G4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("G2:G4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // H2:I2 heads two sub-columns, H3 and I3, which receive type_1 and type_2 in item
                // rows.
                ws.Range("H2:I2").Merge().Value = "ประเภท";
                ws.Cell("H2").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("H2").Style.Font.FontSize = 14;
                ws.Range("H2:I2").Style.Fill.BackgroundColor = XLColor.MistyRose;
                ws.Range("H2:I2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("H2:I2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("H2:I2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Cell("H3").Value = "ทดแทนอาคารเดิม";
                ws.Cell("H3").Style.Alignment.WrapText = true;
                ws.Cell("H3").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("H3").Style.Font.FontSize = 10;
                ws.Cell("H3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("H3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("H3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("I3").Value = "อาคารใหม่";
                ws.Cell("I3").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("I3").Style.Font.FontSize = 10;
                ws.Cell("I3").Style.Alignment.WrapText = true;
                ws.Cell("I3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("I3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("I3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("H3:I3").Style.Fill.BackgroundColor = XLColor.MistyRose;

                // J2:J3, K2:K3 and S2:S3 merge only rows 2 and 3, leaving a separate bordered cell
                // in row 4 below each. In item rows J receives renovated, K budget and S
                // description.
                ws.Range("J2:J3").Merge().Value = "ปรับปรุง/ซ่อมแซม/ต่อเติม";
                ws.Range("J2:J3").Style.Alignment.WrapText = true;
                ws.Cell("J2").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("J2").Style.Font.FontSize = 14;
                ws.Range("J2:J3").Style.Fill.BackgroundColor = XLColor.MistyRose;
                ws.Range("J2:J3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("J2:J3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("J2:J3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Cell("J4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("I4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("H4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Column K holds the budget figure. In every data row it also receives the
                // thousands-separator format, together with the five price columns.
                ws.Range("K2:K3").Merge().Value = "วงเงินที่จะเสนอของบประมาณ";
                ws.Range("K2:K3").Style.Alignment.WrapText = true;
                ws.Cell("K2").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("K2").Style.Font.FontSize = 14;
                ws.Range("K2:K3").Style.Fill.BackgroundColor = XLColor.MistyRose;
                ws.Range("K2:K3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("K2:K3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("K2:K3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("K4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // L2:P2 sits over five columns whose row-3 captions are budget_year_1 to
                // budget_year_5, which are written inside the null check. Item rows put price_1 to
                // price_5 in L to P.
                ws.Range("L2:P2").Merge().Value = "ปีงบประมาณที่จะเสนอขอ";
                ws.Range("L2:P2").Style.Alignment.WrapText = true;
                ws.Cell("L2").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("L2").Style.Font.FontSize = 14;
                ws.Range("L2:P2").Style.Fill.BackgroundColor = XLColor.MistyRose;
                ws.Range("L2:P2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("L2:P2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("L2:P2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Range("L4:P4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Q3 and R3 are the sub-headings under the Q2:R2 caption, which is written later.
                // Item rows put boq in column Q and image in column R.
                ws.Cell("Q3").Value = "BOQ";
                ws.Cell("Q3").Style.Alignment.WrapText = true;
                ws.Cell("Q3").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("Q3").Style.Font.FontSize = 10;
                ws.Cell("Q3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("Q3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("Q3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("R3").Value = "แบบรูป";
                ws.Cell("R3").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("R3").Style.Font.FontSize = 10;
                ws.Range("Q3:R3").Style.Fill.BackgroundColor = XLColor.MistyRose;
                ws.Cell("R3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Cell("R3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Cell("R3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("Q4:R4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                ws.Range("S2:S3").Merge().Value = "คำอธิบาย";
                ws.Range("S2:S3").Style.Alignment.WrapText = true;
                ws.Cell("S2").Style.Font.FontName = "TH Sarabun New";
                ws.Cell("S2").Style.Font.FontSize = 14;
                ws.Range("S2:S3").Style.Fill.BackgroundColor = XLColor.MistyRose;
                ws.Range("S2:S3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                ws.Range("S2:S3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                ws.Range("S2:S3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                ws.Cell("S4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                // Row 1 is set to 45 points for the title line and the logo anchored at A1.
                ws.Row(1).Height = 45;

                // These are nineteen column widths in character units. B and S are the free-text
                // columns, G holds problem text, K the budget, and the 5-wide columns hold short
                // values such as counts, flags and price_1 to price_5.
                ws.Column(1).Width = 9;
                ws.Column(2).Width = 40;
                ws.Column(3).Width = 5;
                ws.Column(4).Width = 5;
                ws.Column(5).Width = 5;
                ws.Column(6).Width = 5;
                ws.Column(7).Width = 30;
                ws.Column(8).Width = 5;
                ws.Column(9).Width = 5;
                ws.Column(10).Width = 10;
                ws.Column(11).Width = 20;
                ws.Column(12).Width = 5;
                ws.Column(13).Width = 5;
                ws.Column(14).Width = 5;
                ws.Column(15).Width = 5;
                ws.Column(16).Width = 5;
                ws.Column(17).Width = 15;
                ws.Column(18).Width = 15;
                ws.Column(19).Width = 50;

                // These are the same counters as in the equipment sheet: r starts below header row
                // 4 and moves down for each written row, and count numbers item rows only.
                int r = 5;
                int count = 1;

                // Nothing before this check reads the body, so a null body gives a sheet that has
                // headings only, with no title and no data rows.
                if (summary_building_constructions != null)
                {
                    // The year name is appended to the fixed title text, and the merged A1:S1
                    // range spans all 19 columns so the title centres over the whole table.
                    string h = "ปีงบประมาณ " + summary_building_constructions.academic_year_name_th;
                    ws.Range("A1:S1").Merge().Value = "สรุปแผนความต้องการ รายการก่อสร้างอาคารหรือสิ่งก่อสร้างและปรับปรุงซ่อมแซมต่อเติม ของสถาบันตัวอย่าง" + h;
                    ws.Range("A1:S1").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Range("A1:S1").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                    // budget_year_1 to budget_year_5 fill L3 to P3, each above its price column,
                    // so L3 captions price_1 and P3 captions price_5.
                    ws.Cell("L3").Value = summary_building_constructions.budget_year_1;
                    ws.Cell("L3").Style.Alignment.WrapText = true;
                    ws.Cell("L3").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("L3").Style.Font.FontSize = 10;
                    ws.Cell("L3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("L3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("L3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    ws.Cell("M3").Value = summary_building_constructions.budget_year_2;
                    ws.Cell("M3").Style.Alignment.WrapText = true;
                    ws.Cell("M3").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("M3").Style.Font.FontSize = 10;
                    ws.Cell("M3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("M3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("M3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("N3").Value = summary_building_constructions.budget_year_3;
                    ws.Cell("N3").Style.Alignment.WrapText = true;
                    ws.Cell("N3").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("N3").Style.Font.FontSize = 10;
                    ws.Cell("N3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("N3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("N3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("O3").Value = summary_building_constructions.budget_year_4;
                    ws.Cell("O3").Style.Alignment.WrapText = true;
                    ws.Cell("O3").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("O3").Style.Font.FontSize = 10;
                    ws.Cell("O3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("O3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("O3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                    ws.Cell("P3").Value = summary_building_constructions.budget_year_5;
                    ws.Cell("P3").Style.Alignment.WrapText = true;
                    ws.Cell("P3").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("P3").Style.Font.FontSize = 10;
                    ws.Cell("P3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Cell("P3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Cell("P3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    ws.Range("L3:P3").Style.Fill.BackgroundColor = XLColor.MistyRose;

                    // Q2:R2 is the caption over the boq and image columns. Its text includes the
                    // academic year, so it is written here with the body.
                    ws.Range("Q2:R2").Merge().Value = "ความพร้อมสิ่งก่อสร้าง ปี " + summary_building_constructions.academic_year;
                    ws.Range("Q2:R2").Style.Fill.BackgroundColor = XLColor.MistyRose;
                    ws.Cell("Q2").Style.Font.FontName = "TH Sarabun New";
                    ws.Cell("Q2").Style.Font.FontSize = 14;
                    ws.Range("Q2:R2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                    ws.Range("Q2:R2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                    ws.Range("Q2:R2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // This draws an outline around L4 to R4 as one block. The individual row-4
                    // cells already got their own borders earlier.
                    ws.Range("L4:R4").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                    // A grey fill goes on the empty row-4 cells under the two-row headings.
                    // Columns A to C and G span rows 2 to 4 and keep their misty-rose fill.
                    ws.Range("D4:F4").Style.Fill.BackgroundColor = XLColor.Gainsboro;
                    ws.Range("H4:S4").Style.Fill.BackgroundColor = XLColor.Gainsboro;

                    // This is the same depth-first walk as in the five-year equipment sheet: color
                    // 1 and 2 top-level rows, color 3 faculty rows, color 4 group rows, then
                    // numbered items. Every data list must be non-null, and an entry with an
                    // unmatched color still has its children written.
                    foreach (var d in summary_building_constructions.header_data)
                    {
                        if (d.color == 1)
                        {
                            // Group rows show only the label in B, the budget in K and price_1 to
                            // price_5 in L to P. All other cells are cleared to null.
                            ws.Cell(r, 1).Value = null;
                            ws.Cell(r, 2).Value = d.list;
                            ws.Cell(r, 3).Value = null;
                            ws.Cell(r, 4).Value = null;
                            ws.Cell(r, 5).Value = null;
                            ws.Cell(r, 6).Value = null;
                            ws.Cell(r, 7).Value = null;
                            ws.Cell(r, 8).Value = null;
                            ws.Cell(r, 9).Value = null;
                            ws.Cell(r, 10).Value = null;
                            ws.Cell(r, 11).Value = d.budget;
                            ws.Cell(r, 12).Value = d.price_1;
                            ws.Cell(r, 13).Value = d.price_2;
                            ws.Cell(r, 14).Value = d.price_3;
                            ws.Cell(r, 15).Value = d.price_4;
                            ws.Cell(r, 16).Value = d.price_5;
                            ws.Cell(r, 17).Value = null;
                            ws.Cell(r, 18).Value = null;
                            ws.Cell(r, 19).Value = null;

                            ws.Cell(r, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            // Group and item rows here use size 11, one point smaller than the
                            // equipment sheet. The fill colour marks the level, orange for color
                            // 1.
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Font.FontName = "TH Sarabun New";
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Font.FontSize = 11;
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Alignment.WrapText = true;
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Fill.BackgroundColor = XLColor.Orange;

                            ws.Cell(r, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            ws.Cell(r, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            ws.Cell(r, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 18).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                            // The thousands-separator format covers K to P, the budget and the
                            // five price columns, so a numeric 2500000 shows as 2,500,000.
                            ws.Range(ws.Cell(r, 11), ws.Cell(r, 16)).Style.NumberFormat.SetFormat("#,#");
                            r++;
                        }

                        // Color 2 writes the same row as color 1, with a baby-blue fill.
                        if (d.color == 2)
                        {
                            ws.Cell(r, 1).Value = null;
                            ws.Cell(r, 2).Value = d.list;
                            ws.Cell(r, 3).Value = null;
                            ws.Cell(r, 4).Value = null;
                            ws.Cell(r, 5).Value = null;
                            ws.Cell(r, 6).Value = null;
                            ws.Cell(r, 7).Value = null;
                            ws.Cell(r, 8).Value = null;
                            ws.Cell(r, 9).Value = null;
                            ws.Cell(r, 10).Value = null;
                            ws.Cell(r, 11).Value = d.budget;
                            ws.Cell(r, 12).Value = d.price_1;
                            ws.Cell(r, 13).Value = d.price_2;
                            ws.Cell(r, 14).Value = d.price_3;
                            ws.Cell(r, 15).Value = d.price_4;
                            ws.Cell(r, 16).Value = d.price_5;
                            ws.Cell(r, 17).Value = null;
                            ws.Cell(r, 18).Value = null;
                            ws.Cell(r, 19).Value = null;

                            ws.Cell(r, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                            ws.Cell(r, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Font.FontName = "TH Sarabun New";
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Font.FontSize = 11;
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Alignment.WrapText = true;
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                            ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Fill.BackgroundColor = XLColor.BabyBlue;

                            ws.Cell(r, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            ws.Cell(r, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                            ws.Cell(r, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                            ws.Cell(r, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 18).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                            ws.Cell(r, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                            ws.Range(ws.Cell(r, 11), ws.Cell(r, 16)).Style.NumberFormat.SetFormat("#,#");
                            r++;
                        }

                        // Faculty entries are processed whatever the parent's color is.
                        foreach (var d1 in d.data)
                        {
                            // Faculty rows write faculty_name into B and use a lavender fill, with
                            // the same figure columns as the other group rows.
                            if (d1.color == 3)
                            {
                                ws.Cell(r, 1).Value = null;
                                ws.Cell(r, 2).Value = d1.faculty_name;
                                ws.Cell(r, 3).Value = null;
                                ws.Cell(r, 4).Value = null;
                                ws.Cell(r, 5).Value = null;
                                ws.Cell(r, 6).Value = null;
                                ws.Cell(r, 7).Value = null;
                                ws.Cell(r, 8).Value = null;
                                ws.Cell(r, 9).Value = null;
                                ws.Cell(r, 10).Value = null;
                                ws.Cell(r, 11).Value = d1.budget;
                                ws.Cell(r, 12).Value = d1.price_1;
                                ws.Cell(r, 13).Value = d1.price_2;
                                ws.Cell(r, 14).Value = d1.price_3;
                                ws.Cell(r, 15).Value = d1.price_4;
                                ws.Cell(r, 16).Value = d1.price_5;
                                ws.Cell(r, 17).Value = null;
                                ws.Cell(r, 18).Value = null;
                                ws.Cell(r, 19).Value = null;

                                ws.Cell(r, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                ws.Cell(r, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                                ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Font.FontName = "TH Sarabun New";
                                ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Font.FontSize = 11;
                                ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Alignment.WrapText = true;
                                ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Fill.BackgroundColor = XLColor.LavenderPurple;

                                ws.Cell(r, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(r, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                ws.Cell(r, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Cell(r, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Cell(r, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Cell(r, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Cell(r, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Cell(r, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                ws.Cell(r, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 18).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                ws.Cell(r, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                                ws.Range(ws.Cell(r, 11), ws.Cell(r, 16)).Style.NumberFormat.SetFormat("#,#");
                                r++;
                            }

                            foreach (var d2 in d1.data)
                            {
                                // Color 4 group rows are labelled with list, use a green fill, and
                                // come directly before their items.
                                if (d2.color == 4)
                                {
                                    ws.Cell(r, 1).Value = null;
                                    ws.Cell(r, 2).Value = d2.list;
                                    ws.Cell(r, 3).Value = null;
                                    ws.Cell(r, 4).Value = null;
                                    ws.Cell(r, 5).Value = null;
                                    ws.Cell(r, 6).Value = null;
                                    ws.Cell(r, 7).Value = null;
                                    ws.Cell(r, 8).Value = null;
                                    ws.Cell(r, 9).Value = null;
                                    ws.Cell(r, 10).Value = null;
                                    ws.Cell(r, 11).Value = d2.budget;
                                    ws.Cell(r, 12).Value = d2.price_1;
                                    ws.Cell(r, 13).Value = d2.price_2;
                                    ws.Cell(r, 14).Value = d2.price_3;
                                    ws.Cell(r, 15).Value = d2.price_4;
                                    ws.Cell(r, 16).Value = d2.price_5;
                                    ws.Cell(r, 17).Value = null;
                                    ws.Cell(r, 18).Value = null;
                                    ws.Cell(r, 19).Value = null;
                                    ws.Cell(r, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Font.FontName = "TH Sarabun New";
                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Font.FontSize = 11;
                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Alignment.WrapText = true;
                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Fill.BackgroundColor = XLColor.GrannySmithApple;

                                    ws.Cell(r, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    ws.Cell(r, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    ws.Cell(r, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 18).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                                    ws.Range(ws.Cell(r, 11), ws.Cell(r, 16)).Style.NumberFormat.SetFormat("#,#");
                                    r++;

                                }

                                foreach (var d3 in d2.data)
                                {
                                    ws.Cell(r, 1).Value = count;
                                    count++;
                                    ws.Cell(r, 2).Value = d3.list;
                                    ws.Cell(r, 3).Value = d3.total;
                                    ws.Cell(r, 4).Value = d3.lesser;
                                    ws.Cell(r, 5).Value = d3.between;
                                    ws.Cell(r, 6).Value = d3.over;
                                    ws.Cell(r, 7).Value = d3.problem;
                                    ws.Cell(r, 8).Value = d3.type_1;
                                    ws.Cell(r, 9).Value = d3.type_2;
                                    ws.Cell(r, 10).Value = d3.renovated;
                                    ws.Cell(r, 11).Value = d3.budget;
                                    ws.Cell(r, 12).Value = d3.price_1;
                                    ws.Cell(r, 13).Value = d3.price_2;
                                    ws.Cell(r, 14).Value = d3.price_3;
                                    ws.Cell(r, 15).Value = d3.price_4;
                                    ws.Cell(r, 16).Value = d3.price_5;
                                    ws.Cell(r, 17).Value = d3.boq;
                                    ws.Cell(r, 18).Value = d3.image;
                                    ws.Cell(r, 19).Value = d3.description;
                                    ws.Cell(r, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 9).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 10).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 11).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 12).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 13).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 14).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 15).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 16).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 17).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 18).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                    ws.Cell(r, 19).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Font.FontName = "TH Sarabun New";
                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Font.FontSize = 11;
                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Alignment.WrapText = true;
                                    ws.Range(ws.Cell(r, 1), ws.Cell(r, 19)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;

                                    // Counts and type values are centred, problem and description
                                    // text are left-aligned, the money columns K to P are
                                    // right-aligned, and boq and image are centred.
                                    ws.Cell(r, 1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    ws.Cell(r, 3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                                    ws.Cell(r, 8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 11).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 12).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 13).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 14).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 15).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 16).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right;
                                    ws.Cell(r, 17).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 18).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                    ws.Cell(r, 19).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                                    // Item rows share the K to P number format with the group
                                    // rows, so figures look the same at every level.
                                    ws.Range(ws.Cell(r, 11), ws.Cell(r, 16)).Style.NumberFormat.SetFormat("#,#");
                                    // r advances once per item, so the next item or group row
                                    // starts directly beneath.
                                    r++;
                                }
                            }
                        }
                    }

                }

                // The workbook is serialised and its bytes copied out before the stream and the
                // workbook are disposed. The download name takes the form
                // building_yyyyMMddHHmmss.xlsx, using the server's local time.
                using (var stream = new MemoryStream())
                {
                    workbook.SaveAs(stream);
                    var content = stream.ToArray();
                    var date = DateTime.Now.ToString("yyyyMMddHHmmss");
                    return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "building_" + date + ".xlsx");
                }
            }
        }

    }
}
