using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    // Template routes of controllers/SummaryStudentTotalCampus.cs.
    public class SummaryStudentTotalCampusTemplateTests : Api
    {
        public SummaryStudentTotalCampusTemplateTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public Task SummaryStudentTotalCampus() => Prints("/reports/summary_student_total_campus/pdf", Sample.Of<Models.student_totalcampus>(), "header_name1", "1362");
    }
}
