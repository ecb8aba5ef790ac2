using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    // Template routes of telsaza-report.api/Controllers/StudentTotalCampus.cs.
    public class StudentTotalCampusTemplateTests : Api
    {
        public StudentTotalCampusTemplateTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public Task StudentTotalCampus() => Prints("/reports/student_total_campus/pdf", Sample.Of<Models.student_totalcampus>(), "header_name1", "1362");
    }
}
