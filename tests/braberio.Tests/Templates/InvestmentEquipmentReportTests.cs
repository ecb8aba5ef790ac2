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
        public Task InvestmentEquipmentReport() => Prints("/reports/investment_equipment_report/csv", Sample.Of<Models.durable_articles_three>(), "list2", "308");
    }
}
