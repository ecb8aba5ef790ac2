using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    // Template routes of telsaza-report/Controllers/DurableArticlesThree.cs.
    public class DurableArticlesThreeTests : Api
    {
        public DurableArticlesThreeTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task DurableArticlesThree()
        {
            // "list2" shows the second item of a nested list is printed; the csv and the pdf text
            // must show the same values.
            await Prints("/reports/durable_articles_three/csv", Sample.Of<Models.durable_articles_three>(), "list2", "308");
            await Prints("/reports/durable_articles_three/view", Sample.Of<Models.durable_articles_three>(), "%PDF", "list2", "308");
        }
    }
}
