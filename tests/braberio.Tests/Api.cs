using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text;
using System.Threading.Tasks;
using ClosedXML.Excel;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    // Posts a body to a route of the real Program and reads the returned file.
    public class Api : IClassFixture<WebApplicationFactory<Program>>
    {
        protected readonly HttpClient client;

        public Api(WebApplicationFactory<Program> factory)
        {
            // IClassFixture shares one factory for each test class, so the app starts once per
            // class.
            client = factory.CreateClient();
        }

        protected async Task<byte[]> Post(string route, object body)
        {
            var response = await client.PostAsJsonAsync(route, body);
            // The body is read before the check so a failure shows the status code and the
            // server's text.
            var bytes = await response.Content.ReadAsByteArrayAsync();
            Assert.True(response.IsSuccessStatusCode, route + ": " + (int)response.StatusCode + " " + Encoding.UTF8.GetString(bytes));
            return bytes;
        }

        protected async Task<string> Text(string route, object body)
        {
            return Encoding.UTF8.GetString(await Post(route, body));
        }

        // Posts the body and checks that the returned report (csv, or the text of a pdf) shows each value.
        protected async Task Prints(string route, object body, params string[] values)
        {
            var text = await Text(route, body);
            foreach (var value in values)
                Assert.Contains(value, text);
        }

        // Every used cell of the first sheet, a line a cell.
        protected async Task<string> SheetText(string route, object body)
        {
            var sheet = await Sheet(route, body);
            // Only used cells, so empty cells do not add blank lines.
            return string.Join("\n", sheet.CellsUsed().Select(c => c.GetString()));
        }

        protected async Task<IXLWorksheet> Sheet(string route, object body)
        {
            // ClosedXML numbers sheets from 1.
            return new XLWorkbook(new MemoryStream(await Post(route, body))).Worksheet(1);
        }
    }
}
