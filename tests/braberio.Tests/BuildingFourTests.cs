/*
 * Posts building_four bodies to the csv and view routes and checks the computed totals and
 * formatted text in the output. The summary values are read from the second csv line, and the view
 * route is expected to return a pdf.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    public class BuildingFourTests : Api
    {
        public BuildingFourTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task BuildingFourSumsTargetsBudgetsAndExpensesAndFormatsAmounts()
        {
            // Worked sums: used_year 1+3+10+30 = 44 and year1 2+4+20+40 = 66 across both types.
            // The budget amount is 100+200 = 300, outside is 5+7 = 12, and the total is 312.
            // Expenses are 300, VAT is 21, and their total is 321.
            var csv = await Text("/reports/building_four/csv", new
            {
                year = "2566",
                building_type = new[]
                {
                    new { type_name = "A", usage_per_target = new[] { new { list = "x", used_year = 1m, year1 = 2m }, new { list = "y", used_year = 3m, year1 = 4m } } },
                    new { type_name = "B", usage_per_target = new[] { new { list = "z", used_year = 10m, year1 = 20m }, new { list = "w", used_year = 30m, year1 = 40m } } }
                },
                budget_limit = new[] { new { budget_year = "2566", amount = 100m, outside_amount = 5m }, new { budget_year = "2567", amount = 200m, outside_amount = 7m } },
                basic_information = new[] { new { list = "1234" }, new { list = "12345678" } },
                boq = new[]
                {
                    new { is_data = "1", have = "500000", pending_boq_month = "ม.ค.", months = (string)null },
                    new { is_data = "2", have = (string)null, pending_boq_month = (string)null, months = "มี.ค." }
                },
                expense_category = new[] { new { list = "ค่าแรง", amount = 100m }, new { list = "ค่าของ", amount = 200m } }
            });
            // Splitting on CRLF, index 1 is the second printed line, which carries the year and
            // every total checked below.
            var title = csv.Split("\r\n")[1];
            // sum_year1/2 over every building type; amount, outside and total over every budget row; expenses with 7% VAT.
            Assert.StartsWith("2566,", title);
            Assert.Contains(",300,12,312,", title);
            Assert.Contains(",44,66,", title);
            Assert.EndsWith(",300,21,321", title);
            // basic_information values print with thousands separators, so 1234 appears as 1,234.
            Assert.Contains("1,234", csv);
            Assert.Contains("12,345,678", csv);
            // The boq row with a have amount prints it with separators after its label, and the
            // row with only months prints the month-only line.
            Assert.Contains("- มี วงเงิน 500,000 บาท", csv);
            Assert.Contains("- กรณีไม่มีคาดว่าจะแล้วเสร็จ เดือน มี.ค. ปี ", csv);

            // A last budget row with no outside amount keeps the outside total of the others; view exports the pdf.
            var pdf = await Text("/reports/building_four/view", new
            {
                year = "2566",
                building_type = new object[0],
                budget_limit = new[] { new { amount = 100m, outside_amount = (decimal?)5m }, new { amount = 200m, outside_amount = (decimal?)null } },
                basic_information = new object[0],
                boq = new object[0],
                expense_category = new object[0]
            });
            Assert.StartsWith("%PDF", pdf);
            // The pdf text is expected to hold 300, 5 and 105, each surrounded by two spaces.
            Assert.Contains("  300  5  105  ", pdf);
        }
    }
}
