using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    public class StartTests : Api
    {
        public StartTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task SwaggerListsTheRoutesOfEachGroup()
        {
            var reports = await client.GetStringAsync("/swagger/reports/swagger.json");
            var graph = await client.GetStringAsync("/swagger/graph/swagger.json");
            // Each group has its own swagger document, and a route is listed only in its own
            // group.
            Assert.Contains("/reports/budget_report/{type}", reports);
            Assert.DoesNotContain("/graph/train_graph/{type}", reports);
            Assert.Contains("/graph/train_graph/{type}", graph);
        }
    }
}
