/*
 * Holds one durable-goods request as a tree of plain settable properties: a root object whose
 * scalar fields are grouped under the numbered section comments, plus lists of small row classes
 * for purchase items, objectives, descriptions, specifications, spending plans, management
 * targets, quotations and analysis rows. No member computes, validates or links anything, so every
 * total, amount and count is whatever the filling code assigns. List properties start as null
 * rather than empty, and most numeric-looking values are strings, so readers must null-check each
 * list and parse text before doing arithmetic.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class durable_articles_three
    {
        //หมวดที่ 1
        public string budget_year { get; set; }
        public string agency_faculty { get; set; }
        public string major { get; set; }
        public string area { get; set; }
        public string responsible_person { get; set; }
        public string phone_no { get; set; }
        public string product { get; set; }

        //สิ่งที่ต้องการจัดซื้อ
        public List<durable_articles_three_detail> data { get; set; }
        /// <summary>
        /// Not computed from the purchase rows in data: with two rows whose amount is 100 and 250,
        /// total_amount still holds only what was assigned, not 350, so any code that needs them to
        /// match must sum the rows itself.
        /// </summary>
        public decimal? total_amount { get; set; }
        public string durable_type { get; set; }
        public string building_name { get; set; }
        public string room_name { get; set; }
        public string durable_from { get; set; }

        //หมวดที่ 2
        public string strategic_issues { get; set; }
        public string target { get; set; }
        public string strategy { get; set; }

        //หมวดที่ 3
        public string necessity_reason { get; set; }

        //หมวดที่ 4
        public List<objective_seven> objective { get; set; }

        //หมวดที่ 5
        public string already_exist { get; set; }
        /// <summary>
        /// These three values are strings, so any arithmetic across them needs parsing and must
        /// handle null or non-numeric text.
        /// </summary>
        public string workable { get; set; }
        public string broken { get; set; }

        //หมวดที่ 6
        public string quantity_student { get; set; }
        /// <summary>
        /// The quantity_ values are text as well, not numbers.
        /// </summary>
        public string quantity_major { get; set; }
        public string quantity_faculty { get; set; }
        public string quantity_knowledge { get; set; }

        //หมวดที่ 7
        public string teaching { get; set; }
        public string training_seminar { get; set; }
        public string test { get; set; }
        public string other_work { get; set; }

        //หมวดที่ 8
        public string quantity_user_teaching { get; set; }
        public string quantity_user_training { get; set; }

        //หมวดที่ 9
        public string description_included { get; set; }
        /// <summary>
        /// Each entry holds descript, image_description and remark as free text; like every list on
        /// this class, it stays null until assigned, which differs from an empty list.
        /// </summary>
        public List<descript_more> descript_more { get; set; }

        //หมวดที่ 10
        public List<specification_datas> specification_data { get; set; }
        /// <summary>
        /// These four scalars sit beside the specification_data list and are not kept in step with
        /// it, and amount_specification is not derived from quantity_specification times
        /// unit_price_specification.
        /// </summary>
        public string specification { get; set; }
        public string quantity_specification { get; set; }
        public decimal? unit_price_specification { get; set; }
        public decimal? amount_specification { get; set; }

        //หมวดที่ 11
        public List<budget_spending_plans> budget_spending_plan { get; set; }
        /// <summary>
        /// procurement_process through disbursement_durable are free text; the year1 to year5
        /// strings here are separate from the year1 to year5 fields on objective_managements, and
        /// nothing copies between them.
        /// </summary>
        public string procurement_process { get; set; }
        public string incurring_debt { get; set; }
        public string quarter { get; set; }
        public string disbursement_durable { get; set; }  
        public string year1 { get; set; }
        public string year2 { get; set; }
        public string year3 { get; set; }
        public string year4 { get; set; }
        public string year5 { get; set; }

        //หมวดที่11.3
        public List<objective_managements> objective_management { get; set; }

        //หมวดที่ 12
        public string other_clarifications { get; set; }

        //หมวดที่ 13
        public List<quotations> quotation { get; set; }

        //หมวดที่ 14
        public string cases { get; set; }

        //หมวด 12 เก่า
        public List<investment_budget_analysis> invest_detail { get; set; }  
    }

    /// <summary>
    /// One purchase row: quantity is a string while unit_price and amount are nullable decimals, so
    /// quantity 2 at unit_price 50 gives amount 100 only if the filling code computes and stores
    /// it.
    /// </summary>
    public class durable_articles_three_detail
    {
        public string list { get; set; }
        public string quantity { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? amount { get; set; }
    }

    public class objective_seven
    {
        public string detail { get; set; }
    }

    public class descript_more
    {
        public string descript { get; set; }
        public string image_description { get; set; }
        public string remark { get; set; }
    }

    /// <summary>
    /// Specification row with its own data_detail list, whose items can hold a further data_detail2
    /// list of attribute-only entries, giving three levels where any list may be null.
    /// </summary>
    public class specification_datas
    {
        public string specification { get; set; }
        public string quantity { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? amount { get; set; }
        public List<specification_data_details> data_detail { get; set; }
    }

    public class specification_data_details
    {
        public string list { get; set; }
        public string quantity { get; set; }
        public string attribute { get; set; }
        public List<specification_data_details2> data_detail2 { get; set; }
    }

    public class specification_data_details2
    {
        public string attribute { get; set; }
    }

    /// <summary>
    /// One plan row with twelve month columns numbered 1 to 12, all stored as strings; an unfilled
    /// column is null.
    /// </summary>
    public class budget_spending_plans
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
    /// Five year columns as strings for each expected result, next to a free-text unit.
    /// </summary>
    public class objective_managements
    {
        public string expected_results { get; set; }
        public string unit { get; set; }
        public string year1 { get; set; }
        public string year2 { get; set; }
        public string year3 { get; set; }
        public string year4 { get; set; }
        public string year5 { get; set; }
    }

    /// <summary>
    /// limit_price is nullable, so an unset price and a zero price stay distinguishable.
    /// </summary>
    public class quotations
    {
        public string company { get; set; }
        public string url_file { get; set; }
        public decimal? limit_price { get; set; }
    }

    public class investment_budget_analysis
    {
        public string list { get; set; }
        public string answer { get; set; }
        public string remark { get; set; }
    }
}
