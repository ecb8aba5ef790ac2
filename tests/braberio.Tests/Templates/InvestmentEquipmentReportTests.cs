using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    // Template routes of telsaza-report/Controllers/InvestmentEquipmentReport.cs.
    public class InvestmentEquipmentReportTests : Api
    {
        public InvestmentEquipmentReportTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task InvestmentEquipmentReport()
        {
            await Prints("/reports/investment_equipment_report/csv", Sample.Of<Models.durable_articles_three>(), "list2", "308");
            await Prints("/reports/investment_equipment_report/view", Sample.Of<Models.durable_articles_three>(), "%PDF", "list2", "308");
        }
    }
}
