/*
 * Posts two budget rows to the budget_report csv route and compares the whole output exactly.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    public class BudgetTests : Api
    {
        public BudgetTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task BudgetReportSumsEachCampusOverAllRows()
        {
            var csv = await Text("/reports/budget_report/csv", new[]
            {
                new { salaya = "1", bophitphimuk = "2", pohchang = "3", klai_kangwon = "4", total = "10" },
                new { salaya = "5", bophitphimuk = "6", pohchang = "7", klai_kangwon = "8", total = "26" }
            });
            // Each row prints its own five values followed by the column totals over both rows:
            // 1+5=6, 2+6=8, 3+7=10, 4+8=12 and 10+26=36.
            Assert.Equal("budget_report\r\n1,2,3,4,10,6,8,10,12,36\r\n5,6,7,8,26,6,8,10,12,36\r\n", csv);
        }
    }
}
