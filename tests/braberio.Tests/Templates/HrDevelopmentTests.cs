using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    // Template routes of report/Controllers/HrDevelopment.cs.
    public class HrDevelopmentTests : Api
    {
        /// <summary>
        /// List bodies post two rows; Of bodies post one object whose nested lists hold two. A
        /// value ending in 2 shows the second item is printed.
        /// </summary>
        public HrDevelopmentTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public Task PasserJoinProject() => Prints("/reports/passer_join_project/csv", Sample.List<Models.HrDevelopment.passer_join_project>(), "agency_name_th2");

        [Fact]
        public Task PasserJoinProjectAgency() => Prints("/reports/passer_join_project_agency/csv", Sample.List<Models.HrDevelopment.passer_join_project_agency>(), "display_name_th2");

        /// <summary>
        /// This route reuses the passer_join_project_agency model.
        /// </summary>
        [Fact]
        public Task PasserJoinProjectPerson() => Prints("/reports/passer_join_project_person/csv", Sample.List<Models.HrDevelopment.passer_join_project_agency>(), "display_name_th2");

        [Fact]
        public Task PersonAcademicSupportlines() => Prints("/reports/person_academic_supportlines/csv", Sample.List<Models.HrDevelopment.person_academic_and_supportlines>(), "agency_name_th2");

        [Fact]
        public Task PersonStudyLeaveScholarships() => Prints("/reports/person_study_leave_scholarships/csv", Sample.List<Models.HrDevelopment.person_study_leave_scholarships>(), "display_name_th2");

        [Fact]
        public Task StudyLeaveScholarshipsYear() => Prints("/reports/study_leave_scholarships_year/csv", Sample.Of<Models.HrDevelopment.study_leave_scholarships_year>(), "display_name_th2");

        [Fact]
        public Task ReturnPerformDutiesYear() => Prints("/reports/return_perform_duties_year/csv", Sample.Of<Models.HrDevelopment.return_perform_duties_year>(), "display_name_th2");

        [Fact]
        public Task StudyLeaveExpandStudyPeriod() => Prints("/reports/study_leave_expand_study_period/csv", Sample.Of<Models.HrDevelopment.study_leave_expand_study_period>(), "display_name_th2");

        [Fact]
        public Task StudyReport() => Prints("/reports/study_report/csv", Sample.Of<Models.HrDevelopment.study_report>(), "display_name_th2");

        [Fact]
        public Task SummaryGraduationNotification() => Prints("/reports/summary_graduation_notification/csv", Sample.Of<Models.HrDevelopment.summary_graduation_notification>(), "display_name_th2");

        [Fact]
        public Task SummaryNotGraduation() => Prints("/reports/summary_not_graduation/csv", Sample.Of<Models.HrDevelopment.summary_not_graduation>(), "display_name_th2");

        [Fact]
        public Task ProgressReport() => Prints("/reports/progress_report/csv", Sample.List<Models.HrDevelopment.progress_report>(), "display_name_th2");

        [Fact]
        public Task AcademicPositionLeave() => Prints("/reports/academic_position_leave/csv", Sample.Of<Models.HrDevelopment.academic_position_leave>(), "display_name_th2");

        [Fact]
        public Task CompanyDatabase() => Prints("/reports/company_database/csv", Sample.Of<Models.HrDevelopment.company_database>(), "company_name2");

        [Fact]
        public Task SummaryAcademicPositionLeave() => Prints("/reports/summary_academic_position_leave/csv", Sample.Of<Models.HrDevelopment.summary_academic_position_leave>(), "major_name_th2");
    }
}
