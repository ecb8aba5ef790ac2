/*
 * Exercises the static helpers. It covers change logging through ObjectChange.GetChanges, the
 * [Mandatory] check, mapping spreadsheet headers and rows onto properties, and claim-based data
 * filters. It also covers list chunking, reading amounts as Thai and English words, and the JSON
 * converters for trimmed strings and TimeSpan values. The private form and time_form classes give
 * these helpers known property types to work on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Text.Json;
using SeldeRia.Utilities.Attributes;
using Xunit;

namespace SeldeRia.Utilities.Tests
{
    public class HelperTests
    {
        /// <summary>
        /// form mixes mandatory and optional properties of string, nullable int and int type, so
        /// the mandatory check and the spreadsheet mapping each meet every kind.
        /// </summary>
        private class form
        {
            [Mandatory] public string name { get; set; }
            [Mandatory] public int? age { get; set; }
            public string note { get; set; }
            public int count { get; set; }
        }

        [Fact]
        public void GetChangesLogsEachChangedPropertyButTheIgnoredOnes()
        {
            // item_name and note both differ while rank is equal. note carries [IgnoreLogging], so
            // only item_name is logged, keyed by item_id, which carries [LoggingPrimaryKey].
            var before = new item { item_id = 4, item_name = "old", note = "a", rank = 1 };
            var after = new item { item_id = 4, item_name = "new", note = "b", rank = 1 };
            var change = Assert.Single(ObjectChange.GetChanges(before, after));
            Assert.Equal(("item", "item_name", 4, "old", "new"), (change.class_name, change.property_name, change.key, change.old_value, change.new_value));
            // Objects of different types are expected to yield no changes at all.
            Assert.Empty(ObjectChange.GetChanges(before, new tag()));
        }

        [Fact]
        public void ValidateMandatoryNamesTheEmptyFields()
        {
            // An empty string counts as missing just like null, and the names come back in
            // declaration order.
            Assert.Equal(new[] { "name", "age" }, Helper.ValidateMandatory(new form { name = "" }));
            Assert.Empty(Helper.ValidateMandatory(new form { name = "a", age = 1 }));
        }

        [Fact]
        public void ExcelHeaderAndRowFillTheMatchingProperties()
        {
            // Header matching ignores case and skips unknown columns, so COUNT at index 0, Name at
            // 2 and Age at 3 map to count, name and age.
            var headers = Helper.GetExcelHeader(new List<string> { "COUNT", "other", "Name", "Age" }, new form());
            Assert.Equal(new Dictionary<string, int> { ["name"] = 2, ["age"] = 3, ["count"] = 0 }, headers);
            // Each mapped cell is converted to its property's type, so the text 12 becomes the int
            // 12 and 40 the nullable int 40.
            var row = Helper.GetExcelRow(new form(), new List<object> { "12", "x", "somchai", "40" }, headers);
            Assert.Equal(("somchai", 12, 40), (row.name, row.count, row.age));
        }

        [Fact]
        public void GetDataFilterReadsTheFirstClaimFound()
        {
            // The claim value is a comma-joined list of GUIDs. Claim names are tried in order, so
            // missing is passed over and agency is read.
            var ids = new[] { Guid.NewGuid(), Guid.NewGuid() };
            var identity = new ClaimsIdentity(new[] { new Claim("agency", string.Join(",", ids)), new Claim("empty", "") });
            Assert.Equal(ids.Cast<Guid?>(), Helper.GetDataFilter(identity, new List<string> { "missing", "agency" }));
            // An empty claim value gives an empty filter, but when no listed claim exists the call
            // throws with the message CLAIM_NOT_FOUND.
            Assert.Empty(Helper.GetDataFilter(identity, new List<string> { "empty" }));
            Assert.Equal("CLAIM_NOT_FOUND", Assert.Throws<Exception>(() => Helper.GetDataFilter(identity, new List<string> { "missing" })).Message);
        }

        [Fact]
        public void SplitListCutsIntoChunks()
        {
            // Seven numbers cut into chunks of three give sizes 3, 3 and 1. Helper.SplitList and
            // EFExtension.splitList are expected to agree.
            var numbers = Enumerable.Range(1, 7).ToList();
            Assert.Equal(new[] { 3, 3, 1 }, Helper.SplitList(numbers, 3).Select(c => c.Count));
            Assert.Equal(new[] { 3, 3, 1 }, EFExtension.splitList(numbers, 3).Select(c => c.Count));
        }

        /// <summary>
        /// The cases are zero and one, and 11 and 21, where a trailing one after tens takes a
        /// different word. They also include a satang-only amount with no baht part, 100.01, and
        /// the million place in 1000000, 12345678 and 21000000.
        /// </summary>
        [Theory]
        [InlineData("0", "ศูนย์บาทถ้วน")]
        [InlineData("1", "หนึ่งบาทถ้วน")]
        [InlineData("11", "สิบเอ็ดบาทถ้วน")]
        [InlineData("21.21", "ยี่สิบเอ็ดบาทยี่สิบเอ็ดสตางค์")]
        [InlineData("0.50", "ห้าสิบสตางค์")]
        [InlineData("100.01", "หนึ่งร้อยบาทหนึ่งสตางค์")]
        [InlineData("1000000", "หนึ่งล้านบาทถ้วน")]
        [InlineData("12345678", "สิบสองล้านสามแสนสี่หมื่นห้าพันหกร้อยเจ็ดสิบแปดบาทถ้วน")]
        [InlineData("21000000", "ยี่สิบเอ็ดล้านบาทถ้วน")]
        public void ThaiBahtTextThaiReadsBahtAndSatang(string amount, string text)
        {
            Assert.Equal(text, Helper.ThaiBahtTextThai(amount));
        }

        [Fact]
        public void ThaiBahtTextEnglishReadsWholeNumbers()
        {
            // English output puts and before the last group, hyphenates tens and units, prefixes
            // negatives with minus, and reads 0 as zero.
            Assert.Equal("one thousand two hundred and thirty-four", Helper.ThaiBahtTextEnglish(1234));
            Assert.Equal("two million and one", Helper.ThaiBahtTextEnglish(2000001));
            Assert.Equal("minus twelve", Helper.ThaiBahtTextEnglish(-12));
            Assert.Equal("zero", Helper.ThaiBahtTextEnglish(0));
        }

        private class time_form
        {
            public string name { get; set; }
            public TimeSpan? start { get; set; }
        }

        [Fact]
        public void ConvertersTrimStringsAndReadTimes()
        {
            // TrimStringConverter strips outer spaces but keeps inner ones.
            // TimeSpanToStringConverter reads hh:mm:ss, turns an empty string into null, and
            // writes the same hh:mm:ss form back.
            var options = new JsonSerializerOptions { Converters = { new TrimStringConverter(), new TimeSpanToStringConverter() } };
            var read = JsonSerializer.Deserialize<time_form>("{\"name\":\"  a b  \",\"start\":\"08:30:00\"}", options);
            Assert.Equal(("a b", TimeSpan.FromHours(8.5)), (read.name, read.start));
            Assert.Null(JsonSerializer.Deserialize<time_form>("{\"start\":\"\"}", options).start);
            Assert.Equal("{\"name\":\"x\",\"start\":\"08:30:00\"}", JsonSerializer.Serialize(new time_form { name = "x", start = read.start }, options));
        }
    }
}
