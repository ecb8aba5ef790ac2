using System.Collections.Generic;
using System.IO;
using FastReport;
using FastReport.Export.Pdf;
using FastReport.Export.OoXML;
using FastReport.Export.Html;
using FastReport.Export.Mht;
using FastReport.Export.Xml;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Mvc;
using braberio.Models;
using braberio.Models.HrDevelopment;
using Swashbuckle.AspNetCore.Annotations;

namespace braberio.Controllers
{
    [SwaggerTag("สำหรับรายงาน งานพัฒนา")]
    public class HrDevelopment : Controller
    {
        private readonly Setting _setting;

        public HrDevelopment(Setting setting)
        {
            _setting = setting;
        }

        [HttpPost]
        [Route("reports/passer_join_project/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr1Report([FromRoute] string type,
                                           [FromBody] List<passer_join_project> _hr)
        {
            //Load report
            Report report = new FastReport.Report();
            report.Load(_setting.report_path + "passer_join_project.frx");

            // register your data
            report.RegisterData(_hr, "passer_join_project");
            report.Prepare();
            MemoryStream ms = new MemoryStream();

            switch (type)
            {
                case "pdf":
                    //export to pdf
                    PDFExport pdfexport = new PDFExport();
                    report.Export(pdfexport, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "application/pdf");

                case "xls":
                case "xlsx":
                    //export to Excel 2007
                    Excel2007Export excel2007 = new Excel2007Export();
                    report.Export(excel2007, ms);
                    ms.Seek(0, SeekOrigin.Begin);

                    return File(ms, "application/vnd.ms-excel");

                case "mht":
                    //export to Mht
                    MHTExport mht = new MHTExport();
                    report.Export(mht, ms);
                    ms.Seek(0, SeekOrigin.Begin);
                    return File(ms, "multipart/related");

                case "csv":
                    var csv = new FastReport.Export.Csv.CSVExport();
                    report.Export(csv , ms);
                    ms.Seek(0, SeekOrigin.Begin);

                    return File(ms, "text/csv");


                default:
                    return Ok();
            }
        }

        [HttpPost]
        [Route("reports/passer_join_project_agency/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr2Report([FromRoute] string type,
                                           [FromBody] List<passer_join_project_agency> _hr)
        {
            //Load report
            Report report = new FastReport.Report();
            report.Load(_setting.report_path + "passer_join_project_agency.frx");

            // register your data
            report.RegisterData(_hr, "passer_join_project_agency");
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");


                      default:
                          return Ok();
                  }
        }

        [HttpPost]
        [Route("reports/passer_join_project_person/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr3Report([FromRoute] string type,
            [FromBody] List<passer_join_project_agency> _hr)
        {
            //Load report
            Report report = new FastReport.Report();
            report.Load(_setting.report_path + "passer_join_project_person.frx");

            // register your data
            report.RegisterData(_hr, "passer_join_project_agency");
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");


                      default:
                          return Ok();
                  }
        }

        [HttpPost]
        [Route("reports/person_academic_supportlines/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr4Report([FromRoute] string type,
            [FromBody] List<person_academic_and_supportlines> _hr)
        {
            //Load report
            Report report = new FastReport.Report();
            report.Load(_setting.report_path + "person_academic_and_supportlines.frx");

            // register your data
            report.RegisterData(_hr, "person_academic_and_supportlines");
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");


                      default:
                          return Ok();
                  }
        }

        [HttpPost]
        [Route("reports/person_study_leave_scholarships/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr5Report([FromRoute] string type,
           [FromBody] List<person_study_leave_scholarships> _hr)
        {
            //Load report
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "study_leave_scholarships_person.frx");

            // register your data
            report.RegisterData(_hr, "person_study_leave_scholarships");
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");


                      default:
                          return Ok();
                  }

        }

        [HttpPost]
        [Route("reports/study_leave_scholarships_year/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr6Report([FromRoute] string type, [FromBody] study_leave_scholarships_year _hr)
        {
            //Load report
            List<study_leave_scholarships_year>  udt = new List<study_leave_scholarships_year>() { _hr };
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "study_leave_scholarships_year.frx");

            // register your data
            report.RegisterData(udt, "study_leave_scholarships_year");
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          return Ok();

                  }

        }

        [HttpPost]
        [Route("reports/return_perform_duties_year/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr7Report([FromRoute] string type, [FromBody] return_perform_duties_year _hr)
        {
            //Load report
            List<return_perform_duties_year>  udt = new List<return_perform_duties_year>() { _hr };
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "return_perform_duties_year.frx");

            // register your data
            report.RegisterData(udt, "return_perform_duties_year");
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          return Ok();

                  }

        }

        [HttpPost]
        [Route("reports/study_leave_expand_study_period/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr8Report([FromRoute] string type, [FromBody] study_leave_expand_study_period _hr)
        {
            //Load report
            List<study_leave_expand_study_period>  udt = new List<study_leave_expand_study_period>() { _hr };
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "study_leave_expand_study_period.frx");

            // register your data
            report.RegisterData(udt, "study_leave_expand_study_period");
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          return Ok();

                  }

        }

        [HttpPost]
        [Route("reports/study_report/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr9Report([FromRoute] string type, [FromBody] study_report _hr)
        {
            //Load report
            List<study_report>  udt = new List<study_report>() { _hr };
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "study_report.frx");

            // register your data
            report.RegisterData(udt, "study_report");
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          return Ok();

                  }

        }

        [HttpPost]
        [Route("reports/summary_graduation_notification/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr10Report([FromRoute] string type, [FromBody] summary_graduation_notification _hr)
        {
            //Load report
            List<summary_graduation_notification>  udt = new List<summary_graduation_notification>() { _hr };
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "summary_graduation_notification.frx");

            // register your data
            report.RegisterData(udt, "summary_graduation_notification");
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          return Ok();

                  }

        }

        [HttpPost]
        [Route("reports/summary_not_graduation/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr11Report([FromRoute] string type, [FromBody] summary_not_graduation _hr)
        {
            //Load report
            List<summary_not_graduation>  udt = new List<summary_not_graduation>() { _hr };
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "summary_not_graduation.frx");

            // register your data
            report.RegisterData(udt, "summary_not_graduation");
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          return Ok();

                  }

        }

        [HttpPost]
        [Route("reports/progress_report/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr12Report([FromRoute] string type,
                                           [FromBody] List<progress_report> _hr)
        {
            //Load report
            Report report = new FastReport.Report();
            report.Load(_setting.report_path + "progress_report.frx");

            // register your data
            report.RegisterData(_hr, "progress_report");
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");


                      default:
                          return Ok();
                  }
        }

        [HttpPost]
        [Route("reports/academic_position_leave/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr13Report([FromRoute] string type, [FromBody] academic_position_leave _hr)
        {
            //Load report
            List<academic_position_leave>  udt = new List<academic_position_leave>() { _hr };
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "academic_position_leave.frx");

            // register your data
            report.RegisterData(udt, "academic_position_leave");
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");


                      default:
                          return Ok();
                  }

        }

        [HttpPost]
        [Route("reports/company_database/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr14Report([FromRoute] string type, [FromBody] company_database _hr)
        {
            //Load report
            List<company_database>  udt = new List<company_database>() { _hr };
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "company_database.frx");

            // register your data
            report.RegisterData(udt, "company_database");
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          return Ok();

                  }

        }

        [HttpPost]
        [Route("reports/summary_academic_position_leave/{type}")]
        [ApiExplorerSettings(GroupName = "reports")]
        public IActionResult Gethr15Report([FromRoute] string type, [FromBody] summary_academic_position_leave _hr)
        {
            //Load report
            List<summary_academic_position_leave>  udt = new List<summary_academic_position_leave>() { _hr };
            Report report = new FastReport.Report();

            report.Load(_setting.report_path + "summary_academic_position_leave.frx");

            // register your data
            report.RegisterData(udt, "summary_academic_position_leave");
            report.Prepare();
                  MemoryStream ms = new MemoryStream();

                  switch (type)
                  {
                      case "pdf":
                          //export to pdf
                          PDFExport pdfexport = new PDFExport();
                          report.Export(pdfexport, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "application/pdf");

                      case "xls":
                      case "xlsx":
                          //export to Excel 2007
                          Excel2007Export excel2007 = new Excel2007Export();
                          report.Export(excel2007, ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "application/vnd.ms-excel");

                      case "mht":
                          //export to Mht
                          MHTExport mht = new MHTExport();
                          report.Export(mht, ms);
                          ms.Seek(0, SeekOrigin.Begin);
                          return File(ms, "multipart/related");

                      case "csv":
                          var csv = new FastReport.Export.Csv.CSVExport();
                          report.Export(csv , ms);
                          ms.Seek(0, SeekOrigin.Begin);

                          return File(ms, "text/csv");

                      default:
                          return Ok();

                  }

        }
    }
}
