using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    // Template routes of telsaza-report/Controllers/SummaryController.cs.
    public class SummaryTemplateTests : Api
    {
        public SummaryTemplateTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public Task SummaryOfEquipment() => Prints("/reports/summary_of_equipment/csv", Sample.Of<Models.summary_of_equipment>(), "201");

        [Fact]
        public Task StatementOfEquipment() => Prints("/reports/statement_of_equipment/csv", Sample.Of<Models.statement_of_equipment>(), "original_equipment12", "304", "306", "308");
    }
}
