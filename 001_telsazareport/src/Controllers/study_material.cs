/*
 * Builds the ง.7 study-plan report as an Excel workbook from a posted study_material body and
 * returns it as a downloadable .xlsx file. A single POST action does the work in a fixed order:
 * two merged title rows, a three-row header in rows 3 to 5, detail rows from row 6 downward, and
 * finally serialization of the workbook into memory. The detail rows come from three nested lists
 * (data1, data2, data3), walked depth first with one shared row counter, so the order of the lists
 * in the request is the order of the rows in the sheet. All text is set in TH SarabunPSK at size
 * 16.
 */
using System;
using System.Linq;
using braberio.Models;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Hosting;
using System.IO;
using ClosedXML;
using ClosedXML.Excel;
using FastReport;
using FastReport.Utils;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    /// <summary>
    /// The Swagger tag only groups this controller's endpoints in the generated API documentation;
    /// it has no effect on routing or on the output.
    /// </summary>
    [SwaggerTag("สำหรับรายงาน ง.7")]
    public class studymaterial : Controller
    {
        private readonly Setting _setting;

        /// <summary>
        /// ASP.NET Core resolves Setting from the dependency-injection container each time it
        /// creates this controller for a request.
        /// </summary>
        public studymaterial(Setting setting){
            _setting = setting;
        }

        /// <summary>
        /// A POST to reports/study_material/{type} binds the request body into study_material and
        /// answers with the file. The ApiExplorerSettings group places the endpoint in the
        /// "reports" section of the API explorer.
        /// </summary>
        [HttpPost]
        [Route("reports/study_material/{type}")]        
        [ApiExplorerSettings(GroupName = "reports")]                       
        public IActionResult GetMaterialReport([FromRoute]string type,[FromBody] study_material _study_material){

            // The workbook lives only in memory. Nothing reaches the client until SaveAs writes it
            // to the stream at the end of the method, so every cell must be written before that
            // point.
            var workbook = new XLWorkbook();
            var sheet = workbook.Worksheets.Add("ง.7");

            // Title
            sheet.Range("A1:J1").Merge().Value = "แบบฟอร์มแผนการเรียน คณะ"+ _study_material.faculty +"ปีงบประมาณ "+ _study_material.budget_year;   
            // Merge returns the merged range, so the title text lands in A1 and spans all ten
            // report columns. Faculty and budget year are concatenated exactly as received, and in
            // C# a null string concatenates as empty, leaving just a gap in the title.
            sheet.Range("A1:J1").Style.Alignment.WrapText = true;
            sheet.Range("A1:J1").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet.Range("A1:J1").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            // The font is set on A1 alone because a merged range displays the formatting of its
            // top-left cell.
            sheet.Cell("A1").Style.Font.FontName = "TH SarabunPSK";
            sheet.Cell("A1").Style.Font.FontSize = 16;
            sheet.Range("A1:J1").Style.Font.Bold = true;

            // The second title row repeats the faculty after the product name and uses the same
            // merge-and-style sequence as row 1.
            sheet.Range("A2:J2").Merge().Value = "ผลผลิต "+ _study_material.product + " คณะ "+ _study_material.faculty;   
            sheet.Range("A2:J2").Style.Alignment.WrapText = true;
            sheet.Range("A2:J2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet.Range("A2:J2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet.Cell("A2").Style.Font.FontName = "TH SarabunPSK";
            sheet.Cell("A2").Style.Font.FontSize = 16;
            sheet.Range("A2:J2").Style.Font.Bold = true;   

            // Header

            // ภาคการศึกษา
            sheet.Range("A3:A5").Merge().Value = "ภาคการศึกษา";  
            // Columns A and B are merged down rows 3 to 5 so their labels stand level with the
            // three-row header used by columns C to J.
            sheet.Range("A3:A5").Style.Font.FontName = "TH SarabunPSK";
            sheet.Range("A3:A5").Style.Font.FontSize = 16;
            sheet.Range("A3:A5").Style.Font.Bold = true; 
            sheet.Range("A3:A5").Style.Alignment.WrapText = true;
            // นักศึกษา
            sheet.Range("B3:B5").Merge().Value = "นักศึกษา";  
            sheet.Range("B3:B5").Style.Font.FontName = "TH SarabunPSK";
            sheet.Range("B3:B5").Style.Font.FontSize = 16;
            sheet.Range("B3:B5").Style.Font.Bold = true; 
            sheet.Range("B3:B5").Style.Alignment.WrapText = true;
            // พื้นที่เขตการศึกษา
            sheet.Range("C3:F4").Merge().Value = "พื้นที่เขตการศึกษา";  
            // C3:F4 is a group label spanning four campus columns, and each campus gets its own
            // cell in row 5 below it.
            sheet.Range("C3:F4").Style.Font.FontName = "TH SarabunPSK";
            sheet.Range("C3:F4").Style.Font.FontSize = 16;
            sheet.Range("C3:F4").Style.Font.Bold = true;  
            sheet.Range("C3:F4").Style.Alignment.WrapText = true;  
            sheet.Range("C3:F4").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet.Range("C3:F4").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            //    เพาะช่าง
            sheet.Cell("C5").Value = "เพาะช่าง";  
            // The campus order C, D, E, F here must match the order in which the detail rows write
            // pohchang, bophitphimuk, salaya and klai_kangwon. Reordering one without the other
            // mislabels the figures.
            sheet.Cell("C5").Style.Font.FontName = "TH SarabunPSK";
            sheet.Cell("C5").Style.Font.FontSize = 16;
            sheet.Cell("C5").Style.Font.Bold = true; 
            sheet.Cell("C5").Style.Alignment.WrapText = true;
            //    บพิตรพิมุข
            sheet.Cell("D5").Value = "บพิตรพิมุข จักรวรรดิ";  
            sheet.Cell("D5").Style.Font.FontName = "TH SarabunPSK";
            sheet.Cell("D5").Style.Font.FontSize = 16;
            sheet.Cell("D5").Style.Font.Bold = true;
            sheet.Cell("D5").Style.Alignment.WrapText = true; 
            //    ศาลายา
            sheet.Cell("E5").Value = "ศาลายา";  
            sheet.Cell("E5").Style.Font.FontName = "TH SarabunPSK";
            sheet.Cell("E5").Style.Font.FontSize = 16;
            sheet.Cell("E5").Style.Font.Bold = true;
            sheet.Cell("E5").Style.Alignment.WrapText = true;
            //    วังไกลกังวล
            sheet.Cell("F5").Value = "วังไกลกังวล";  
            sheet.Cell("F5").Style.Font.FontName = "TH SarabunPSK";
            sheet.Cell("F5").Style.Font.FontSize = 16;
            sheet.Cell("F5").Style.Font.Bold = true;
            sheet.Cell("F5").Style.Alignment.WrapText = true;
            // รวม 
            //    รวม สายวิทย์
            sheet.Range("G3:G4").Merge().Value = "รวม สายวิทย์";  
            // G and H merge only rows 3 to 4. This leaves row 5 free for the column markers (1)
            // and (2), which the cost labels in I5 and J5 refer to.
            sheet.Range("G3:G4").Style.Font.FontName = "TH SarabunPSK";
            sheet.Range("G3:G4").Style.Font.FontSize = 16;
            sheet.Range("G3:G4").Style.Font.Bold = true;  
            // Wrap text is set on the top-left cell only, because that cell governs how the merged
            // G3:G4 block is displayed.
            sheet.Cell("G3").Style.Alignment.WrapText = true;
            sheet.Cell("G5").Value = "(1)";  
            sheet.Cell("G5").Style.Font.FontName = "TH SarabunPSK";
            sheet.Cell("G5").Style.Font.FontSize = 16;
            sheet.Cell("G5").Style.Font.Bold = true;
            sheet.Cell("G5").Style.Alignment.WrapText = true;
            //    รวม สังคม
            sheet.Range("H3:H4").Merge().Value = "รวม สายสังคม";  
            sheet.Range("H3:H4").Style.Font.FontName = "TH SarabunPSK";
            sheet.Range("H3:H4").Style.Font.FontSize = 16;
            sheet.Range("H3:H4").Style.Font.Bold = true;
            sheet.Cell("H3").Style.Alignment.WrapText = true;
            sheet.Cell("H5").Value = "(2)";  
            sheet.Cell("H5").Style.Font.FontName = "TH SarabunPSK";
            sheet.Cell("H5").Style.Font.FontSize = 16;
            sheet.Cell("H5").Style.Font.Bold = true;
            sheet.Cell("H5").Style.Alignment.WrapText = true;
            // อัตราค่าสอน 
            //    อัตราค่าสอน สายวิทย์
            sheet.Range("I3:I4").Merge().Value = "อัตราค่าสอน สายวิทย์";  
            sheet.Range("I3:I4").Style.Font.FontName = "TH SarabunPSK";
            sheet.Range("I3:I4").Style.Font.FontSize = 16;
            sheet.Range("I3:I4").Style.Font.Bold = true;   
            sheet.Cell("I3").Style.Alignment.WrapText = true;
            sheet.Cell("I5").Value = "(1) x 175 = (3)";  
            sheet.Cell("I5").Style.Font.FontName = "TH SarabunPSK";
            sheet.Cell("I5").Style.Font.FontSize = 16;
            sheet.Cell("I5").Style.Font.Bold = true;
            sheet.Cell("I5").Style.Alignment.WrapText = true;
            //    อัตราค่าสอน สายสังคม
            sheet.Range("J3:J4").Merge().Value = "อัตราค่าสอน สายสังคม";  
            sheet.Range("J3:J4").Style.Font.FontName = "TH SarabunPSK";
            sheet.Range("J3:J4").Style.Font.FontSize = 16;
            sheet.Range("J3:J4").Style.Font.Bold = true;  
            sheet.Cell("J3").Style.Alignment.WrapText = true;
            sheet.Cell("J5").Value = "(2) x 125 = (4)";  
            sheet.Cell("J5").Style.Font.FontName = "TH SarabunPSK";
            sheet.Cell("J5").Style.Font.FontSize = 16;
            sheet.Cell("J5").Style.Font.Bold = true;
            sheet.Cell("J5").Style.Alignment.WrapText = true;
            // Style Header
            sheet.Range("A3:J5").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
            sheet.Range("A3:J5").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
            sheet.Range("A3:J5").Style.Fill.BackgroundColor = XLColor.Gainsboro;

            // The bottom border under C3:F4 separates the campus group label from the campus names
            // in row 5. The outside border then boxes the header. Left and right borders set on a
            // range apply to every cell in it, which draws the vertical lines between columns.
            sheet.Range("C3:F4").Style.Border.BottomBorder = XLBorderStyleValues.Thin;
            sheet.Range("A3:J5").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
            sheet.Range("A3:J5").Style.Border.LeftBorder = XLBorderStyleValues.Thin;
            sheet.Range("A3:J5").Style.Border.RightBorder = XLBorderStyleValues.Thin;

            // Widths are in Excel character units. Column B is the widest because it carries the
            // year-class label and the student text of each detail row.
            sheet.Column(1).Width = 20;
            sheet.Column(2).Width = 40; 
            sheet.Column(3).Width = 15;
            sheet.Column(4).Width = 15; 
            sheet.Column(5).Width = 15;
            sheet.Column(6).Width = 15;
            sheet.Column(7).Width = 15;
            sheet.Column(8).Width = 15;
            sheet.Column(9).Width = 15;
            sheet.Column(10).Width = 15;

            // Only row 3 gets a fixed height of 20 points; rows 4 and 5 keep the default height.
            var row = sheet.Row(3);
            row.Height = 20;

            

            // row_detail is the single cursor for all detail output. It starts just under the
            // header and advances once per data2 item and once per data3 item, never once per
            // data1 item.
            int row_detail = 6;
            if(_study_material!=null){

                // Example: one data1 entry whose two data2 entries each hold three data3 entries
                // fills the rows as follows. Row 6 gets the semester label plus the first year
                // class, rows 7 to 9 the data3 rows, row 10 the second year class with column A
                // left empty, and rows 11 to 13 its data3 rows. The next data1 entry starts at row
                // 14. If an entry's data2 is empty, its semester label stays at the current row
                // and the next entry overwrites it, since row_detail does not move.
                foreach(var x in _study_material.data1){
                    // ภาคการศึกษา
                    sheet.Cell(row_detail,1).Value = "ภาคการศึกษา "+x.academic_semester+"/"+x.academic_year;
                    foreach(var j in x.data2){
                        // ชั้นปีที่
                        sheet.Cell(row_detail,2).Value = "ชั้นปีที่ "+j.year_class+" (รหัส "+x.academic_year+")";  

                        // Style Detail Type1
                        sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Font.FontName = "TH SarabunPSK";
                        sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Font.FontSize = 16;
                        sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Alignment.WrapText = true;
                        sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                        sheet.Cell(row_detail,1).Style.Font.Bold = true;
                        sheet.Cell(row_detail,2).Style.Font.Bold = true;
                        sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                        sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Border.RightBorder = XLBorderStyleValues.Thin;
                        sheet.Cell(row_detail,1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        sheet.Cell(row_detail,2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
                        sheet.Cell(row_detail,3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        sheet.Cell(row_detail,4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        sheet.Cell(row_detail,5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        sheet.Cell(row_detail,6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        sheet.Cell(row_detail,7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        sheet.Cell(row_detail,8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        sheet.Cell(row_detail,9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        sheet.Cell(row_detail,10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                        // Columns C to J are typed as numbers with the format "#,#", which inserts
                        // thousands separators; for example, 1750 displays as 1,750. Under this
                        // format a zero value displays as an empty cell.
                        sheet.Range(sheet.Cell(row_detail,3),sheet.Cell(row_detail,10)).SetDataType(XLDataType.Number);
                        sheet.Range(sheet.Cell(row_detail,3),sheet.Cell(row_detail,10)).Style.NumberFormat.SetFormat("#,#");
                        // The cursor moves past the heading row so that the first data3 row starts
                        // directly beneath it.
                        row_detail++;

                        foreach(var t in j.data3){

                            // The == operator compares strings ordinally and case-sensitively.
                            // Only these two exact labels select the total-row branch; any other
                            // text, including the same words with extra spaces, is written as an
                            // ordinary detail row.
                            if(t.academic_semester == "รวม" || t.academic_semester == "รวม 1 ปีภาคการศึกษา" ){

                                // รวม และ รวม 1 ภาคการศึกษา 
                                sheet.Cell(row_detail,1).Value = t.academic_semester; 
                                // A total row always leaves column B empty, even if the item
                                // carries a student value.
                                sheet.Cell(row_detail,2).Value = null;
                                // The values go into columns C to J in the same order as the
                                // header: four campuses, two sums, then the two cost figures.
                                sheet.Cell(row_detail,3).Value = t.pohchang; 
                                sheet.Cell(row_detail,4).Value = t.bophitphimuk;
                                sheet.Cell(row_detail,5).Value = t.salaya;
                                sheet.Cell(row_detail,6).Value = t.klai_kangwon; 
                                sheet.Cell(row_detail,7).Value = t.sum_science; 
                                sheet.Cell(row_detail,8).Value = t.sum_social; 
                                sheet.Cell(row_detail,9).Value = t.cost_science; 
                                sheet.Cell(row_detail,10).Value = t.cost_social; 
                                sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Font.FontName = "TH SarabunPSK";
                                sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Font.FontSize = 16;
                                sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Alignment.WrapText = true;
                                sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                // The whole total row is bold, which sets it apart from detail
                                // rows, where only column A is bold.
                                sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Font.Bold = true;

                                sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                                sheet.Cell(row_detail,1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                sheet.Cell(row_detail,2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                                sheet.Cell(row_detail,3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                sheet.Cell(row_detail,4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                sheet.Cell(row_detail,5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                sheet.Cell(row_detail,6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                                sheet.Cell(row_detail,7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                sheet.Cell(row_detail,8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                sheet.Cell(row_detail,9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                sheet.Cell(row_detail,10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                                // The total row gets the same numeric typing and thousands format
                                // as the heading and detail rows, so totals line up visually with
                                // the figures above them.
                                sheet.Range(sheet.Cell(row_detail,3),sheet.Cell(row_detail,10)).SetDataType(XLDataType.Number);
                                sheet.Range(sheet.Cell(row_detail,3),sheet.Cell(row_detail,10)).Style.NumberFormat.SetFormat("#,#");
                            }
                            else{

                                // สาขา 
                                sheet.Cell(row_detail,1).Value = t.academic_semester; 

                                // นักศึกษา
                                sheet.Cell(row_detail,2).Value = t.student; 

                                // เพาะช่าง
                                sheet.Cell(row_detail,3).Value = t.pohchang; 
                                // บพิตรพิมุข
                                sheet.Cell(row_detail,4).Value = t.bophitphimuk;
                                // ศาลายา
                                sheet.Cell(row_detail,5).Value = t.salaya;
                                // วังไกลกังวล
                                sheet.Cell(row_detail,6).Value = t.klai_kangwon; 

                                // รวม สายวิทย์
                                sheet.Cell(row_detail,7).Value = t.sum_science; 
                                // รวม สายสังคม
                                sheet.Cell(row_detail,8).Value = t.sum_social; 
                                // อัตราค่าสอน สายวิทย์
                                sheet.Cell(row_detail,9).Value = t.cost_science; 
                                // อัตราค่าสอน สายสังคม
                                sheet.Cell(row_detail,10).Value = t.cost_social; 

                                // Style Detail
                                sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Font.FontName = "TH SarabunPSK";
                                // Detail rows repeat the heading-row styling, but only column A is
                                // bolded, while column B holds the student text left-aligned.
                                sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Font.FontSize = 16;
                                sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Alignment.WrapText = true;
                                sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
                                sheet.Cell(row_detail,1).Style.Font.Bold = true;

                                sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
                                sheet.Range(sheet.Cell(row_detail,1),sheet.Cell(row_detail,10)).Style.Border.RightBorder = XLBorderStyleValues.Thin;

                                sheet.Cell(row_detail,1).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                sheet.Cell(row_detail,2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

                                sheet.Cell(row_detail,3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                sheet.Cell(row_detail,4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                sheet.Cell(row_detail,5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                sheet.Cell(row_detail,6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                                sheet.Cell(row_detail,7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                sheet.Cell(row_detail,8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                sheet.Cell(row_detail,9).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;
                                sheet.Cell(row_detail,10).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center;

                                // The number type and "#,#" format on C to J apply to values that
                                // were already written, so all three row kinds render their
                                // figures the same way.
                                sheet.Range(sheet.Cell(row_detail,3),sheet.Cell(row_detail,10)).SetDataType(XLDataType.Number);
                                sheet.Range(sheet.Cell(row_detail,3),sheet.Cell(row_detail,10)).Style.NumberFormat.SetFormat("#,#");
                            }
                            // Exactly one sheet row is used per data3 item, whichever branch wrote
                            // it.
                            row_detail++;
                        }            
                    }
                    
                }
            }

            // ToArray copies the saved bytes into a new array, so content remains valid after the
            // using block disposes the stream.
            using (var stream = new MemoryStream()){
                workbook.SaveAs(stream);                
                var content = stream.ToArray();
                // The timestamp comes from the server's local clock as 14 digits, from year down
                // to second. Two downloads within the same second receive the same file name.
                var current_date = DateTime.Now.ToString("yyyyMMddHHmmss");
                // Passing a byte array with a download name makes ASP.NET Core return a
                // FileContentResult. It sends the spreadsheet MIME type and a Content-Disposition
                // header naming the file.
                return File(content, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "study_material_"+current_date+".xlsx");
            }
        }        
    }
}
