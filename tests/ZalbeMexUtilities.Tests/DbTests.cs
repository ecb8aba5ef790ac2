/*
 * Opens an in-memory Store and checks what the Db base class sets up. Maximum lengths, decimal
 * precisions and date column types follow from property names, and SaveChangesAsync writes user
 * stamps taken from the identity's user_id claim.
 */
using System.Linq;
using System.Security.Claims;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace SeldeRia.Utilities.Tests
{
    public class DbTests
    {
        [Fact]
        public void ConventionsSetLengthsPrecisionsAndDateColumnsByName()
        {
            using var store = Store.Open();
            var item = store.Model.FindEntityType(typeof(item));
            // Reads the configured maximum length of an item property; null means no length was
            // set, as the test expects for note.
            int? Length(string name) => item.FindProperty(name).GetMaxLength();
            // Names ending in code or no expect 50, names 200, descriptions and image URLs 500,
            // remarks and addresses 1000.
            Assert.Equal(50, store.Model.FindEntityType(typeof(category)).FindProperty("category_code").GetMaxLength());
            Assert.Equal(200, store.Model.FindEntityType(typeof(category)).FindProperty("category_name_th").GetMaxLength());
            Assert.Equal(200, Length("item_name"));
            Assert.Equal(500, Length("description"));
            Assert.Equal(1000, Length("remark"));
            Assert.Equal(500, Length("image_url"));
            Assert.Equal(50, Length("doc_no"));
            Assert.Equal(1000, Length("home_address"));
            Assert.Equal(200, Length("created_by"));
            Assert.Null(Length("note"));
            // Money and count columns expect decimal(18,4), while discount_percent expects the
            // narrower (5,2).
            foreach (var name in new[] { "amount", "unit_price", "quantity" })
                Assert.Equal((18, 4), (item.FindProperty(name).GetPrecision(), item.FindProperty(name).GetScale()));
            Assert.Equal((5, 2), (item.FindProperty("discount_percent").GetPrecision(), item.FindProperty("discount_percent").GetScale()));
            // A name ending in _date maps to a date-only column, but created_datetime is expected
            // not to.
            Assert.Equal("date", item.FindProperty("start_date").GetColumnType());
            Assert.NotEqual("date", item.FindProperty("created_datetime").GetColumnType());
        }

        [Fact]
        public async Task SaveChangesStampsTheUserOnAddedAndModifiedRows()
        {
            using var store = Store.Open();
            store.items.Add(new item { item_code = "A" });
            // On the first save the row is added, so both created_by and updated_by take the
            // claim's user_id, and created_datetime is set.
            await store.SaveChangesAsync(new ClaimsIdentity(new[] { new Claim("user_id", "anna") }));
            var added = store.items.Single();
            Assert.Equal(("anna", "anna"), (added.created_by, added.updated_by));
            Assert.NotNull(added.created_datetime);

            added.item_name = "changed";
            // Modifying the row changes only updated_by; created_by keeps the first user.
            await store.SaveChangesAsync(new ClaimsIdentity(new[] { new Claim("user_id", "ben") }));
            Assert.Equal(("anna", "ben"), (added.created_by, added.updated_by));

            added.item_name = "again";
            // With no user_id claim the change is still saved, as the name read back with
            // AsNoTracking shows, yet updated_by is expected to keep the previous user.
            await store.SaveChangesAsync(new ClaimsIdentity());
            Assert.Equal("ben", store.items.AsNoTracking().Single().updated_by);
            Assert.Equal("again", store.items.AsNoTracking().Single().item_name);
        }
    }
}
