using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    // Template routes of telsaza-report/Controllers/Graph.cs.
    public class GraphTests : Api
    {
        /// <summary>
        /// Each test posts a list of two; "year2" shows the second item reached the output.
        /// </summary>
        public GraphTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public Task PasserJoinProjectGraph() => Prints("/graph/passer_join_project_graph/csv", Sample.List<Models.Graph.passer_join_project_graph>(), "year2");

        [Fact]
        public Task TrainGraph() => Prints("/graph/train_graph/csv", Sample.List<Models.Graph.train_graph>(), "year2");

        [Fact]
        public Task PersonStudyLeaveScholarshipsGraph() => Prints("/graph/person_study_leave_scholarships_graph/csv", Sample.List<Models.Graph.person_study_leave_scholarships_graph>(), "year2");

        [Fact]
        public Task StudentGraduationNotificationGraph() => Prints("/graph/student_graduation_notification_graph/csv", Sample.List<Models.Graph.student_graduation_notification_graph>(), "year2");

        [Fact]
        public Task StudentNotGraduateGraph() => Prints("/graph/student_not_graduate_graph/csv", Sample.List<Models.Graph.student_not_graduate_graph>(), "year2");

        [Fact]
        public Task StudyResultsGraph() => Prints("/graph/study_results_graph/csv", Sample.List<Models.Graph.study_results>(), "year2");

        [Fact]
        public Task PersonRequestExtend() => Prints("/graph/person_request_extend/csv", Sample.List<Models.Graph.person_request_extend>(), "year2");

        [Fact]
        public Task PersonReturnPerformDuties() => Prints("/graph/person_return_perform_duties/csv", Sample.List<Models.Graph.person_return_perform_duties>(), "year2");

        [Fact]
        public Task AcademicPositionLeaveGraph() => Prints("/graph/academic_position_leave_graph/csv", Sample.List<Models.Graph.academic_position_leave_graph>(), "year2");

        [Fact]
        public Task SummaryAcademicPositionLeaveGraph() => Prints("/graph/summary_academic_position_leave_graph/csv", Sample.List<Models.Graph.summary_academic_position_leave_graph>(), "year2");
    }
}
