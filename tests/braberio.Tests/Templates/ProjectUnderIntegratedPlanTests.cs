using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    // Template routes of controllers/project_under_integrated_plan.cs.
    public class ProjectUnderIntegratedPlanTests : Api
    {
        public ProjectUnderIntegratedPlanTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task ProjectUnderIntegratedSumsTheBudgetsOfEveryStep()
        {
            var text = await SheetText("/reports/project_under_integrated/xlsx", Sample.Of<Models.project_under_integrated>());
            Assert.Contains("place_action2", text);
            Assert.Contains("316", text);
            Assert.Contains("1276", text);
        }
    }
}
