/*
 * Runs the queryable extensions against in-memory SQLite stores. It covers default ordering from
 * the order attributes or the latest update, ordering by field name, loading [Include] lists and
 * lookup by key. It also covers paging, duplicate and search checks over [Unique] and [Search]
 * fields, condition search with date-range syntax, and the WhereIf and WhereOr filters. Each test
 * opens its own store, whose seeded rows Store.Open has detached, so queries read from the
 * database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace SeldeRia.Utilities.Tests
{
    public class QueryTests
    {
        /// <summary>
        /// Joins each row's code and rank, such as A1 for code A with rank 1, so one string shows
        /// both order keys.
        /// </summary>
        private static string Codes(IEnumerable<item> items) => string.Join(",", items.Select(i => i.item_code + i.rank));

        [Fact]
        public void DefaultOrderByOrdersByTheAttributesInTurn()
        {
            // item orders by item_code ascending and then by rank descending, so B2 comes before
            // B1. The two A1 rows tie on both keys, and the one with the later updated_datetime is
            // expected first.
            var rows = new[]
            {
                new item { item_code = "B", rank = 1 }, new item { item_code = "A", rank = 1, updated_datetime = new DateTime(2023, 1, 1) },
                new item { item_code = "B", rank = 2 }, new item { item_code = "A", rank = 1, updated_datetime = new DateTime(2023, 2, 1), note = "newer" }
            };
            using var store = Store.Open(rows.Concat<object>(new[] { "m", "z", "a" }.Select(c => new category { category_code = c })).ToArray());
            var ordered = store.items.DefaultOrderBy().ToList();
            Assert.Equal("A1,A1,B2,B1", Codes(ordered));
            Assert.Equal("newer", ordered[0].note);
            // category has only a ThenOrderBy(false) field, and its codes come back ascending.
            Assert.Equal(new[] { "a", "m", "z" }, store.categories.DefaultOrderBy().Select(c => c.category_code));
        }

        [Fact]
        public async Task DefaultOrderByAloneOrdersByTheLatestUpdate()
        {
            // tag has no order attributes, so its default order is expected to be latest update
            // first. Each tag is saved on its own with a short pause so the update stamps differ.
            using var store = Store.Open();
            foreach (var name in new[] { "first", "second" })
            {
                store.tags.Add(new tag { tag_id = Guid.NewGuid(), tag_name = name });
                await store.SaveChangesAsync(new ClaimsIdentity(new[] { new Claim("user_id", "u") }));
                await Task.Delay(20);
            }
            Assert.Equal(new[] { "second", "first" }, store.tags.DefaultOrderBy().Select(t => t.tag_name).ToArray());
        }

        [Fact]
        public void OrderByFieldNameOrFailsOnAnUnknownField()
        {
            // Items gives ranks by position, A0, C1 and B2, so descending by item_code yields C1,
            // B2, A0.
            using var store = Store.Open(Store.Items("A", "C", "B"));
            Assert.Equal("C1,B2,A0", Codes(store.items.OrderBy("item_code", true)));
            // An unknown field name throws, with ORDER_FIELD_NOT_FOUND as the message.
            Assert.Equal("ORDER_FIELD_NOT_FOUND", Assert.Throws<Exception>(() => store.items.OrderBy("nothing", false)).Message);
        }

        [Fact]
        public async Task LoadRelatedAndGetByKey()
        {
            var id = Guid.NewGuid();
            // The category's items are saved with it, but because tracking was cleared they stay
            // unloaded until LoadRelated includes the [Include] list.
            using var store = Store.Open(new category { category_code = "C", items = Store.Items("A", "B").ToList() }, new tag { tag_id = id, tag_name = "t" });
            Assert.Null(store.categories.Single().items);
            Assert.Equal(2, store.categories.LoadRelated().Single().items.Count);
            // GetByKey is expected to find rows by [Key] value for both int and Guid keys. Key 2
            // is B, the second row added.
            Assert.Equal("B", (await store.items.GetByKey(2)).item_code);
            Assert.Equal("t", (await store.tags.GetByKey(id)).tag_name);
            // A key of the wrong type, or a type with no [Key] property such as item_view, throws
            // NOT_SUPPORT.
            Assert.Equal("NOT_SUPPORT", (await Assert.ThrowsAsync<Exception>(() => store.items.GetByKey("2"))).Message);
            Assert.Equal("NOT_SUPPORT", (await Assert.ThrowsAsync<Exception>(() => new List<item_view>().AsQueryable().GetByKey(1))).Message);
        }

        [Fact]
        public async Task PagingCountsPagesAndRows()
        {
            using var store = Store.Open(Store.Items("A", "B", "C", "D", "E"));
            // Page 2 of size 2 over five rows gives three pages and rows 3 to 4, counted from 1,
            // holding C and D in default order.
            var page = await store.items.GetPaged(2, 2);
            Assert.Equal((3, 5, 3, 4), (page.page_count, page.row_count, page.first_row_on_page, page.last_row_on_page));
            Assert.Equal("C2,D3", Codes(page.results));
            // Page 3 in descending code order holds only A, so the first and last row on the page
            // are both 5.
            var last = await store.items.GetPagedWithOrder(3, 2, "item_code", true);
            Assert.Equal(("A0", 5, 5), (Codes(last.results), last.first_row_on_page, last.last_row_on_page));
            // The two-type overloads map each row to item_view; descending puts E and D on page 1,
            // while the default order gives A and B.
            var views = await store.items.GetPagedWithOrder<item, item_view>(1, 2, "item_code", true);
            Assert.Equal(new[] { "E", "D" }, views.results.Select(v => v.item_code));
            Assert.Equal(new[] { "A", "B" }, (await store.items.GetPaged<item, item_view>(1, 2)).results.Select(v => v.item_code));
        }

        [Fact]
        public void IsDuplicateComparesUniqueFieldsAndSkipsTheRowItselfOnUpdate()
        {
            // item_code is the [Unique] field. On insert, any row with the same code is a
            // duplicate. On update, the row with the same key is skipped, so id 1 with code A is
            // not its own duplicate but id 2 with code A is.
            using var store = Store.Open(Store.Items("A", "B"));
            Assert.True(store.items.IsDuplicate(new item { item_code = "A" }));
            Assert.False(store.items.IsDuplicate(new item { item_code = "Z" }));
            Assert.False(store.items.IsDuplicate(new item { item_id = 1, item_code = "A" }, forUpdate: true));
            Assert.True(store.items.IsDuplicate(new item { item_id = 2, item_code = "A" }, forUpdate: true));
            // tag has no unique field, so nothing counts as a duplicate.
            Assert.False(store.tags.IsDuplicate(new tag()));
        }

        [Fact]
        public void SearchAndDuplicateLookInEverySearchField()
        {
            // pen appears in a different [Search] field in each of the first three rows, and
            // pencil matches as a substring, while ink matches nothing. The tag named pen is not
            // returned, because the search stays within the queried set.
            var rows = new[] { new item { item_code = "1", item_name = "pen" }, new item { item_code = "2", description = "red pen" }, new item { item_code = "3", remark = "pencil" }, new item { item_code = "4", item_name = "ink" } };
            using var store = Store.Open(rows.Append<object>(new tag { tag_id = Guid.NewGuid(), tag_name = "pen" }).ToArray());
            Assert.Equal(new[] { "1", "2", "3" }, store.items.Search("pen").Select(i => i.item_code).OrderBy(c => c));
            Assert.Equal(new[] { "1", "2", "3" }, store.items.Duplicate("pen").Select(i => i.item_code).OrderBy(c => c));
            // A partial term matches tag_name too, and for these inputs Duplicate returns the same
            // rows as Search.
            Assert.Single(store.tags.Search("pe"));
            Assert.Single(store.tags.Duplicate("pe"));
        }

        [Fact]
        public void SearchByConditionFiltersEachFilledField()
        {
            // Three month-long rows, two of them with rank 2, so the rank filter alone cannot pick
            // one row.
            var rows = new[]
            {
                new item { item_code = "jan", rank = 1, start_date = new DateTime(2023, 1, 1), end_date = new DateTime(2023, 1, 31) },
                new item { item_code = "feb", rank = 2, start_date = new DateTime(2023, 2, 1), end_date = new DateTime(2023, 2, 28) },
                new item { item_code = "mar", rank = 2, start_date = new DateTime(2023, 3, 1), end_date = new DateTime(2023, 3, 31) }
            };
            using var store = Store.Open(rows);
            string[] Find(item condition) => store.items.Search(condition).Select(i => i.item_code).OrderBy(c => c).ToArray();
            // Filled fields are combined: item_code e is a contains match, which only feb meets,
            // and rank 2 must hold as well.
            Assert.Equal(new[] { "feb" }, Find(new item { item_code = "e", rank = 2 }));
            // date>>end_date keeps rows whose start_date to end_date span holds the date, and a||b
            // keeps rows whose start_date falls between two dates. A leading >= or <= compares
            // start_date with a single date.
            Assert.Equal(new[] { "feb" }, Find(new item { start_date_search = "2023-02-10>>end_date" }));
            Assert.Equal(new[] { "feb", "mar" }, Find(new item { start_date_search = "2023-01-15||2023-03-15" }));
            Assert.Equal(new[] { "mar" }, Find(new item { start_date_search = ">=2023-02-15" }));
            Assert.Equal(new[] { "jan" }, Find(new item { start_date_search = "<=2023-01-15" }));
        }

        [Fact]
        public void WhereIfWhereOrAndIsNullOrEmpty()
        {
            using var store = Store.Open(Store.Items("A", "B", "C"));
            // WhereIf applies the predicate only when the flag is true, and Items gives exactly
            // one row with rank 0.
            Assert.Equal(3, store.items.WhereIf(false, i => i.rank == 0).Count());
            Assert.Equal(1, store.items.WhereIf(true, i => i.rank == 0).Count());
            // WhereOr matches the named property against any of the values, and ranks 0 and 2 are
            // A and C. An empty value list throws NOT_SUPPORT.
            Assert.Equal(new[] { "A", "C" }, store.items.WhereOr("rank", new List<int?> { 0, 2 }).Select(i => i.item_code).OrderBy(c => c));
            Assert.Equal("NOT_SUPPORT", Assert.Throws<Exception>(() => store.items.WhereOr("rank", new List<int?>())).Message);
            // An object with every property null counts as empty, but an empty string counts as a
            // value.
            Assert.True(EFExtension.IsNullOrEmpty(new item_view()));
            Assert.False(EFExtension.IsNullOrEmpty(new item_view { item_code = "" }));
        }
    }
}
