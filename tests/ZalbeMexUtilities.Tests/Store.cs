/*
 * Defines the entities and the Store context that the utility tests share. category, item and tag
 * carry the attributes the helpers read: key, unique, order, search, include, replace and logging
 * marks. item_view is a plain shape with none of them. Store.Open builds a fresh SQLite in-memory
 * database on every call, seeds it and detaches the seeded rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using SeldeRia.Utilities;
using SeldeRia.Utilities.Attributes;

namespace SeldeRia.Utilities.Tests
{
    /// <summary>
    /// category has one [Include] child list, which the copy tests and LoadRelated rely on, and a
    /// [Replace] remark that CopyTo is expected to leave alone.
    /// </summary>
    public class category : base_table
    {
        [Key]
        public int? category_id { get; set; }
        [ThenOrderBy(false)]
        public string category_code { get; set; }
        public string category_name_th { get; set; }
        [Replace]
        public string remark { get; set; }
        [Include]
        public List<item> items { get; set; }
    }

    /// <summary>
    /// item's properties cover each length, precision and date-column rule that DbTests checks.
    /// start_date_search is not mapped and only carries range conditions for Search.
    /// </summary>
    public class item : base_table
    {
        [Key, LoggingPrimaryKey]
        public int? item_id { get; set; }
        [Unique, OrderBy(false)]
        public string item_code { get; set; }
        [Search]
        public string item_name { get; set; }
        [Search]
        public string description { get; set; }
        [Search]
        public string remark { get; set; }
        public string image_url { get; set; }
        public string doc_no { get; set; }
        public string home_address { get; set; }
        [ThenOrderBy(true)]
        public int? rank { get; set; }
        public decimal? amount { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? quantity { get; set; }
        public decimal? discount_percent { get; set; }
        public DateTime? start_date { get; set; }
        public DateTime? end_date { get; set; }
        [NotMapped]
        public string start_date_search { get; set; }
        [IgnoreLogging]
        public string note { get; set; }
    }

    /// <summary>
    /// tag has a Guid key and no order or unique attributes, which drives the update-time default
    /// order and the never-duplicate case.
    /// </summary>
    public class tag : base_table
    {
        [Key]
        public Guid? tag_id { get; set; }
        [Search]
        public string tag_name { get; set; }
    }

    /// <summary>
    /// item_view has no key attribute, so GetByKey is expected to throw NOT_SUPPORT for it, while
    /// CloneTo and the paging maps fill it by matching property names.
    /// </summary>
    public class item_view
    {
        public int? item_id { get; set; }
        public string item_code { get; set; }
    }

    public class Store : Db
    {
        public Store(DbContextOptions<Db> options) : base(options) { }
        public DbSet<category> categories { get; set; }
        public DbSet<item> items { get; set; }
        public DbSet<tag> tags { get; set; }

        // A new store on SQLite in memory, with the rows given.
        public static Store Open(params object[] rows)
        {
            // A SQLite in-memory database lives only while its connection is open, so the
            // connection is opened before the context is built and stays open for the store's
            // life.
            var connection = new SqliteConnection("DataSource=:memory:");
            connection.Open();
            // The options are typed for Db, the base class, to match the constructor it takes.
            var store = new Store(new DbContextOptionsBuilder<Db>().UseSqlite(connection).Options);
            store.Database.EnsureCreated();
            store.AddRange(rows);
            store.SaveChanges();
            // Clearing the tracker detaches the seeded rows, so tests read them back from the
            // database and related lists stay unloaded until requested.
            store.ChangeTracker.Clear();
            return store;
        }

        /// <summary>
        /// Rank is the position in the call, so Items of A and B gives A0 and B1.
        /// </summary>
        public static item[] Items(params string[] codes) =>
            codes.Select((c, i) => new item { item_code = c, item_name = "name " + c, rank = i }).ToArray();
    }
}
