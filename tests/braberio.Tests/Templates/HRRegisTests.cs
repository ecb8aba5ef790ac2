using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    // Template routes of controllers/HRRegis.cs.
    public class HRRegisTests : Api
    {
        public HRRegisTests(WebApplicationFactory<Program> factory) : base(factory) { }

        // Salaries that add up to six digits, and a last row with no compensation.
        [Theory]
        [InlineData("hr_position_manage")]
        [InlineData("hr_position_academic")]
        [InlineData("hr_position_profession")]
        public Task HrPositionTotalsGroupThousandsAndKeepCompensation(string route)
        {
            // All three routes take the hr_position_manage model.
            var body = Sample.Of<Models.Hrregister.hr_position_manage>();
            foreach (var row in body.data)
                row.position_manage_salary = row.position_academic_salary = row.position_profession_salary = 60000;
            body.data[0].compensation = 7000;
            // A null compensation adds nothing, so the total stays 7,000 rather than becoming
            // empty.
            body.data[1].compensation = null;
            // Totals print in Thai digits; cells with a comma are quoted, and the line end shows
            // they close the row.
            return Prints("/reports/" + route + "/csv", body, "\"๑๒๐,๐๐๐\",\"๗,๐๐๐\"\r\n");
        }

        /// <summary>
        /// Sample numbers print in Thai digits; each route reads its own salary field, so the
        /// expected numbers differ.
        /// </summary>
        [Fact]
        public Task HrPositionManage() => Prints("/reports/hr_position_manage/csv", Sample.Of<Models.Hrregister.hr_position_manage>(), "position_name2", "๓๐๔", "๓๑๐", "๑๐๒");

        [Fact]
        public Task HrPositionAcademic() => Prints("/reports/hr_position_academic/csv", Sample.Of<Models.Hrregister.hr_position_manage>(), "position_name2", "๓๐๖", "๓๑๐", "๑๐๓");

        [Fact]
        public Task HrPositionProfession() => Prints("/reports/hr_position_profession/csv", Sample.Of<Models.Hrregister.hr_position_manage>(), "position_name2", "๓๐๘", "๓๑๐", "๑๐๔");

        [Fact]
        public Task HrDiscipline() => Prints("/reports/hr_discipline/csv", Sample.Of<Models.Hrregister.hr_discipline>(), "display_name_th2");

        [Fact]
        public Task HrAttend() => Prints("/reports/hr_attend/csv", Sample.Of<Models.Hrregister.hr_attend>(), "display_name_th2");

        /// <summary>
        /// hr_retire reads the hr_attend model.
        /// </summary>
        [Fact]
        public Task HrRetire() => Prints("/reports/hr_retire/csv", Sample.Of<Models.Hrregister.hr_attend>(), "display_name_th2");

        [Fact]
        public Task HrContractHistory() => Prints("/reports/hr_contract_history/csv", Sample.List<Models.Hrregister.hr_contract_history>(), "display_name_th2");

        [Fact]
        public Task HrInsignia() => Prints("/reports/hr_insignia/csv", Sample.List<Models.Hrregister.hr_insignia>(), "display_name_th2");

        /// <summary>
        /// Field five of an item numbered 1 and of one numbered 2, in Thai digits, so both items
        /// are printed.
        /// </summary>
        [Fact]
        public Task HrAskforInsignia() => Prints("/reports/hr_askfor_insignia/csv", Sample.Of<Models.Hrregister.hr_askfor_insignia>(), "display_name_th2", "๑๐๕", "๒๐๕");

        [Fact]
        public Task HrSummaryLeave() => Prints("/reports/hr_summary_leave/csv", Sample.List<Models.Hrregister.hr_summary_leave>(), "display_name_th2");

        /// <summary>
        /// hr_leave_statistics reuses the hr_summary_leave model.
        /// </summary>
        [Fact]
        public Task HrLeaveStatistics() => Prints("/reports/hr_leave_statistics/csv", Sample.List<Models.Hrregister.hr_summary_leave>(), "display_name_th2");

        [Fact]
        public Task HrSummaryLeaveAgency() => Prints("/reports/hr_summary_leave_agency/csv", Sample.Of<Models.Hrregister.hr_summary_leave_agency>(), "display_name_th2");

        [Fact]
        public Task HrSummaryStudyLeave() => Prints("/reports/hr_summary_study_leave/csv", Sample.List<Models.Hrregister.hr_summary_study_leave>(), "display_name_th2");
    }
}
