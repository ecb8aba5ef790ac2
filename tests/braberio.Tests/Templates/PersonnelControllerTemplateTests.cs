using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    // Template routes of controllers/PersonnelController.cs.
    public class PersonnelControllerTemplateTests : Api
    {
        public PersonnelControllerTemplateTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task PersonnelSummary()
        {
            var body = Sample.Of<Models.Hr.personnel_summary>();
            await Prints("/reports/personnel_summary/csv", body, "qualification_name2", "data_date1,304\r\n");
            // A type with no count adds nothing to the total.
            body.personnel_types[1].count = null;
            await Prints("/reports/personnel_summary/csv", body, "data_date1,102\r\n");
        }

        [Fact]
        public Task ManPower() => Prints("/reports/man_power/csv", Sample.List<Models.Hr.man_power>(), "no2");

        [Fact]
        public Task DataLineSupport() => Prints("/reports/data_line_support/csv", Sample.Of<Models.Hr.data_line_support>(), "no2");

        [Fact]
        public Task DataLineAcademic() => Prints("/reports/data_line_academic/csv", Sample.Of<Models.Hr.data_line_academic>(), "no2");

        [Fact]
        public Task QualificationsTeacher() => Prints("/reports/qualifications_teacher/csv", Sample.Of<Models.Hr.qualifications_teacher>(), "no2");

        [Fact]
        public Task AcademicPosition() => Prints("/reports/academic_position/csv", Sample.Of<Models.Hr.academic_position>(), "no2");

        [Fact]
        public Task PostponementCompensation() => Prints("/reports/postponement_compensation/csv", Sample.Of<Models.Hr.postponement_compensation>(), "201", "/", "๒๐๑", "๒๐๓");
    }
}
