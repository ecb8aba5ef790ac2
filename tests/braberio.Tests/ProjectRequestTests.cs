/*
 * Shares one project body between the project_request_thailand xlsx route and the
 * plant_genetic_conservation_project csv route. Both reports are checked to print its values with
 * the Thai ordinal prefixes.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    public class ProjectRequestTests : Api
    {
        public ProjectRequestTests(WebApplicationFactory<Program> factory) : base(factory) { }

        /// <summary>
        /// Values are short distinct digits, so each prefixed form in the output traces back to one
        /// field: strategic_issues, measure, or the_time inside the nested elevenths lists.
        /// </summary>
        public static readonly object project = new
        {
            project_name = "โครงการ ก",
            activity = new[] { new { activity = "กิจกรรม 1" }, new { activity = "กิจกรรม 2" } },
            five = new[] { new { strategic_issues = "1", measure = "2" }, new { strategic_issues = "3", measure = "4" } },
            eleventh = new[]
            {
                new { activity = "a", elevenths = new[] { new { the_time = "1" }, new { the_time = "2" } } },
                new { activity = "b", elevenths = new[] { new { the_time = "3" }, new { the_time = "4" } } }
            }
        };

        [Fact]
        public async Task ProjectRequestThailandPrefixesStrategiesAndTimes()
        {
            // SheetText joins every used cell of the first sheet, so Contains finds a value in any
            // cell.
            var text = await SheetText("/reports/project_request_thailand/xlsx", project);
            Assert.Contains("โครงการ ก", text);
            Assert.Contains("กิจกรรม 2", text);
            Assert.Contains("ประเด็นยุทธศาสตร์ที่ 3", text);
            Assert.Contains("กลยุทธ์ที่ 4", text);
            Assert.Contains("ครั้งที่ 4", text);
        }
    }

    /// <summary>
    /// Reuses the same body to show that the conservation report reads the project request fields,
    /// including the nested activity times.
    /// </summary>
    public class PlantGeneticConservationProjectTests : Api
    {
        public PlantGeneticConservationProjectTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public async Task ConservationProjectReadsTheProjectRequestForm()
        {
            var csv = await Text("/reports/plant_genetic_conservation_project/csv", ProjectRequestTests.project);
            Assert.Contains("โครงการ ก", csv);
            Assert.Contains("ประเด็นยุทธศาสตร์ที่ 1", csv);
            Assert.Contains("กลยุทธ์ที่ 2", csv);
            Assert.Contains("ครั้งที่ 3", csv);
        }
    }
}
