/*
 * Gathers the fields of one building request form in a single object: contact details, free-text
 * sections, year-by-year tables, budget limits, design and pricing steps, a monthly spending plan,
 * a material and labor cost table and a payment schedule. Several row types are reused.
 * readiness_actions, a one-string wrapper, backs readiness_action, objective and
 * basic_information, and building_four_details backs both data and expense_category. Amounts are
 * decimal? while most dates, months and years are strings, so sorting or date arithmetic needs
 * parsing first. No member calculates anything, and every total on the form is stored as supplied.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class building_four
    {
        public string year { get; set; }
        public string agency_faculty { get; set; }
        public string major { get; set; }
        public string area { get; set; }
        public string responsible_person { get; set; }
        public string phone_no { get; set; }
        public string email { get; set; }
        public string product { get; set; }
        public string budget_year { get; set; }

        public string year_range { get; set; }
        public List<building_four_details> data { get; set; }

        public string list { get; set; }
        public List<building_types> building_type { get; set; }

        /// <summary>
        /// year1 to year6 are text labels, and sum_year1 to sum_year6 further down are decimal?
        /// values. The class itself does not link a label to a sum.
        /// </summary>
        public string year1 { get; set; }
        public string year2 { get; set; }
        public string year3 { get; set; }
        public string year4 { get; set; }
        public string year5 { get; set; }
        public string year6 { get; set; }
        public List<readiness_actions> readiness_action { get; set; }

        public string necessity_reason { get; set; }

        public List<readiness_actions> objective { get; set; }


        public string utility { get; set; }
        public string processing_time { get; set; }

        public string start_date { get; set; }
        public string end_date { get; set; }
        public string total_day { get; set; }

        public List<readiness_actions> basic_information { get; set; }
        public List<budget_limits> budget_limit { get; set; }
        /// <summary>
        /// These three figures repeat the ones on each budget_limits row. total_amount is not
        /// computed from the other two: an amount of 100 and an outside_amount of 50 give 150 only
        /// if the filling code sets it.
        /// </summary>
        public decimal? amount { get; set; }
        public decimal? outside_amount { get; set; }
        public decimal? total_amount { get; set; }
        public List<list_formats> list_format { get; set; }
        public List<boq_prices> boq { get; set; }
        public List<spending_plans> spending_plan { get; set; }
        public string budget_spending_plan_year { get; set; }
        public List<materials_construction_labors> material_construction_labor { get; set; }
        public decimal? material_total_amount { get; set; }
        public decimal? income_budget { get; set; }

        public List<details_division_works> detail_division_work { get; set; }
        public List<details_division_work_tables> detail_division_work_table { get; set; }

        public string result { get; set; }
        public string cause_damage { get; set; }
        public string other_clarifications_consideration { get; set; }
        public decimal? sum_year1 { get; set; }
        public decimal? sum_year2 { get; set; }
        public decimal? sum_year3 { get; set; }
        public decimal? sum_year4 { get; set; }
        public decimal? sum_year5 { get; set; }
        public decimal? sum_year6 { get; set; }
        public List<building_four_details> expense_category { get; set; }
        /// <summary>
        /// Three separate totals, stored rather than computed.
        /// </summary>
        public decimal? total_expense { get; set; }
        public decimal? total_expense_vat { get; set; }
        public decimal? total_allexpense_vat { get; set; }

    }

    public class building_four_details
    {
        public string list { get; set; }
        public decimal? amount { get; set; }
    }

    /// <summary>
    /// A building type section holds a list of existing buildings and a list of usage figures, with
    /// free text before and after them.
    /// </summary>
    public class building_types
    {
        public string type_name { get; set; }
        public string text { get; set; }
        public List<buildings_styles> building_style { get; set; }
        public List<usage_per_targets> usage_per_target { get; set; }

        public string text_footer { get; set; }
        public string remark { get; set; }

    }

    public class buildings_styles
    {
        public string list { get; set; }
        public string location { get; set; }
        public string build_year { get; set; }
        /// <summary>
        /// used_year is a string here but decimal? in usage_per_targets.
        /// </summary>
        public string used_year { get; set; }
        public string quantity_floors { get; set; }
        public string note { get; set; }
    }

    public class usage_per_targets
    {
        public string list { get; set; }
        /// <summary>
        /// used_year and year1 to year5 form six numeric columns, each nullable.
        /// </summary>
        public decimal? used_year { get; set; }
        public decimal? year1 { get; set; }
        public decimal? year2 { get; set; }
        public decimal? year3 { get; set; }
        public decimal? year4 { get; set; }
        public decimal? year5 { get; set; }
    }

    public class readiness_actions
    {
        public string list { get; set; }
    }

    public class budget_limits
    {
        public string budget_year { get; set; }
        public decimal? amount { get; set; }
        public decimal? outside_amount { get; set; }
        public decimal? total_amount { get; set; }
    }

    public class list_formats
    {
        public string pending { get; set; }
        public string done { get; set; }
        public string pending_design_month { get; set; }
        public string done_design_month { get; set; }
        public string approval_month { get; set; }
        public string construction_contract_month { get; set; }
    }

    /// <summary>
    /// Every field is a string, including is_data and have, so any flag or month test compares
    /// text.
    /// </summary>
    public class boq_prices
    {
        public string is_data { get; set; }
        public string text1 { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public string text4 { get; set; }
        public string text5 { get; set; }
        public string have { get; set; }
        public string pending_boq_month { get; set; }
        public string done_boq_month { get; set; }
        public string approval_month { get; set; }
        public string construction_contract_month { get; set; }

        public string months { get; set; }
        public string years { get; set; }
        public string step { get; set; }
    }

    /// <summary>
    /// All twelve month columns are strings, so the plan's cells must be parsed before they can be
    /// added.
    /// </summary>
    public class spending_plans
    {
        public string list { get; set; }
        public string month_1 { get; set; }
        public string month_2 { get; set; }
        public string month_3 { get; set; }
        public string month_4 { get; set; }
        public string month_5 { get; set; }
        public string month_6 { get; set; }
        public string month_7 { get; set; }
        public string month_8 { get; set; }
        public string month_9 { get; set; }
        public string month_10 { get; set; }
        public string month_11 { get; set; }
        public string month_12 { get; set; }
    }

    /// <summary>
    /// total_amount sits next to material_cost and labor_cost but is not derived from them here, so
    /// the class holds whatever total it is given.
    /// </summary>
    public class materials_construction_labors
    {
        public string operational_activities { get; set; }
        public decimal? amount { get; set; }
        public string unit { get; set; }
        public decimal? material_unit { get; set; }
        public decimal? material_cost { get; set; }
        public decimal? labor_unit { get; set; }
        public decimal? labor_cost { get; set; }
        public decimal? total_amount { get; set; }
        public string note { get; set; }
    }

    public class details_division_works
    {
        public string budget_year { get; set; }
        public decimal? amount { get; set; }
    }

    /// <summary>
    /// percentage and both dates are strings, while amount and cumulative_payment are decimal?.
    /// cumulative_payment is stored per installment, not built up from earlier rows here.
    /// </summary>
    public class details_division_work_tables
    {
        public string installment { get; set; }
        public string percentage { get; set; }
        public string contracted_date { get; set; }
        public string inspection_date { get; set; }
        public decimal? amount { get; set; }
        public decimal? cumulative_payment { get; set; }
    }
}
