/*
 * A five-year equipment summary with the same four-level nesting as the building construction
 * summary: root labels, header_data groups, per-faculty entries, list entries and leaf items. Each
 * level has a color, a unit_price and five numbered price columns, which match the five
 * budget_year labels, and all figures are stored, not computed.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class summary_of_equipment_five_year
    {
        public string academic_year { get; set; }
        /// <summary>
        /// budget_year sits beside the five numbered labels, and all six are independent strings.
        /// </summary>
        public string budget_year { get; set; }
        public string budget_year_1 { get; set; }
        public string budget_year_2 { get; set; }
        public string budget_year_3 { get; set; }
        public string budget_year_4 { get; set; }
        public string budget_year_5 { get; set; }
        public List<summary_of_equipment_five_years> header_data { get; set; }
    }
    public class summary_of_equipment_five_years
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }

        /// <summary>
        /// Each data list is null until assigned, so walk the tree with a null check at every
        /// level.
        /// </summary>
        public List<summary_of_equipment_five_year_detail1> data { get; set; }
    }
    public class summary_of_equipment_five_year_detail1
    {
        public int? color { get; set; }
        public string faculty_name { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        public List<summary_of_equipment_five_year_detail2> data { get; set; }
    }
    public class summary_of_equipment_five_year_detail2
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }

        public List<summary_of_equipment_five_year_detail3> data { get; set; }
    }
    /// <summary>
    /// The leaf item adds type, unit, quantity, company and description fields and has no further
    /// list.
    /// </summary>
    public class summary_of_equipment_five_year_detail3
    {
        public int? color { get; set; }
        public string list { get; set; }
        public string type_1 { get; set; }
        public string type_2 { get; set; }
        public string type_3 { get; set; }

        public string unit { get; set; }
        public int? quantity { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        /// <summary>
        /// amount is a string while quantity is int? and the prices are decimal?, so amount cannot
        /// be totalled without parsing.
        /// </summary>
        public string amount { get; set; }
        public string company { get; set; }
        public string description { get; set; }
    }

}
