/*
 * A budget summary in four nested levels: the root holds year labels and header_data groups, each
 * group holds per-faculty entries, each faculty holds list entries, and each of those holds leaf
 * items. Every level carries a color code, a budget and five numbered price columns, and the root
 * has five budget_year labels to match that count. Nothing here computes a level's figures from
 * the level below it.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class summary_building_construction
    {
        public string academic_year_name_th { get; set; }
        public string academic_year { get; set; }

        /// <summary>
        /// Five label strings that, like academic_year, are text, so ordering them or doing
        /// arithmetic with them needs parsing.
        /// </summary>
        public string budget_year_1 { get; set; }
        public string budget_year_2 { get; set; }
        public string budget_year_3 { get; set; }
        public string budget_year_4 { get; set; }
        public string budget_year_5 { get; set; }
        public List<summary_building_constructions> header_data { get; set; }
    }
    public class summary_building_constructions
    {
        /// <summary>
        /// An int? with no allowed values defined here, and it may be null.
        /// </summary>
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? budget { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        /// <summary>
        /// Each data list at every level is null until assigned, so walk the tree with a null check
        /// at each step.
        /// </summary>
        public List<summary_building_construction_detail1> data { get; set; }
    }
    public class summary_building_construction_detail1
    {
        public int? color { get; set; }
        public string faculty_name { get; set; }
        public decimal? budget { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        public List<summary_building_construction_detail2> data { get; set; }
    }
    public class summary_building_construction_detail2
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? budget { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        public List<summary_building_construction_detail3> data { get; set; }
    }
    /// <summary>
    /// The leaf item has no further list and adds text fields and a total beside the budget and
    /// price columns.
    /// </summary>
    public class summary_building_construction_detail3
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? total { get; set; }
        /// <summary>
        /// lesser, between and over are strings, not numbers, so they cannot be compared with
        /// budget or total without conversion.
        /// </summary>
        public string lesser { get; set; }
        public string between { get; set; }
        public string over { get; set; }
        public string problem { get; set; }
        public string type_1 { get; set; }
        public string type_2 { get; set; }
        public string renovated { get; set; }
        public decimal? budget { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        /// <summary>
        /// boq, image and description are plain strings, and no format is checked here.
        /// </summary>
        public string boq { get; set; }
        public string image { get; set; }
        public string description { get; set; }
     
    }
}
