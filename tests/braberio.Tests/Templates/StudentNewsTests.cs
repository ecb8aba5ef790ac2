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
        public Task StudentNewsFaculty() => Prints("/reports/student_news_faculty/csv", Sample.Of<Models.student_news_faculty>(), "faculty_academy_name_th2", "33.552631578947368421052631579", "304", "236.55263157894736842105263158");

        [Fact]
        public Task StudentNewsArea() => Prints("/reports/student_news_area/csv", Sample.Of<Models.student_news_area>(), "area_name_th2", "49.758454106280193236714975845", "50.241545893719806763285024155", "306");

        [Fact]
        public Task StudentNewsAreaMajor() => Prints("/reports/student_news_area_major/csv", Sample.Of<Models.student_news_area>(), "area_name_th2", "49.758454106280193236714975845", "50.241545893719806763285024155", "306");

        [Fact]
        public Task StudentNewsYear() => Prints("/reports/student_news_year/csv", Sample.Of<Models.student_news_year>(), "faculty_academy_name_th2", "2.9411764705882352941176470600", "2.9126213592233009708737864100", "304");
    }
}
