/*
 * Models a budget breakdown as a tree: the root holds overall amounts and a list of headers, each
 * header splits into compensation, expenses and material lists, and those lists nest further row
 * types with nullable decimal quantities. Every total on every level is a stored value rather than
 * a computed one, so the tree can disagree with itself unless the code filling it keeps the sums
 * consistent. All lists start null.
 */
using System.Collections.Generic;
namespace braberio.Models
{
    public class thirteenth_data
    {
        /// <summary>
        /// These overall figures and the separate total_ fields below are not derived from the
        /// header list or from each other.
        /// </summary>
        public decimal? budget_total_amount { get; set; }
        public decimal? compensation { get; set; }
        public decimal? expenses { get; set; }
        public decimal? material { get; set; }
        public string text1 { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public decimal? total_compensation { get; set; }
        public decimal? total_expenses { get; set; }
        public decimal? total_material { get; set; }
        public List<thirteenth_data_headers> thirteenth_data_header { get; set; }
    }
    public class thirteenth_data_headers
    {   
        public string text4 { get; set; }
        public decimal? budget_amount { get; set; }
        public string activity { get; set; }
        public List<thirteenth_data_detail> thirteenths_compensation { get; set; }
        public List<thirteenth_data_detail2> thirteenths_expenses { get; set; }
        public List<thirteenth_data_detail3> thirteenths_material { get; set; }
    }

    /// <summary>
    /// Compensation group: a header name and amount over rows that record hour, amount,
    /// count_person and total_amount independently.
    /// </summary>
    public class thirteenth_data_detail
    {
        public string header_name { get; set; }
        public decimal? amount { get; set; }
        public List<thirteenth_data_details> thirteenths2_compensation { get; set; }
    }
    public class thirteenth_data_details
    {
        public string name { get; set; }
        public decimal? hour { get; set; }
        public decimal? amount { get; set; }
        public decimal? count_person { get; set; }
        /// <summary>
        /// Not computed: a row with hour 2, amount 300 and count_person 4 keeps total_amount null
        /// until it is assigned.
        /// </summary>
        public decimal? total_amount { get; set; }
    }

    /// <summary>
    /// Expenses group carrying three differently shaped lists; the third adds one more level, with
    /// its own header_name3, before reaching rows.
    /// </summary>
    public class thirteenth_data_detail2
    {
        public string header_name1 { get; set; }
        public decimal? amount { get; set; }
        public string header_name2 { get; set; }
        public List<thirteenth2_data_details> thirteenths_expenses1 { get; set; }
        public List<thirteenth2_data_details2> thirteenths_expenses2 { get; set; }
        public List<thirteenth2_data_details3> thirteenths_expenses3 { get; set; }
    }
    public class thirteenth2_data_details
    {
        public string name { get; set; }
        public decimal? amount { get; set; }
        public decimal? count_person { get; set; }
        public decimal? total_amount { get; set; }
    }
    public class thirteenth2_data_details2
    {
        public string name { get; set; }
        public decimal? amount { get; set; }
        public decimal? day { get; set; }
        public decimal? count_person { get; set; }
        public decimal? total_amount { get; set; }
    }
    public class thirteenth2_data_details3
    {
        public string header_name3 { get; set; }
        public List<thirteenths_expenses3_detail> thirteenths_expenses3_details { get; set; }
    }
    public class thirteenths_expenses3_detail
    {
        public string name { get; set; }
        public decimal? amount { get; set; }
        public decimal? potion { get; set; }
        public decimal? count_person { get; set; }
        public decimal? total_amount { get; set; }
    }

    /// <summary>
    /// Unlike the compensation and expenses groups, the material group has no header name, only an
    /// amount and its item rows.
    /// </summary>
    public class thirteenth_data_detail3
    {
        public decimal? amount { get; set; }
        public List<thirteenth_data_materials> thirteenths2_material { get; set; }
    }
    public class thirteenth_data_materials
    {
        public string name { get; set; }
        public string unit { get; set; }
        public decimal? amount { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? total_amount { get; set; }
    }
}
