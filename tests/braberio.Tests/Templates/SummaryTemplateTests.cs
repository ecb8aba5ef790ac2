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
        public async Task StatementOfEquipment()
        {
            var body = Sample.Of<Models.statement_of_equipment>();
            await Prints("/reports/statement_of_equipment/csv", body, "original_equipment12", "304", "306", "308");
            // A last detail row with no numbers leaves the sums of the others.
            body.page_1[0].page_1_detail[1] = new Models.data_page_1_detail { list = "empty" };
            await Prints("/reports/statement_of_equipment/csv", body, "consistency_goals1,102,103,104\r\n");
        }
    }
}
