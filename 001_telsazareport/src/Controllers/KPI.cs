/*
 * Builds an Excel sheet of strategy indicators and targets from a posted kpi object and returns it
 * as a downloadable .xlsx file. The fixed two-row table header in rows 2–3, the column widths,
 * alignment and fonts are always written. When a body is present, the code also writes a title in
 * row 1 and a year-specific sub-header. It then walks header_data, each header's data and each
 * datum's data_detail, writing one row at a time from row 4 down. A single row cursor and two
 * counters carry state across all three loops. The finished workbook is saved to memory and sent
 * back with a timestamped file name.
 */
using System;
using System.IO;
using System.Linq;
using ClosedXML.Excel;
using FastReport;
using FastReport.Export.Pdf;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
	[SwaggerTag("สำหรับรายงานตัวชี้วัดและเป้าหมาย")]
	public class KPI : Controller
	{
		/// <summary>
		/// Supplied through the constructor when the controller is created for a request.
		/// </summary>
		private readonly Setting _setting;
		public KPI(Setting setting)
		{
			_setting = setting;
		}


		/// <summary>
		/// The body is bound from JSON into kpi. If it is missing or null, the response still holds
		/// a workbook, but with only the styled header rows 2–3 and no title, year text or data
		/// rows.
		/// </summary>
		[HttpPost, Route("reports/kpi/{type}"), ApiExplorerSettings(GroupName = "reports")]
		public IActionResult GetKpiReport([FromRoute] string type, [FromBody] kpi _kpi)
		{
			// A fresh workbook is built for every request. It holds a single sheet named kpi.
			var workbook = new XLWorkbook();
			var worksheet = workbook.Worksheets.Add("kpi");
			worksheet.Cell("A2").Value = "ประเด็นยุทธศาสตร์/เป้าหมายหลัก/ตัวชี้วัด";
			worksheet.Cell("A2").Style.Font.Bold = true;
			worksheet.Cell("A2").Style.Alignment.WrapText = true;
			// Merges A2 and A3 vertically so the label set on A2 just above spans both header
			// rows.
			worksheet.Range("A2:A3").Column(1).Merge();
			// B and C share one 2x2 header block because, in the data rows, B holds the running
			// sequence number and C the indicator name.
			worksheet.Range("B2:C3").Merge().Value = "ตัวชี้วัด";
			worksheet.Range("B2:C3").Style.Font.Bold = true;
			// D and E keep separate sub-headers in row 3. The row-2 cell above them gets its text
			// and merge later, and only when a body is present.
			worksheet.Range("D3").Value = "หน่วย";
			worksheet.Range("D3").Style.Font.Bold = true;
			worksheet.Range("E3").Value = "ค่าเป้าหมาย";
			worksheet.Range("E3").Style.Font.Bold = true;
			worksheet.Range("F2:F3").Merge().Value = "ผู้รับผิดชอบกำกับดูแล";
			worksheet.Range("G2:G3").Merge().Value = "ผู้รับผิดชอบในการปฎิบัติงาน";
			worksheet.Range("H2:H3").Merge().Value = "ผู้รวบรวมและรายงานผลตัวชี้วัด";
			worksheet.Range("F2:F3").Style.Font.Bold = true;
			worksheet.Range("G2:G3").Style.Font.Bold = true;
			worksheet.Range("H2:H3").Style.Font.Bold = true;

			worksheet.Range("A2:A3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			worksheet.Range("B2:C3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			worksheet.Range("B2:C3").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
			worksheet.Range("D2:E2").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			worksheet.Range("D3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			worksheet.Range("E3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			worksheet.Range("F2:F3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			worksheet.Cell("F2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
			worksheet.Range("G2:G3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			worksheet.Cell("G2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
			worksheet.Range("H2:H3").Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			worksheet.Cell("H2").Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;


			worksheet.Range("A2:A3").Style.Fill.BackgroundColor = XLColor.SkyBlue;
			worksheet.Range("B2:C3").Style.Fill.BackgroundColor = XLColor.SkyBlue;
			// D2:E3 is filled as a whole, so D2:E2 is coloured even when it stays empty and
			// unmerged.
			worksheet.Range("D2:E3").Style.Fill.BackgroundColor = XLColor.SkyBlue;			
			worksheet.Range("D3").Style.Fill.BackgroundColor = XLColor.SkyBlue;
			worksheet.Range("E3").Style.Fill.BackgroundColor = XLColor.SkyBlue;
			worksheet.Range("F2:F3").Style.Fill.BackgroundColor = XLColor.SkyBlue;
			worksheet.Range("G2:G3").Style.Fill.BackgroundColor = XLColor.SkyBlue;
			worksheet.Range("H2:H3").Style.Fill.BackgroundColor = XLColor.SkyBlue;

			worksheet.Range("A2:A3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
			worksheet.Range("B2:C3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
			worksheet.Range("B2:C3").Style.Border.TopBorder = XLBorderStyleValues.Thin;
			worksheet.Range("D2:E2").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
			worksheet.Range("D3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
			worksheet.Range("E3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
			worksheet.Range("F2:F3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
			worksheet.Range("G2:G3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
			worksheet.Range("H2:H3").Style.Border.OutsideBorder = XLBorderStyleValues.Thin;

			// B is kept narrow (5) because it only shows sequence numbers. F–H are widest because
			// they hold names of responsible people.
			worksheet.Column(1).Width = 22;
			worksheet.Column(2).Width = 5;
			worksheet.Column(3).Width = 30;
			worksheet.Column(4).Width = 10;
			worksheet.Column(5).Width = 20;
			worksheet.Column(6).Width = 40;
			worksheet.Column(7).Width = 40;
			worksheet.Column(8).Width = 40;
			// These column-wide settings also cover the data rows written further down. Cells
			// styled one by one later still get their own borders and wrapping on top of these.
			worksheet.Column(2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			worksheet.Column(3).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			worksheet.Column(4).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			worksheet.Column(5).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			worksheet.Column(6).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			worksheet.Column(7).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
			worksheet.Column(8).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;

			worksheet.Column(2).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
			worksheet.Column(3).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
			worksheet.Column(4).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
			worksheet.Column(5).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
			worksheet.Column(6).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
			worksheet.Column(7).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
			worksheet.Column(8).Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;


			worksheet.Column(1).Style.Font.FontName = "TH Sarabun New";
			worksheet.Column(1).Style.Font.FontSize = 16;
			worksheet.Column(2).Style.Font.FontName = "TH Sarabun New";
			worksheet.Column(2).Style.Font.FontSize = 16;
			worksheet.Column(3).Style.Font.FontName = "TH Sarabun New";
			worksheet.Column(3).Style.Font.FontSize = 16;
			worksheet.Column(4).Style.Font.FontName = "TH Sarabun New";
			worksheet.Column(4).Style.Font.FontSize = 16;
			worksheet.Column(5).Style.Font.FontName = "TH Sarabun New";
			worksheet.Column(5).Style.Font.FontSize = 16;
			worksheet.Column(6).Style.Font.FontName = "TH Sarabun New";
			worksheet.Column(6).Style.Font.FontSize = 16;
			worksheet.Column(7).Style.Font.FontName = "TH Sarabun New";
			worksheet.Column(7).Style.Font.FontSize = 16;
			worksheet.Column(8).Style.Font.FontName = "TH Sarabun New";
			worksheet.Column(8).Style.Font.FontSize = 16;

			// number is the next sheet row to write and starts at 4, below the two header rows.
			// issue rises only when a header_1 row is written. seq numbers detail rows across the
			// whole report and is never reset. For example, two headers with three details each
			// give seq values 1 to 6.
			int number = 4, issue = 1, seq = 1;
			if (_kpi != null)
			{
				// The title spans A1:H1 with the academic year placed in the text. A null year
				// adds nothing to the concatenated string.
				worksheet.Range("A1:H1").Merge().Value = "ตัวชี้วัดและเป้าหมายตามแผนปฏิบัติราชการประจำปี พ.ศ. " + _kpi.academic_year + " มหาวิทยาลัยตัวอย่าง";
				worksheet.Range("A1:H1").Merge().Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left;
				worksheet.Range("A1:H1").Merge().Style.Alignment.Vertical = XLAlignmentVerticalValues.Center;
				worksheet.Cell("A1").Style.Font.Bold = true;
				worksheet.Cell("A1").Style.Font.FontName = "TH Sarabun New";
				worksheet.Cell("A1").Style.Font.FontSize = 16;

				// Substring(2, 2) takes the third and fourth characters of academic_year, so
				// "2566" gives "66". A year shorter than four characters throws
				// ArgumentOutOfRangeException, and a null year throws NullReferenceException,
				// which fails the whole request.
				worksheet.Range("D2:E2").Merge().Value = "ค่าเป้าหมาย ปี " + (_kpi.academic_year.Substring(2, 2));
				worksheet.Range("D2:E2").Style.Font.Bold = true;

				// Rows follow the order of header_data. Each header can add an issue row, a goal
				// row and then its indicator rows.
				foreach (var header in _kpi.header_data)
				{
					// The issue row is written only for a non-empty header_1. Its label in column
					// A carries the issue counter, so headers without header_1 leave no gaps in
					// the numbering.
					if (header.header_1 != null && header.header_1 != "")
					{
						string strIssue = "ประเด็นยุทธ์ศาสตร์ที่ " + issue.ToString() + " :";
						issue++;
						// SetValue returns the cell, which lets the bold style go straight onto
						// the label cell.
						worksheet.Cell(number, 1).SetValue(strIssue).Style.Font.Bold = true;

						worksheet.Cell(number, 2).Value = header.header_1;

						worksheet.Cell(number, 1).Style.Fill.BackgroundColor = XLColor.Bisque;
						worksheet.Cell(number, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

						// B through H become one merged cell so the long header text has the full
						// width. The thin border then outlines C..H, which lies inside that merged
						// area.
						worksheet.Range(worksheet.Cell(number, 2), worksheet.Cell(number, 8)).Merge().Style.Fill.BackgroundColor = XLColor.Bisque;
						worksheet.Range(worksheet.Cell(number, 3), worksheet.Cell(number, 8)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;



						worksheet.Cell(number, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify;
						number += 1;

					}

					// This row does not depend on header_1: a header may add either row, both or
					// neither. The issue counter is not touched here.
					if (header.header_2 != null && header.header_2 != "")
					{						
						string strHeader2 = "เป้าหมายหลัก :";
						worksheet.Cell(number, 1).SetValue(strHeader2).Style.Font.Bold = true;
	
						worksheet.Cell(number, 2).Value = header.header_2;


						worksheet.Cell(number, 1).Style.Fill.BackgroundColor = XLColor.LavenderBlush;
						worksheet.Cell(number, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Medium;

						worksheet.Range(worksheet.Cell(number, 2), worksheet.Cell(number, 8)).Merge().Style.Fill.BackgroundColor = XLColor.LavenderBlush;
						worksheet.Range(worksheet.Cell(number, 3), worksheet.Cell(number, 8)).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
						// The top borders on A and B give a line between this row and an issue row
						// directly above it.
						worksheet.Cell(number, 2).Style.Border.TopBorder = XLBorderStyleValues.Thin;
						worksheet.Cell(number, 1).Style.Border.TopBorder = XLBorderStyleValues.Thin;

						worksheet.Cell(number, 2).Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Justify;
						number += 1;


					}

					// A datum with a non-empty type name first gets a category row merged across
					// A:H. Without a name, its details follow the previous row directly.
					foreach (var datum in header.data)
					{
						if (datum.indicator_type_name_th != null && datum.indicator_type_name_th != "")
						{
							worksheet.Cell(number, 1).Value = "ตัวชี้วัดกลยุทธ์ : " + datum.indicator_type_name_th;
							worksheet.Cell(number, 1).Style.Fill.BackgroundColor = XLColor.Beige;
							worksheet.Range(worksheet.Cell(number, 1), worksheet.Cell(number, 8)).Merge().Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 1).Style.Font.Bold = true;
							number += 1;
						}
						// Each detail fills one row, with column A left empty but bordered. For
						// example, after an issue row at 4 and a goal row at 5, the first detail
						// goes to row 6 with seq 1.
						foreach (var data_detail in datum.data_detail)
						{
							worksheet.Cell(number, 2).Value = seq;
							worksheet.Cell(number, 3).Value = data_detail.name;
							worksheet.Cell(number, 4).Value = data_detail.unit;
							worksheet.Cell(number, 5).Value = data_detail.value;
							worksheet.Cell(number, 6).Value = data_detail.responsible_person;
							worksheet.Cell(number, 7).Value = data_detail.responsible_work;
							worksheet.Cell(number, 8).Value = data_detail.collector;


							// OutsideBorder on a single cell already sets all four sides, so the
							// Left and Right lines repeat that. WrapText lets long text wrap
							// within the fixed column widths.
							worksheet.Cell(number, 1).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 1).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 1).Style.Border.RightBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 1).Style.Alignment.WrapText = true;

							worksheet.Cell(number, 2).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 2).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 2).Style.Border.RightBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 2).Style.Alignment.WrapText = true;

							worksheet.Cell(number, 3).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 3).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 3).Style.Border.RightBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 3).Style.Alignment.WrapText = true;

							worksheet.Cell(number, 4).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 4).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 4).Style.Border.RightBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 4).Style.Alignment.WrapText = true;

							worksheet.Cell(number, 5).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 5).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 5).Style.Border.RightBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 5).Style.Alignment.WrapText = true;

							worksheet.Cell(number, 6).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 6).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 6).Style.Border.RightBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 6).Style.Alignment.WrapText = true;

							worksheet.Cell(number, 7).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 7).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 7).Style.Border.RightBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 7).Style.Alignment.WrapText = true;

							worksheet.Cell(number, 8).Style.Border.OutsideBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 8).Style.Border.LeftBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 8).Style.Border.RightBorder = XLBorderStyleValues.Thin;
							worksheet.Cell(number, 8).Style.Alignment.WrapText = true;

							// The row cursor and seq move together only here, so header and
							// category rows advance number without using up a sequence value.
							number += 1;
							seq += 1;

						}
					}
				}
			}

			// The sheet is saved into memory, and ToArray copies the bytes so the stream can be
			// disposed before the file result is sent. The name uses local server time to the
			// second, 14 digits, so two requests in the same second receive the same file name.
			using (MemoryStream stream = new MemoryStream())
			{
				workbook.SaveAs(stream);
				byte[] bytes = stream.ToArray();
				string write_Date = DateTime.Now.ToString("yyyyMMddHHmmss");
				return File(bytes, "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet", "kpi_" + write_Date + ".xlsx");
			}		
		}

	}
}
