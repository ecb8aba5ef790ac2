using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    // Template routes of controllers/ProjectPrincipleRationale.cs.
    public class ProjectPrincipleRationaleTests : Api
    {
        public ProjectPrincipleRationaleTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public Task ProjectPrincipleRationale() => Prints("/reports/project_principle_rationale/csv", Sample.Of<Models.project_principle_rationale>(), "dates2", "ประกอบด้วยกิจกรรมหรือโครงการย่อย 2 โครงการดังนี้คือ", "ผลรวมกลุ่มเป้าหมาย  138", "ผลรวมคณะกรรมการ  139");

        [Fact]
        public Task ProjectPrincipleRationaleNoActivity() => Prints("/reports/project_principle_rationale_no_activity/csv", Sample.Of<Models.project_principle_rationale>(), "dates2", "ประกอบด้วยกิจกรรมหรือโครงการย่อย 2 โครงการดังนี้คือ", "ผลรวมกลุ่มเป้าหมาย  138", "ผลรวมคณะกรรมการ  139");
    }
}
