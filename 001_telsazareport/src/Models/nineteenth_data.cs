/*
 * Describes a budget breakdown as a tree. A root holds overall and per-category totals and a list
 * of header nodes, one per activity. Each header splits into compensation, expense and material
 * lists, and the compensation and expense entries nest further into line items with amounts,
 * person counts and totals. Every number is a nullable decimal, so an unset value reads as null
 * rather than zero, and no class here computes or checks any total.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class nineteenth_data
    {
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
        /// <summary>
        /// One entry per header block; like every list here it is null until assigned, so check it
        /// before iterating.
        /// </summary>
        public List<nineteenth_data_headers> nineteenth_data_header { get; set; }
    }

    public class nineteenth_data_headers
    {
        public string text4 { get; set; }
        public decimal? budget_amount { get; set; }
        public string activity { get; set; }

        public List<nineteenth_data_detail> nineteenths_compensation { get; set; }
        public List<nineteenth_data_detail2> nineteenths_expenses { get; set; }
        public List<nineteenth_data_detail3> nineteenths_material { get; set; }
    }
    
    /// <summary>
    /// Compensation group: a header label with its line items, and each item carries hour, amount
    /// and count_person beside total_amount.
    /// </summary>
    public class nineteenth_data_detail
    {
        public string header_name { get; set; }

        public List<nineteenth_data_details> nineteenths2_compensation { get; set; }
    }
    public class nineteenth_data_details
    {
        public string name { get; set; }
        public decimal? hour { get; set; }
        public decimal? amount { get; set; }
        public decimal? count_person { get; set; }
        public decimal? total_amount { get; set; }
    }
    /// <summary>
    /// Expense group with three item lists of different shapes; header_name1 and header_name2 sit
    /// here, while the third list nests its own header_name3.
    /// </summary>
    public class nineteenth_data_detail2
    {
        public string header_name1 { get; set; }
        public string header_name2 { get; set; }
        public List<nineteenth2_data_details> nineteenths_expenses1 { get; set; }
        public List<nineteenth2_data_details2> nineteenths_expenses2 { get; set; }
        public List<nineteenth2_data_details3> nineteenths_expenses3 { get; set; }
    }
    public class nineteenth2_data_details
    {
        public string name { get; set; }
        public decimal? amount { get; set; }
        public decimal? count_person { get; set; }
        public decimal? total_amount { get; set; }
    }
    /// <summary>
    /// Same row as nineteenth2_data_details with day added.
    /// </summary>
    public class nineteenth2_data_details2
    {
        public string name { get; set; }
        public decimal? amount { get; set; }
        public decimal? day { get; set; }
        public decimal? count_person { get; set; }
        public decimal? total_amount { get; set; }
    }
    /// <summary>
    /// Adds one more level, a labelled header that owns its own rows, unlike the flat rows of the
    /// other two expense lists.
    /// </summary>
    public class nineteenth2_data_details3
    {
        public string header_name3 { get; set; }
        public List<nineteenths_expenses3_detail> nineteenths_expenses3_details { get; set; }
    }
    public class nineteenths_expenses3_detail
    {
        public string name { get; set; }
        public decimal? amount { get; set; }
        public decimal? potion { get; set; }
        public decimal? count_person { get; set; }
        public decimal? total_amount { get; set; }
    }
    /// <summary>
    /// Material line item with unit and unit_price beside amount and total_amount; total_amount is
    /// stored as given, not derived from the others.
    /// </summary>
    public class nineteenth_data_detail3
    {
        public string name { get; set; }
        public string unit { get; set; }
        public decimal? amount { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? total_amount { get; set; }
    }
}
