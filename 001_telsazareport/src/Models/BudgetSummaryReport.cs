/*
 * Holds the data for one budget summary report as plain settable properties. The root object
 * carries a year, an agency name, five budget columns with a total, and a series of sections. Each
 * section is a year string, a budget amount and a list of rows. The sections reuse a few row
 * shapes, while durable articles and buildings go down through nested header levels before
 * reaching detail rows. No member computes or checks anything, so every total and subtotal is
 * whatever the filling code stores. List properties have no initializer and start null, so code
 * that adds rows must create the list first.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    /// <summary>
    /// Root of the report. Amounts are decimal? so that a missing figure stays null rather than
    /// zero, and any arithmetic on them needs a null check or a default.
    /// </summary>
    public class budget_summary_report
    {
        public string budget_year { get; set; }
        public string agency_name_th { get; set; }
        public List<budget_summary_report_detail> summary { get; set; }
        public decimal? budget_1 { get; set; }
        public decimal? budget_2 { get; set; }
        public decimal? budget_3 { get; set; }
        public decimal? budget_4 { get; set; }
        public decimal? budget_5 { get; set; }
        /// <summary>
        /// Nothing here ties total_budget to budget_1 through budget_5. If those hold 10, 20, 30,
        /// 40 and 50, a total of 150 appears only if the filling code sets it.
        /// </summary>
        public decimal? total_budget { get; set; }
        public string product { get; set; }
        public string set_request_year { get; set; }
        /// <summary>
        /// Four-level branch: group_headers2, then expenditure_budget_proposal2 in header, then
        /// expenditure_budget_proposals2 in data_proposals, then expenditure_budget_proposals3 in
        /// data_sub_proposals, which has no further list.
        /// </summary>
        public List<group_headers2> group_header { get; set; }
        public string durable_articles_year { get; set; }
        public decimal? durable_articles_budget { get; set; }
        /// <summary>
        /// Durable articles nest five types deep. Each level from durable_articles_detail through
        /// durable_articles_detail3 carries a color, a label and a total_amount, and only
        /// durable_articles_detail4 at the bottom holds unit, price and remark fields.
        /// </summary>
        public List<durable_articles_detail> durable_articles_1 { get; set; }
        public string list { get; set; }
        public decimal? total_amount { get; set; }
        public string building_year { get; set; }
        public decimal? building_budget { get; set; }
        /// <summary>
        /// Building rows nest through building_headers, building_headers2 and building_headers3,
        /// where the branch splits into three detail lists.
        /// </summary>
        public List<building_headers> building_1 { get; set; }
        public string list1 { get; set; }
        public decimal? total_amount1 { get; set; }
        public string research_support_year { get; set; }   
        public decimal? research_support_budget { get; set; }
        public List<operating_expenses_details> research_support { get; set; }
        public string subsidy_service_year { get; set; } 
        public decimal? subsidy_service_budget { get; set; }
        /// <summary>
        /// subsidy_service, subsidy_arts_culture and subsidy_budget_project share
        /// subsidy_service_headers_detail, with seven amount columns per row. subsidy_science,
        /// subsidy_society, thailand, integrated_plan and strategic_plan share
        /// subsidy_science_headers_detail, with a unit and one amount. A change to either row type
        /// reaches every section that uses it.
        /// </summary>
        public List<subsidy_service_headers_detail> subsidy_service { get; set; }
        public string subsidy_science_year { get; set; }
        public decimal? subsidy_science_budget { get; set; }
        public List<subsidy_science_headers_detail> subsidy_science { get; set; }
        public string subsidy_society_year { get; set; }
        public decimal? subsidy_society_budget { get; set; }
        public List<subsidy_science_headers_detail> subsidy_society { get; set; }
        public string subsidy_arts_culture_year { get; set; }
        public decimal? subsidy_arts_culture_budget { get; set; }
        public List<subsidy_service_headers_detail> subsidy_arts_culture { get; set; }
        public string thailand_year { get; set; }
        public decimal? thailand_budget { get; set; }
        public List<subsidy_science_headers_detail> thailand { get; set; }
        public string subsidy_budget_project_year { get; set; }
        public decimal? subsidy_budget_project_budget { get; set; }
        public List<subsidy_service_headers_detail> subsidy_budget_project { get; set; }
        public string integrated_plan_year { get; set; }
        public decimal? integrated_plan_budget { get; set; }
        public string strategic_plan_year { get; set; }
        public decimal? strategic_plan_budget { get; set; }
        public List<subsidy_science_headers_detail> integrated_plan { get; set; }
        public List<subsidy_science_headers_detail> strategic_plan { get; set; }
    }

    /// <summary>
    /// Has the same properties as group_headers in ExpenditureBudgetProposal.cs but is a separate
    /// type, and its header list holds expenditure_budget_proposal2. Values therefore move between
    /// the two only by copying each property.
    /// </summary>
    public class group_headers2
    {
        public string list_1 { get; set; }
        public string list_2 { get; set; }
        /// <summary>
        /// rowno is a string, so rows sort and compare as text: under ordinal comparison "10"
        /// orders before "9".
        /// </summary>
        public string rowno { get; set; }
        public string list_3 { get; set; }
        public decimal? budget_amount { get; set; }
        public decimal? total_amount_1 { get; set; }
        public decimal? total_amount_2 { get; set; }
        public List<expenditure_budget_proposal2> header { get; set; }
    }

    /// <summary>
    /// Mirrors expenditure_budget_proposal_headers, except that its child list is named
    /// data_proposals instead of data.
    /// </summary>
    public class expenditure_budget_proposal2
    {
        public string rowno { get; set; }
        public string header { get; set; }
        public decimal? budget_amount { get; set; }
        public List<expenditure_budget_proposals2> data_proposals { get; set; }
    }

    /// <summary>
    /// A proposal line records count and unit pairs for target group, time, budget and quantity.
    /// Each count is nullable and each unit is free text, and budget_amount is stored rather than
    /// derived from the counts.
    /// </summary>
    public class expenditure_budget_proposals2
    {
        public string list { get; set; }
        public decimal? target_group_count { get; set; }
        public string target_group_unit { get; set; }
        public decimal? time_count { get; set; }
        public string time_unit { get; set; }
        public decimal? budget_count { get; set; }
        public string budget_unit { get; set; }
        public decimal? quantity { get; set; }
        public string quantity_unit { get; set; }
        public decimal? budget_amount { get; set; }
        public List<expenditure_budget_proposals3> data_sub_proposals { get; set; }
    }

    public class expenditure_budget_proposals3
    {
        public string list { get; set; }
        public decimal? target_group_count { get; set; }
        public string target_group_unit { get; set; }
        public decimal? time_count { get; set; }
        public string time_unit { get; set; }
        public decimal? budget_count { get; set; }
        public string budget_unit { get; set; }
        public decimal? quantity { get; set; }
        public string quantity_unit { get; set; }
        public decimal? budget_amount { get; set; }
    }

    /// <summary>
    /// One line of the summary list, with the same five budget columns and total as the root.
    /// </summary>
    public class budget_summary_report_detail
    {
        public string product { get; set; }
        public decimal? budget_1 { get; set; }
        public decimal? budget_2 { get; set; }
        public decimal? budget_3 { get; set; }
        public decimal? budget_4 { get; set; }
        public decimal? budget_5 { get; set; }
        public decimal? total_budget { get; set; }
    }

    public class operating_expenses_details
    {
        /// <summary>
        /// color is a string here and in the subsidy row types, but int? in the durable article and
        /// building types, so moving a color between them needs a conversion.
        /// </summary>
        public string color { get; set; }
        public string rowno { get; set; }
        public string list { get; set; }
        public decimal? amount { get; set; }
        public string remark { get; set; }
    }

    public class durable_articles_detail
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? total_amount { get; set; }
        public List<durable_articles_detail1> durable_articles_2 { get; set; }
    }

    public class durable_articles_detail1
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? total_amount { get; set; }
        public List<durable_articles_detail2> durable_articles_3 { get; set; }
    }

    public class durable_articles_detail2
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? total_amount { get; set; }
        public List<durable_articles_detail3> durable_articles_4 { get; set; }
    }

    public class durable_articles_detail3
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? total_amount { get; set; }
        public List<durable_articles_detail4> durable_articles_detail { get; set; }
    }

    /// <summary>
    /// Leaf of the durable article chain. unit_amount is a string while unit_price, total_amount
    /// and budget are decimal?, so multiplying a count by a price means parsing the string first.
    /// </summary>
    public class durable_articles_detail4
    {
        public string list { get; set; }
        public string unit { get; set; }
        public string unit_amount { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? total_amount { get; set; }
        public decimal? budget { get; set; }
        public string company { get; set; }
        public string in_country { get; set; }
        public string out_country { get; set; }
        public string type_1 { get; set; }
        public string type_2 { get; set; }
        public string type_3 { get; set; }
        public string remark { get; set; }
    }

    public class building_headers
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? total_amount { get; set; }
        public List<building_headers2> building_2 { get; set; }
    }

    public class building_headers2
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? total_amount { get; set; }
        public List<building_headers3> building_3 { get; set; }
    }

    /// <summary>
    /// data_1 and data_2 use different wrapper types, but both wrap lists of data_1_details. data_3
    /// wraps data_3_details, the only row type here with unit, price, boq and pic fields.
    /// </summary>
    public class building_headers3
    {
        public int? color { get; set; }
        public string list { get; set; }
        public decimal? total_amount { get; set; }
        public List<building_headers4_detail1> data_1 { get; set; }
        public List<building_headers4_detail2> data_2 { get; set; }
        public List<building_headers4_detail3> data_3 { get; set; }
    }

    public class building_headers4_detail1
    {
        public string list { get; set; }
        public decimal? total_amount { get; set; }
        public List<data_1_details> data_1_detail { get; set; }
    }

    public class data_1_details
    {
        public string rowno { get; set; }
        public string list { get; set; }
        public decimal? total_amount { get; set; }
    }

    public class building_headers4_detail2
    {
        public string list { get; set; }
        public decimal? total_amount { get; set; }
        /// <summary>
        /// The list is named data_2_detail but holds data_1_details, the same row type that
        /// building_headers4_detail1 uses.
        /// </summary>
        public List<data_1_details> data_2_detail { get; set; }
    }

    public class building_headers4_detail3
    {
        public string list { get; set; }
        public decimal? total_amount { get; set; }
        public List<data_3_details> data_3_detail { get; set; }
    }

    /// <summary>
    /// Detail row for data_3. Like durable_articles_detail4, it keeps unit_amount as text next to a
    /// decimal unit_price.
    /// </summary>
    public class data_3_details
    {
        public int? color { get; set; }
        public string rowno { get; set; }
        public string list { get; set; }
        public string unit { get; set; }
        public string unit_amount { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? total_amount { get; set; }
        public string boq { get; set; }
        public string pic { get; set; }
        public string remark { get; set; }
    }

    /// <summary>
    /// Seven nullable amount columns per row, with no total held in the class.
    /// </summary>
    public class subsidy_service_headers_detail
    {
        public string color { get; set; }
        public string rowno { get; set; }
        public string list { get; set; }
        public decimal? amount_1 { get; set; }
        public decimal? amount_2 { get; set; }
        public decimal? amount_3 { get; set; }
        public decimal? amount_4 { get; set; }
        public decimal? amount_5 { get; set; }
        public decimal? amount_6 { get; set; }
        public decimal? amount_7 { get; set; }
        public string remark { get; set; }
    }

    public class subsidy_science_headers_detail
    {
        public string color { get; set; }
        public string rowno { get; set; }
        public string list { get; set; }
        public string unit { get; set; }
        /// <summary>
        /// Unlike the leaf rows of the durable article and building branches, unit_amount here is
        /// decimal? rather than a string.
        /// </summary>
        public decimal? unit_amount { get; set; }
        public decimal? amount { get; set; }
        public string remark { get; set; }
    }
}
