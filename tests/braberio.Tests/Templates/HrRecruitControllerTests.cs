using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    // Template routes of telsaza-report/Controllers/HrRecruitController.cs.
    public class HrRecruitControllerTests : Api
    {
        public HrRecruitControllerTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public Task OfferPositionAssistantProfessor() => Prints("/reports/offer_position_assistant_professor/csv", Sample.List<Models.Hrrecruit.offer_position_assistant_professor>(), "display_name_th2");

        [Fact]
        public Task QuantityPositionAssistantProfessor() => Prints("/reports/quantity_position_assistant_professor/csv", Sample.List<Models.Hrrecruit.quantity_position_assistant_professor>(), "display_name_th2");

        [Fact]
        public Task OfferPositionAssociateProfessor() => Prints("/reports/offer_position_associate_professor/csv", Sample.List<Models.Hrrecruit.offer_position_associate_professor>(), "display_name_th2");

        [Fact]
        public Task QuantityPositionAssociateProfessor() => Prints("/reports/quantity_position_associate_professor/csv", Sample.List<Models.Hrrecruit.quantity_position_associate_professor>(), "display_name_th2");

        [Fact]
        public Task OfferPositionProfessor() => Prints("/reports/offer_position_professor/csv", Sample.List<Models.Hrrecruit.offer_position_professor>(), "display_name_th2");

        [Fact]
        public Task QuantityPositionProfessor() => Prints("/reports/quantity_position_professor/csv", Sample.List<Models.Hrrecruit.quantity_position_professor>(), "display_name_th2");

        [Fact]
        public Task SummaryAcademicPosition() => Prints("/reports/summary_academic_position/csv", Sample.Of<Models.Hrrecruit.summary_academic_position>(), "pertype2");

        [Fact]
        public Task RegistrationManagementPosition() => Prints("/reports/registration_management_position/csv", Sample.List<Models.Hrrecruit.registration_management_position>(), "position_name2");

        [Fact]
        public Task RegistrationManagementPositionDepartment() => Prints("/reports/registration_management_position_department/csv", Sample.List<Models.Hrrecruit.registration_management_position>(), "position_name2");

        [Fact]
        public Task FacultyCouncil() => Prints("/reports/faculty_council/csv", Sample.List<Models.Hrrecruit.faculty_council>(), "position_number2");

        [Fact]
        public Task SupportPersonnelQualification() => Prints("/reports/support_personnel_qualification/csv", Sample.List<Models.Hrrecruit.support_personnel_qualification>(), "position_number2");

        [Fact]
        public Task AppointHigherPosition() => Prints("/reports/appoint_higher_position/csv", Sample.List<Models.Hrrecruit.appoint_higher_position>(), "position_number2");

        [Fact]
        public Task DirectiveEmployment() => Prints("/reports/directive_employment/csv", Sample.List<Models.Hrrecruit.directive_employment>(), "pertype2");

        [Fact]
        public Task PersonnelRetire() => Prints("/reports/personnel_retire/csv", Sample.Of<Models.Hrrecruit.personnel_retire>(), "pertype2");

        [Fact]
        public Task RequestSalaryDocument() => Prints("/reports/request_salary_document/csv", Sample.List<Models.Hrrecruit.request_salary_document>(), "pertype2");

        [Fact]
        public Task PersonRecruitingSelectionUniversityStaff() => Prints("/reports/person_recruiting_selection_university_staff/csv", Sample.Of<Models.Hrrecruit.person_recruiting_selection>(), "pertype2");

        [Fact]
        public Task PersonRecruitingSelection() => Prints("/reports/person_recruiting_selection/csv", Sample.Of<Models.Hrrecruit.person_recruiting_selection>(), "pertype2");

        [Fact]
        public Task PersonRecruitingSelectionStatus() => Prints("/reports/person_recruiting_selection_status/csv", Sample.List<Models.Hrrecruit.person_recruiting_selection_status>(), "status2");
    }
}
