using System.Linq;
using System.Threading.Tasks;
using braberio.Models;
using braberio.Models.Personnel;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

// The routes that build their workbook with ClosedXML, a class per controller file.
namespace braberio.Tests
{
    public class HouseForRentTests : Api
    {
        public HouseForRentTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task HouseForRentWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/house_for_rent/xlsx", Sample.Of<house_for_rent>());
            Assert.Equal("แผนplan1 ผลผลิต product1", sheet.Cell("A3").GetString());
            Assert.Equal("ณ salary_date1", sheet.Cell("D5").GetString());
            Assert.Equal("display_name_th2", sheet.Cell("B7").GetString());
            Assert.Equal("206", sheet.Cell("F7").GetString());
        }
    }

    public class KpiTests : Api
    {
        public KpiTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task KpiWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/kpi/xlsx", Sample.Of<kpi>());
            Assert.Equal("ตัวชี้วัดกลยุทธ์ : indicator_type_name_th1", sheet.Cell("A6").GetString());
            Assert.Equal("name1", sheet.Cell("C7").GetString());
            Assert.Equal("8", sheet.Cell("B19").GetString());
            Assert.Equal("204", sheet.Cell("E19").GetString());
        }
    }

    public class DetailKpiTests : Api
    {
        public DetailKpiTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task DetailKpiWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/detail_kpi/xlsx", Sample.Of<detail_kpi>());
            Assert.Equal("ตัวชี้วัดแผนกลยุทธ์ พ.ศ. year_range2", sheet.Cell("A4").GetString());
            Assert.Equal("agency_name2", sheet.Cell("I3").GetString());
            Assert.Equal("4", sheet.Cell("A10").GetString());
            Assert.Equal("203", sheet.Cell("D10").GetString());
        }
    }

    public class DetailKpiFinanceTests : Api
    {
        public DetailKpiFinanceTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task DetailKpiFinanceWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/detail_kpi_finance/xlsx", Sample.Of<detail_kpi_finance>());
            Assert.Equal("ประเด็นยุทธ์ศาสตร์ที่ 1 strategic_issues1", sheet.Cell("A4").GetString());
            Assert.Equal("agency_name2", sheet.Cell("I3").GetString());
            Assert.Equal("4", sheet.Cell("A9").GetString());
            Assert.Equal("206", sheet.Cell("G9").GetString());
        }
    }

    public class KpiFinancialStrategyTests : Api
    {
        public KpiFinancialStrategyTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task KpiFinancialStrategyWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/kpi_financial_strategy/xlsx", Sample.Of<kpi_financial>());
            Assert.Equal("dimension1", sheet.Cell("B5").GetString());
            Assert.Equal("4", sheet.Cell("A9").GetString());
            Assert.Equal("210", sheet.Cell("K9").GetString());
        }
    }

    public class KpiNotAchieveTests : Api
    {
        public KpiNotAchieveTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task KpiNotAchieveWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/kpi_not_achieve/xlsx", Sample.Of<kpi_not_achieves>());
            Assert.Equal("ประเด็นยุทธ์ศาสตร์ที่ 1 : strategic_issues1", sheet.Cell("A3").GetString());
            Assert.Equal("note2", sheet.Cell("E5").GetString());
            Assert.Equal("4", sheet.Cell("A8").GetString());
            Assert.Equal("203", sheet.Cell("D8").GetString());
        }
    }

    public class KpiPerformanceResultTests : Api
    {
        public KpiPerformanceResultTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task KpiPerformanceResultWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/kpi_performance_result/xlsx", Sample.Of<kpi_performance_results>());
            Assert.Equal("responsible_person1", sheet.Cell("E4").GetString());
            Assert.Equal("4", sheet.Cell("A8").GetString());
            Assert.Equal("207", sheet.Cell("H8").GetString());
        }
    }

    public class KpiPerformanceFinanceTests : Api
    {
        public KpiPerformanceFinanceTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task KpiPerformanceFinanceWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/kpi_performance_finance/xlsx", Sample.Of<kpi_performance_finance>());
            Assert.Equal("director1", sheet.Cell("D4").GetString());
            Assert.Equal("4", sheet.Cell("A8").GetString());
            Assert.Equal("207", sheet.Cell("H8").GetString());
        }
    }

    public class RepairCostTests : Api
    {
        public RepairCostTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task RepairCostWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/repair_cost/xlsx", Sample.Of<repair_cost>());
            Assert.Equal("หน่วยงาน agency1 พื้นที่ area1", sheet.Cell("A4").GetString());
            Assert.Equal("type_vehicle_transport2", sheet.Cell("B8").GetString());
            Assert.Equal("204", sheet.Cell("D8").GetString());
        }

        [Fact]
        public async Task FuelCostWritesTheBody()
        {
            var sheet = await Sheet("/reports/fuel_cost/xlsx", Sample.Of<repair_cost>());
            Assert.StartsWith("รายละเอียดค่าน้ำมันเชื้อเพลิง", sheet.Cell("A2").GetString());
            Assert.Equal("type_vehicle_transport2", sheet.Cell("B8").GetString());
            Assert.Equal("204", sheet.Cell("D8").GetString());
        }
    }

    public class OperatingExpensesTests : Api
    {
        public OperatingExpensesTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task OperatingExpensesWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/operating_expenses/xlsx", Sample.Of<operating_expenses>());
            Assert.Equal("ผลผลิต product1 หน่วยงาน agency1 พื้นที่ area1", sheet.Cell("A2").GetString());
            Assert.Equal("ปี request_year1", sheet.Cell("C5").GetString());
            Assert.Equal("clarification_summary2", sheet.Cell("D7").GetString());
            Assert.Equal("203", sheet.Cell("C7").GetString());
        }
    }

    public class CalculationExcessTuitionFeeTests : Api
    {
        public CalculationExcessTuitionFeeTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task CalculationExcessTuitionFeeWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/calculation_excess_tuition_fee/xlsx", Sample.Of<calculation_excess_tuition_fee>());
            Assert.Equal("หน่วยงาน agency1", sheet.Cell("A2").GetString());
            Assert.Equal("2", sheet.Cell("A8").GetString());
            Assert.Equal("name2", sheet.Cell("B8").GetString());
            Assert.Equal("421", sheet.Cell("N8").GetString());
        }
    }

    public class StudyMaterialTests : Api
    {
        public StudyMaterialTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task StudyMaterialWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/study_material/xlsx", Sample.Of<study_material>());
            Assert.Equal("ผลผลิต product1 คณะ faculty1", sheet.Cell("A2").GetString());
            Assert.Equal("ชั้นปีที่ year_class1 (รหัส academic_year1)", sheet.Cell("B6").GetString());
            Assert.Equal("205", sheet.Cell("C8").GetString());
            Assert.Equal("203", sheet.Cell("E8").GetString());
        }
    }

    public class TeachingFeeExtraTests : Api
    {
        public TeachingFeeExtraTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task TeachingFeeExtraWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/teaching_fee_extra/xlsx", Sample.Of<teaching_fee_extra>());
            Assert.Equal("หน่วยงาน agency_name_th1", sheet.Cell("B2").GetString());
            Assert.Equal("2/term_2_year1", sheet.Cell("D6").GetString());
            Assert.Equal("course2", sheet.Cell("B9").GetString());
            Assert.Equal("210", sheet.Cell("J11").GetString());

            // A major of more than ten rows still shows its name beside them.
            var body = Sample.Of<teaching_fee_extra>();
            body.data[0].datadetail = Enumerable.Range(1, 11).Select(n => Sample.Of<teaching_fee_extra_datadetail>(n)).ToList();
            sheet = await Sheet("/reports/teaching_fee_extra/xlsx", body);
            Assert.Equal(("major1", "major2"), (sheet.Cell("K8").GetString(), sheet.Cell("K19").GetString()));
        }
    }

    public class SummaryTests : Api
    {
        public SummaryTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task SummaryBuildingConstructionWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/summary_building_construction/xlsx", Sample.Of<summary_building_construction>());
            Assert.Equal("ความพร้อมสิ่งก่อสร้าง ปี academic_year1", sheet.Cell("Q2").GetString());
            Assert.Equal("list1", sheet.Cell("B5").GetString());
            Assert.Equal("4", sheet.Cell("A8").GetString());
            Assert.Equal("216", sheet.Cell("P8").GetString());
        }

        [Fact]
        public async Task SummaryOfEquipmentFiveYearWritesEveryListItem()
        {
            var sheet = await Sheet("/reports/summary_of_equipment_five_year/xlsx", Sample.Of<summary_of_equipment_five_year>());
            Assert.Equal("ปี academic_year1", sheet.Cell("C2").GetString());
            Assert.Equal("list2", sheet.Cell("B6").GetString());
            Assert.Equal("4", sheet.Cell("A8").GetString());
            Assert.Equal("213", sheet.Cell("M8").GetString());
        }

        [Fact]
        public async Task SummaryOfEquipmentXlsWritesTheBody()
        {
            var sheet = await Sheet("/reports/summary_of_equipment/xls", Sample.Of<summary_of_equipment>());
            Assert.Equal("หน่วยงาน/คณะ agency_name_th1 พื้นที่ location1", sheet.Cell("A3").GetString());
            Assert.Equal("2", sheet.Cell("A8").GetString());
            Assert.Equal("description2", sheet.Cell("N8").GetString());
            Assert.Equal("213", sheet.Cell("M8").GetString());
        }
    }

    public class PersonnelTests : Api
    {
        public PersonnelTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task PersonnelSalaryPermanentWritesTheBodyAndItsNumbering()
        {
            var sheet = await Sheet("/reports/personnel_salary_permanent/xlsx", Sample.Of<personnel_salary_permanent_root>());
            Assert.Equal("agency_category_name1", sheet.Cell("B9").GetString());
            Assert.Equal("first_name_th1", sheet.Cell("C10").GetString());
            Assert.Equal("2", sheet.Cell("A11").GetString());
            Assert.Equal("223", sheet.Cell("U11").GetString());
        }

        [Fact]
        public async Task SetPersonnelBudgetWritesTheBody()
        {
            var sheet = await Sheet("/reports/set_personnel_budget/xlsx", Sample.Of<set_personnel_budget>());
            Assert.Equal("ministry_name_th1", sheet.Cell("B4").GetString());
            Assert.Equal("topic1", sheet.Cell("A18").GetString());
            Assert.Equal("112", sheet.Cell("I12").GetString());
            Assert.Equal("214", sheet.Cell("P19").GetString());
        }

        [Fact]
        public async Task PersonnelSalaryGovernmentWritesTheBody()
        {
            var sheet = await Sheet("/reports/personnel_salary_government/xlsx", Sample.Of<personnel_salary_government_root>());
            Assert.Equal("agency_category_name1", sheet.Cell("C9").GetString());
            Assert.Equal("prefix1first_name_th1", sheet.Cell("C10").GetString());
            Assert.Equal("120", sheet.Cell("P9").GetString());
            Assert.Equal("119", sheet.Cell("P10").GetString());

            // A total row between the details keeps its own row.
            var body = Sample.Of<personnel_salary_government_root>();
            body.personnel_salary_government[0].personnel_salary_deltails[1].first_name_th = "รวม";
            sheet = await Sheet("/reports/personnel_salary_government/xlsx", body);
            Assert.Equal(("รวม", "219", "agency_category_name2"), (sheet.Cell("A11").GetString(), sheet.Cell("P11").GetString(), sheet.Cell("C12").GetString()));
        }
    }

    public class StudentTotalCampusTests : Api
    {
        public StudentTotalCampusTests(WebApplicationFactory<Program> factory) : base(factory) { }

        // A header item of filter 1, then a group of the given filter whose detail rows carry their own numbers.
        public static student_totalcampus Campus(string group)
        {
            var body = Sample.Of<student_totalcampus>();
            body.header_data[0].filter = "1";
            body.header_data[1].filter = group;
            return body;
        }

        [Fact]
        public async Task StudentTotalCampusWritesEachFilteredGroup()
        {
            var sheet = await Sheet("/reports/student_total_campus/xlsx", Campus("1.1"));
            Assert.Equal(("header_name1", "207", "1362"), (sheet.Cell("A4").GetString(), sheet.Cell("E4").GetString(), sheet.Cell("AC4").GetString()));
            Assert.Equal(("name1", "205", "1350", "690"), (sheet.Cell("B5").GetString(), sheet.Cell("E5").GetString(), sheet.Cell("AC5").GetString(), sheet.Cell("AD5").GetString()));
        }
    }

    public class SummaryStudentTotalCampusTests : Api
    {
        public SummaryStudentTotalCampusTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task SummaryStudentTotalCampusWritesEachFilteredGroup()
        {
            var sheet = await Sheet("/reports/summary_student_total_campus/xlsx", StudentTotalCampusTests.Campus("6.1"));
            Assert.Equal(("header_name1", "207", "1362"), (sheet.Cell("A4").GetString(), sheet.Cell("E4").GetString(), sheet.Cell("AC4").GetString()));
            Assert.Equal(("name1", "205", "1350", "690"), (sheet.Cell("A5").GetString(), sheet.Cell("E5").GetString(), sheet.Cell("AC5").GetString(), sheet.Cell("AD5").GetString()));
        }
    }
}
