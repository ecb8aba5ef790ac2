using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace braberio.Tests
{
    // Template routes of telsaza-report/Controllers/StudentNews.cs.
    public class StudentNewsTests : Api
    {
        public StudentNewsTests(WebApplicationFactory<Program> factory) : base(factory) { }

        [Fact]
        public Task StudentNewsFaculty() => Prints("/reports/student_news_faculty/csv", Sample.Of<Models.student_news_faculty>(), "faculty_academy_name_th2", "faculty_academy_name_th1,102,33.552631578947368421052631579,304,100.00000000000000000000000000\r\n");

        // An area with no students first: the totals and their shares cover every row.
        private static object Areas() => new
        {
            data = new[]
            {
                new { area_name_th = "a1", bachelors_degree_science = 0, bachelors_degree_social = 0 },
                new { area_name_th = "a2", bachelors_degree_science = 30, bachelors_degree_social = 10 },
                new { area_name_th = "a3", bachelors_degree_science = 10, bachelors_degree_social = 30 }
            }
        };

        [Fact]
        public async Task StudentNewsArea()
        {
            await Prints("/reports/student_news_area/csv", Sample.Of<Models.student_news_area>(), "area_name_th2", "49.758454106280193236714975845", "50.241545893719806763285024155", "306");
            await Prints("/reports/student_news_area/csv", Areas(), "a1,,0,0,0,,,40,40,80,50,50\r\n", "a2,,30,10,40,75,25,40,40,80,50,50\r\n");
        }

        [Fact]
        public async Task StudentNewsAreaMajor()
        {
            await Prints("/reports/student_news_area_major/csv", Sample.Of<Models.student_news_area>(), "area_name_th2", "49.758454106280193236714975845", "50.241545893719806763285024155", "306");
            await Prints("/reports/student_news_area_major/csv", Areas(), "a1,,0,0,0,,,40,40,80,50,50\r\n", "a2,,30,10,40,75,25,40,40,80,50,50\r\n");
        }

        [Fact]
        public async Task StudentNewsYear()
        {
            await Prints("/reports/student_news_year/csv", Sample.Of<Models.student_news_year>(), "faculty_academy_name_th2", "2.9411764705882352941176470600", "2.9126213592233009708737864100", "304");
            // No science students in the first year: the row total is the social ones; the totals cover every row.
            await Prints("/reports/student_news_year/csv", new
            {
                data = new[]
                {
                    new { faculty_academy_name_th = "y1", bachelors_degree_science1 = 0, bachelors_degree_social1 = 5, bachelors_degree_science2 = 4, bachelors_degree_social2 = 6 },
                    new { faculty_academy_name_th = "y2", bachelors_degree_science1 = 10, bachelors_degree_social1 = 10, bachelors_degree_science2 = 10, bachelors_degree_social2 = 10 }
                }
            }, "y1,0,5,5,4,6,10,0,20.0,10,15,25,14,16,30,");
        }
    }
}
