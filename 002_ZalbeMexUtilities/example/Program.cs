// What a caller of the library does: a context deriving from Db, an entity deriving from base_table,
// on SQLite in memory.
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Security.Claims;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using SeldeRia.Utilities;
using SeldeRia.Utilities.Attributes;

// Runs the library end to end against a throwaway SQLite database. It creates the schema, saves
// two products under a claims identity, and reads them back through Search, DefaultOrderBy and
// GetPaged. It then checks a repeated code, edits one amount and lists the property changes
// between a detached copy and the saved entity. Last, it passes the new amount to
// Helper.ThaiBahtTextThai.
using var connection = new SqliteConnection("DataSource=:memory:");
// An in-memory SQLite database exists only while its connection is open. So the connection is
// opened before the context uses it and is held by using var until the program ends.
connection.Open();
using var db = new ShopDb(new DbContextOptionsBuilder<Db>().UseSqlite(connection).Options);
db.Database.EnsureCreated();

var user = new ClaimsIdentity(new[] { new Claim("user_id", "somchai") });
db.products.AddRange(
    new product { product_code = "P-01", product_name = "ปากกา", amount = 12.5m },
    new product { product_code = "P-02", product_name = "ดินสอ", amount = 7m });
await db.SaveChangesAsync(user);

var page = await db.products.Search("P-0").DefaultOrderBy().GetPaged(1, 10);
foreach (var p in page.results)
    Console.WriteLine($"{p.product_code} {p.product_name} {p.amount} by {p.created_by}");
Console.WriteLine($"page {page.current_page} of {page.page_count}, rows {page.first_row_on_page}-{page.last_row_on_page} of {page.row_count}");

Console.WriteLine("P-01 again is a duplicate: " + db.products.IsDuplicate(new product { product_code = "P-01" }));

var before = db.products.AsNoTracking().First(p => p.product_code == "P-01");
var after = db.products.First(p => p.product_code == "P-01");
after.amount = 1250.75m;
await db.SaveChangesAsync(user);
foreach (var change in ObjectChange.GetChanges(before, after))
    Console.WriteLine($"{change.class_name}.{change.property_name} #{change.key}: {change.old_value} -> {change.new_value}");

Console.WriteLine(Helper.ThaiBahtTextThai(after.amount.ToString()));

public class product : base_table
{
    [Key, LoggingPrimaryKey]
    public int? product_id { get; set; }
    [Unique, Search, OrderBy(false)]
    public string product_code { get; set; }
    [Search]
    public string product_name { get; set; }
    public decimal? amount { get; set; }
}

public class ShopDb : Db
{
    public ShopDb(DbContextOptions<Db> options) : base(options) { }
    public DbSet<product> products { get; set; }
}
