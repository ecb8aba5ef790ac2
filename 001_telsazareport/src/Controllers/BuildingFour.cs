/*
 * Builds one filled-in building report from a single posted building_four object and returns it as
 * a file. The object is changed in place in several steps. Totals are summed over its usage,
 * budget limit and expense lists. Numeric strings in basic_information and boq get thousands
 * separators. Each boq entry gets Thai text lines chosen by its is_data flag. The object is then
 * wrapped in a one-element list and bound to the building_fours.frx template, then exported in the
 * format named by the route.
 */
using System.Data;
using System.Linq;
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;
using System.IO;
using FastReport.Export.Pdf;
using FastReport;
using FastReport.Data;
using braberio.Models;
using FastReport.Export.Mht;
using FastReport.Export.Image;
using FastReport.Export.OoXML;
using FastReport.Export.Html;
using FastReport.Export.RichText;
using FastReport.Export.Csv;
using Swashbuckle.AspNetCore.Annotations;
using System.Collections.Generic;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงาน ง.4")]
    public class BuildingFour : Controller
    {
        private readonly Setting _setting;
        /// <summary>
        /// Setting comes from dependency injection and supplies report_path, the folder prefix the
        /// template file name is appended to.
        /// </summary>
        public BuildingFour(Setting setting)
        {
            _setting = setting;
        }
        [HttpPost]
        [Route("reports/building_four/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
            public IActionResult GetBuildingFourReport (
                [FromRoute] string type,
                [FromBody] Models.building_four building_fours
           )
            {
                // VAT is applied as amount * 7 / 100 in the expense step below.
                var ratevat = 7;
                var divvat = 100;
                foreach (var item in building_fours.building_type)
                {
                    // Building types whose usage_per_target is null are skipped. When a type has
                    // one, the totals still flatten the lists of all building types, so every pass
                    // writes the same document-wide values.
                    if (item.usage_per_target != null)
                    {
                        // The totals shift by one column: sum_year1 totals used_year, sum_year2
                        // totals year1, and so on up to sum_year6 from year5.
                        var usage_per_target = building_fours.building_type.Where(t => t.usage_per_target != null).SelectMany(t => t.usage_per_target);
                        var sum_year1 = usage_per_target.Where(d => d.used_year == d.used_year).Sum(o => o.used_year);
                        building_fours.sum_year1 = sum_year1;

                        var sum_year2 = usage_per_target.Where(d => d.year1 == d.year1).Sum(o => o.year1);
                        building_fours.sum_year2 = sum_year2;


                        var sum_year3 = usage_per_target.Where(d => d.year2 == d.year2).Sum(o => o.year2);
                        building_fours.sum_year3 = sum_year3;



                        var sum_year4 = usage_per_target.Where(d => d.year3 == d.year3).Sum(o => o.year3);
                        building_fours.sum_year4 = sum_year4;


                        var sum_year5 = usage_per_target.Where(d => d.year4 == d.year4).Sum(o => o.year4);
                        building_fours.sum_year5 = sum_year5;


                        var sum_year6 = usage_per_target.Where(d => d.year5 == d.year5).Sum(o => o.year5);
                        building_fours.sum_year6 = sum_year6;
                    }

                }
                foreach (var item in building_fours.budget_limit)
                {
                    if (item != null)
                    {
                        // The amount total covers every budget_limit row and is written on each
                        // non-null item.
                        var Sum_amount = building_fours.budget_limit.Where(d => d.amount == d.amount).Sum(o => o.amount);
                        building_fours.amount = Sum_amount;
                        // The outside total is written only when the current row has an
                        // outside_amount. The All check then resets it to null when no row has
                        // one, so the report gets null rather than a zero.
                        if (item.outside_amount != null)
                        {
                            var Sum_outside_amount = building_fours.budget_limit.Where(d => d.outside_amount == d.outside_amount).Sum(o => o.outside_amount);
                            building_fours.outside_amount = Sum_outside_amount;
                        }
                        if (building_fours.budget_limit.All(d => d.outside_amount == null))
                        {
                            building_fours.outside_amount = null;
                        }
                        // A row's total_amount is computed only when both parts are present;
                        // otherwise it keeps whatever value came in the request.
                        if (item.amount != null && item.outside_amount != null)
                        {
                            item.total_amount = item.amount + item.outside_amount;
                        }
                        // The total is summed after the current row's total_amount is set. The
                        // loop ends on the last row, so the final value includes every row
                        // computed along the way.
                        var Sum_total_amount = building_fours.budget_limit.Where(d => d.total_amount == d.total_amount).Sum(o => o.total_amount);
                        building_fours.total_amount = Sum_total_amount;
                    }
                }
                // Adds thousands separators to list strings of 4 to 8 characters; other lengths
                // stay as sent. Each loop body runs once, because the step equals the string
                // length.
                foreach (var item in building_fours.basic_information)
                {
                    var Main_list = item.list;
                    // Length 4 inserts at index 1: "1234" becomes "1,234"; lengths 5 and 6 insert
                    // at 2 and 3, giving "12,345" and "123,456".
                    if (Main_list.Length == 4)
                    {
                        for (int i = 1; i <= Main_list.Length - 1;)
                        {
                            item.list = Main_list.Insert(i, ",");
                            i = i + 4;
                        }
                    }
                    else if (Main_list.Length == 5)
                    {
                        for (int i = 2; i <= Main_list.Length - 1;)
                        {
                            item.list = Main_list.Insert(i, ",");
                            i = i + 5;
                        }
                    }
                    else if (Main_list.Length == 6)
                    {
                        for (int i = 3; i <= Main_list.Length - 1;)
                        {
                            item.list = Main_list.Insert(i, ",");
                            i = i + 6;
                        }
                    }
                    else if (Main_list.Length == 7)
                    {
                        // For 7 characters the second index, 5, counts the comma already inserted:
                        // "1234567" becomes "1,234567", then "1,234,567". For 8 characters,
                        // indexes 2 and 6 give "12,345,678".
                        for (int i = 1, j = 5; i <= Main_list.Length - 1; i = i + 7, j = j + 7)
                        {
                            item.list = Main_list.Insert(i, ",").Insert(j, ",");

                        }
                    }
                    else if (Main_list.Length == 8)
                    {
                        for (int i = 2, j = 6; i <= Main_list.Length - 1; i = i + 8, j = j + 8)
                        {
                            item.list = Main_list.Insert(i, ",").Insert(j, ",");

                        }
                    }
                }
                foreach (var item in building_fours.boq)
                {
                    // When is_data is "1", the have amount gets the same separator rule as above.
                    // text1 to text5 then state the amount in baht and the months for preparing,
                    // finishing and approving the BOQ and for the construction contract.
                    if (item.is_data == "1")
                    {
                        var Main_have = item.have;
                        if (Main_have.Length == 4)
                        {
                            for (int i = 1; i <= Main_have.Length - 1;)
                            {
                                item.have = Main_have.Insert(i, ",");
                                i = i + 4;
                            }
                        }
                        else if (Main_have.Length == 5)
                        {
                            for (int i = 2; i <= Main_have.Length - 1;)
                            {
                                item.have = Main_have.Insert(i, ",");
                                i = i + 5;
                            }
                        }
                        else if (Main_have.Length == 6)
                        {
                            for (int i = 3; i <= Main_have.Length - 1;)
                            {
                                item.have = Main_have.Insert(i, ",");
                                i = i + 6;
                            }
                        }
                        else if (Main_have.Length == 7)
                        {
                            for (int i = 1, j = 5; i <= Main_have.Length - 1; i = i + 7, j = j + 7)
                            {
                                item.have = Main_have.Insert(i, ",").Insert(j, ",");

                            }
                        }
                        else if (Main_have.Length == 8)
                        {
                            for (int i = 2, j = 6; i <= Main_have.Length - 1; i = i + 8, j = j + 8)
                            {
                                item.have = Main_have.Insert(i, ",").Insert(j, ",");

                            }
                        }


                        item.text1 = "- มี วงเงิน" + " " + item.have + " " + "บาท";

                        item.text2 = "- ดำเนินการจัดทำ BOQ เดือน" + " " + item.pending_boq_month;

                        item.text3 = "- BOQ แล้วเสร็จเดือน" + " " + item.done_boq_month;
                        item.text4 = "- ขออนุมัติ BOQ เดือน" + " " + item.approval_month;
                        item.text5 = "- ทำสัญญาก่อสร้าง" + "  " + "เดือน" + " " + item.construction_contract_month;
                    }
                    // When is_data is "2", text1 says there is none, text2 gives the expected
                    // month and year, and text3 the current step. Any other is_data value leaves
                    // the text fields as sent.
                    if (item.is_data == "2")
                    {
                        item.text1 = "- ไม่มี";
                        item.text2 = "- กรณีไม่มีคาดว่าจะแล้วเสร็จ เดือน" + " " + item.months + " " + "ปี" + " " + item.years;
                        item.text3 = "- ขณะนี้อยูในขั้นตอน" + " " + item.step;
                    }
                }
                  foreach (var item in building_fours.expense_category)
                {
                    if (item != null)
                    {
                        // The expense total covers all categories. VAT is 7 percent of it, so a
                        // total of 1000 gives total_expense_vat 70 and total_allexpense_vat 1070.
                        var total_expense = building_fours.expense_category.Where(d => d.amount == d.amount).Sum(o => o.amount);
                        building_fours.total_expense = total_expense;
                        building_fours.total_expense_vat = total_expense * ratevat/divvat;
                        building_fours.total_allexpense_vat= building_fours.total_expense + building_fours.total_expense_vat;
                    }
                }

                // RegisterData takes a collection, so the single document becomes a one-row data
                // source named "building_four" for the template.
                var data = new List<Models.building_four>
                {
                    building_fours
                };
                var report = new Report();
                report.Load(_setting.report_path + "building_fours.frx");
                report.RegisterData(data, "building_four");
                report.Prepare();

                MemoryStream stream = new MemoryStream();
                switch (type)
                {
                    // "view" produces the same PDF as "pdf". "xls" and "xlsx" both produce the
                    // Excel 2007 export, and "doc" and "docx" the Word 2007 export.
                    case "view":
                    case "pdf":
                        var pdfExport = new FastReport.Export.Pdf.PDFExport();
                        report.Export(pdfExport, stream);
                        // Rewinding after Export lets File send the content from the start; the
                        // returned result disposes the stream after writing.
                        stream.Seek(0, SeekOrigin.Begin);
                        return File(stream, "application/pdf");
                    case "xls":
                    case "xlsx":
                        var excelExport = new FastReport.Export.OoXML.Excel2007Export();
                        report.Export(excelExport, stream);
                        stream.Seek(0, SeekOrigin.Begin);
                        return File(stream, "application/vnd.ms-excel");
                    case "mht":
                        var mhtExport = new FastReport.Export.Mht.MHTExport();
                        report.Export(mhtExport, stream);
                        stream.Seek(0, SeekOrigin.Begin);
                        return File(stream, "multipart/related");
                    case "csv":
                        var csvExport = new FastReport.Export.Csv.CSVExport();
                        report.Export(csvExport, stream);
                        stream.Seek(0, SeekOrigin.Begin);
                        return File(stream, "text/csv");
                    case "doc":
                    case "docx":
                        var wordExport = new FastReport.Export.OoXML.Word2007Export();
                        report.Export(wordExport, stream);
                        stream.Seek(0, SeekOrigin.Begin);
                        return File(stream, "application/vnd.ms-word");
                }
                // An unrecognised type returns 200 with no body.
                return Ok();



            }

        }
    }
