/*
 * Configures an Entity Framework Core context, a shared audit base class for entities, and paging
 * result holders. When the model is built, string, decimal and nullable DateTime columns get
 * default sizes, precision or SQL type chosen by how each property name ends or what it contains.
 * A claims-aware SaveChangesAsync overload stamps the audit fields of base_table entities with the
 * caller's user_id claim before handing off to the normal save. PagedResultBase derives the
 * displayed row range from page number, size and total rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using System.Security.Claims;
using SeldeRia.Utilities.Attributes;

namespace SeldeRia.Utilities
{
    public class base_table
    {
        public short? status_id {set; get;} 
        public string created_by {set; get;}
        public DateTime? created_datetime {set; get;}
        public string updated_by {set; get;}
        [DefaultOrderBy(true)]
        public DateTime? updated_datetime {set; get;}
        /// <summary>
        /// Excluded from the database mapping, so it exists only on the object and is never stored.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Schema.NotMapped]
        public string search {set; get;}
        public Guid? owner_agency_uid {set; get;}
    }
    public class ChangeLog
    {
        public string class_name {set; get;}
        public string property_name {set; get;}
        public int key {set; get;}
        public string old_value {set; get;}
        public string new_value {set; get;}
        public DateTime date_changed {set; get;}
    }
    public class Db : DbContext
    {
        public Db(DbContextOptions<Db> options) : base(options)
        {
        }

        /// <summary>
        /// Each branch sets a size only when none was configured before, so explicit configuration
        /// wins; the first branch that sets a value skips the rest with continue.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder builder) {
            foreach(var e in builder.Model.GetEntityTypes()
                .SelectMany(t => t.GetProperties())
                .Where(p => p.ClrType == typeof(string))){
                    if(e.Name.EndsWith("_code")){
                        if(!e.GetMaxLength().HasValue){
                            e.SetMaxLength(50);
                            continue;
                        }
                    }
                    if(e.Name.EndsWith("_name_th")){
                        if(!e.GetMaxLength().HasValue){
                            e.SetMaxLength(200);
                            continue;
                        }
                    }
                    if(e.Name.EndsWith("_name_en")){
                        if(!e.GetMaxLength().HasValue){
                            e.SetMaxLength(200);
                            continue;
                        }
                    }
                    if(e.Name.EndsWith("description")){
                        if(!e.GetMaxLength().HasValue){
                            e.SetMaxLength(500);
                            continue;
                        }
                    }
                    if(e.Name.EndsWith("remark")){
                        if(!e.GetMaxLength().HasValue){
                            e.SetMaxLength(1000);
                            continue;
                        }
                    }
                    if(e.Name.EndsWith("_url")){
                        if(!e.GetMaxLength().HasValue){
                            e.SetMaxLength(500);
                            continue;
                        }
                    }
                    // This must come before the general _name check: "image_name" also ends with
                    // "_name", so placing it after would give it 200 instead of 500.
                    if(e.Name.EndsWith("image_name")){
                        if(!e.GetMaxLength().HasValue){
                            e.SetMaxLength(500);
                            continue;
                        }
                    }
                    if(e.Name.EndsWith("_name")){
                        if(!e.GetMaxLength().HasValue){
                            e.SetMaxLength(200);
                            continue;
                        }
                    }
                    if(e.Name.EndsWith("_no")){
                        if(!e.GetMaxLength().HasValue){
                            e.SetMaxLength(50);
                            continue;
                        }
                    }                    
                    if(e.Name.EndsWith("_address")){
                        if(!e.GetMaxLength().HasValue){
                            e.SetMaxLength(1000);
                            continue;
                        }
                    }
                    // Matches the exact audit column names rather than a suffix, since these names
                    // end with none of the suffixes above.
                    if(e.Name == "created_by" || e.Name == "updated_by" || e.Name == "deleted_by"){
                        if(!e.GetMaxLength().HasValue){
                            e.SetMaxLength(200);
                            continue;
                        }
                    }
            }
            foreach (var e in builder.Model.GetEntityTypes()
                .SelectMany(t => t.GetProperties())
                .Where(p => p.ClrType == typeof(decimal) || p.ClrType == typeof(decimal?))){
                    // "_price" is matched anywhere in the name, while amount and quantity must be
                    // suffixes; a match whose precision is still unset gets 18 digits with 4 after
                    // the point, for example up to 99999999999999.9999.
                    if(e.Name.EndsWith("amount") || e.Name.Contains("_price") || e.Name.EndsWith("quantity")){
                        if(!e.GetPrecision().HasValue){
                            e.SetPrecision(18);
                            e.SetScale(4);
                            continue;
                        }
                    }
                    //decimal precision 5, scale 2
                    if(e.Name.EndsWith("percent")){
                        e.SetPrecision(5);
                        e.SetScale(2);                        
                    }
            }
            foreach (var e in builder.Model.GetEntityTypes()
                .SelectMany(t => t.GetProperties())
                .Where(p => p.ClrType == typeof(DateTime?))){
                    if(e.Name.EndsWith("_date")){
                        // Storing as a SQL date type drops the time-of-day portion.
                        e.SetColumnType ("date");
                    }
            }
        }public Task<int> SaveChangesAsync(ClaimsIdentity claimsIdentity, CancellationToken cancellationToken = default(CancellationToken))
        {
            // With a null identity or a missing or empty user_id claim, no audit fields are
            // touched but the save still runs.
            if(claimsIdentity != null){
                string user = claimsIdentity.FindFirst("user_id")?.Value;
                
                if(!string.IsNullOrEmpty(user)){
                    // find all entity objects which implement the Entity base type
                    // and which are being added or modified (Added and Modified are the only flags being 
                    //  evaluated for changes)
                    foreach (var entry in ChangeTracker.Entries().Where(e => e.Entity is base_table && (e.State == EntityState.Added || e.State == EntityState.Modified)))
                    {
                        // cast the entry to the implemented type (Entity)
                        base_table entity = (base_table)entry.Entity;
                            // we've passed a filter already about the entries being Added and Modified
                            // when it is the only flags being met by the entry, set the detailed timestamps
                            entity.updated_datetime = DateTime.Now;
                            entity.updated_by = user;

                            // set the creationDate and createdBy when:
                            // when the state of the entries are only Added
                            if (entry.State == EntityState.Added)
                            {
                                // Creation fields are set only for newly added rows; modified rows
                                // keep their stored creation values. DateTime.Now is read
                                // separately here and above, so the two stamps can differ slightly
                                // and are in server local time.
                                entity.created_datetime = DateTime.Now;
                                entity.created_by = user;
                            }  
                    }
                }
            }
            // Saving happens after stamping so the audit values are included in the same INSERT or
            // UPDATE.
            return base.SaveChangesAsync(cancellationToken);
        }
    }
    public abstract class PagedResultBase
    {
        public int current_page { get; set; }
        /// <summary>
        /// Not derived from row_count and page_size; the caller must set it.
        /// </summary>
        public int page_count { get; set; }
        public int page_size { get; set; }
        public int row_count { get; set; }

        public int first_row_on_page {
            // One-based: page 3 with page_size 10 starts at row (3-1)*10+1 = 21.
            get { return (current_page - 1) * page_size + 1; }
        }
        public int last_row_on_page {
            // Clamped to row_count so a short last page reports correctly: page 3, size 10, 25
            // rows gives Math.Min(30, 25) = 25.
            get { return Math.Min(current_page * page_size, row_count); }
        }
    }
    public class PagedResult<T> : PagedResultBase where T : class
    {
        public IList<T> results { get; set; }

        public PagedResult() {
            // Starting with an empty list means results is never null for a new instance, even
            // when no rows are found.
            results = new List<T>();
        }
    }
}
