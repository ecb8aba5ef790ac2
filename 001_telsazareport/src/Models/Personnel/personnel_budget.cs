/*
 * Models personnel salary budget reports in two shapes. The permanent salary set is a three-level
 * tree: personnel_salary_permanent_root holds one year's figures and a list of
 * t_personnel_salary_permanent category rows, and each category holds a list of
 * t_personnel_salary_permanent_deltail person rows. Child rows point back through the parent's
 * Guid key, and all three levels repeat the same amount columns. set_personnel_budget is separate:
 * a header of agency, year and disbursement figures plus a list of t_set_personnel_budget_detail
 * topic rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models.Personnel
{
    public class personnel_salary_permanent_root
    {
        /// <summary>
        /// [Key] from DataAnnotations marks this Guid as the entity key. Being nullable, it stays
        /// null on a new root until one is assigned.
        /// </summary>
        [Key]
        public Guid? personnel_salary_permanent_root_uid { get; set; }
        /// <summary>
        /// Only the root carries log_report_uid; the category and person rows do not.
        /// </summary>
        public Guid? log_report_uid { get; set; }
        public string year { get; set; }
        /// <summary>
        /// The root's amount columns are the same as on each category and person row. Nothing in
        /// these classes sums children into the root, so the caller must fill the totals.
        /// </summary>
        public int? salary { get; set; }
        public int? estimate_promote_1 { get; set; }
        public int? estimate_promote_2 { get; set; }
        public int? estimate_promote_3 { get; set; }
        public int? estimate_promote_4 { get; set; }
        public int? salary_next_year_12 { get; set; }
        public int? retiree { get; set; }
        public int? salary_per_month { get; set; }
        public int? salary_per_month_12 { get; set; }
        public int? retirement_salary_per_year { get; set; }
        public int? special_compensation { get; set; }
        public int? special_compensation_12 { get; set; }
        public int? full_salary { get; set; }
        public int? special_compensation_1 { get; set; }
        public int? special_compensation_2 { get; set; }
        public int? special_compensation_3 { get; set; }
        /// <summary>
        /// other and other_price are strings while the neighbouring amounts are int?, so
        /// other_price may hold text that is not a number.
        /// </summary>
        public string other { get; set; }
        public string other_price { get; set; }
        public int? total { get; set; }
        public int? total_wages_and_fittings { get; set; }
        public int? total_wages_and_fittings_12 { get; set; }
        /// <summary>
        /// Category rows under this root. Each child's personnel_salary_permanent_root_uid names
        /// this root's key, and the list is null unless the caller sets it.
        /// </summary>
        public List<t_personnel_salary_permanent> personnel_salary_permanent { get; set; }
    }
    public class t_personnel_salary_permanent
    {
        [Key]
        public Guid? personnel_salary_permanent_uid { get; set; }
        public Guid? personnel_salary_permanent_root_uid { get; set; }
        public string agency_category_name { get; set; }
        public int? salary { get; set; }
        public int? estimate_promote_1 { get; set; }
        public int? estimate_promote_2 { get; set; }
        public int? estimate_promote_3 { get; set; }
        public int? estimate_promote_4 { get; set; }
        public int? salary_next_year_12 { get; set; }
        public int? retiree { get; set; }
        public int? salary_per_month { get; set; }
        public int? salary_per_month_12 { get; set; }
        public int? retirement_salary_per_year { get; set; }
        public int? special_compensation { get; set; }
        public int? special_compensation_12 { get; set; }
        public int? full_salary { get; set; }
        public int? special_compensation_1 { get; set; }
        public int? special_compensation_2 { get; set; }
        public int? special_compensation_3 { get; set; }
        public string other { get; set; }
        public string other_price { get; set; }
        public int? total { get; set; }
        public int? total_wages_and_fittings { get; set; }
        public int? total_wages_and_fittings_12 { get; set; }
        /// <summary>
        /// Per-person rows for this category. Each row's personnel_salary_permanent_uid refers back
        /// to this row's key.
        /// </summary>
        public List<t_personnel_salary_permanent_deltail> personnel_salary_deltails { get; set; }
    }
    /// <summary>
    /// One person's line: name parts, position, parent agency and area as strings, then the same
    /// amount columns as its parents.
    /// </summary>
    public class t_personnel_salary_permanent_deltail
    {
        [Key]
        public Guid? personnel_salary_permanent_detail_uid { get; set; }
        public Guid? personnel_salary_permanent_uid { get; set; }
        public string manpower { get; set; }
        /// <summary>
        /// full_name sits beside first_name_th and last_name_th, but the class does not build one
        /// from the others. Both forms must be set if both are read.
        /// </summary>
        public string full_name { get; set; }
        public string first_name_th { get; set; }
        public string last_name_th { get; set; }
        public string position { get; set; }
        public string parent_agency_name { get; set; }
        public string area { get; set; }
        public int? salary { get; set; }
        public int? estimate_promote_1 { get; set; }
        public int? estimate_promote_2 { get; set; }
        public int? estimate_promote_3 { get; set; }
        public int? estimate_promote_4 { get; set; }
        public int? salary_next_year_12 { get; set; }
        public int? retiree { get; set; }
        public int? salary_per_month { get; set; }
        public int? salary_per_month_12 { get; set; }
        public int? retirement_salary_per_year { get; set; }
        public int? special_compensation { get; set; }
        public int? special_compensation_12 { get; set; }
        public int? full_salary { get; set; }
        public int? special_compensation_1 { get; set; }
        public int? special_compensation_2 { get; set; }
        public int? special_compensation_3 { get; set; }
        public string other { get; set; }
        public string other_price { get; set; }
        public int? total { get; set; }
        public int? total_wages_and_fittings { get; set; }
        public int? total_wages_and_fittings_12 { get; set; }
    }
    /// <summary>
    /// Header of a budget proposal report. It holds year and agency labels, two proposed-budget and
    /// budget pairs, figures for two earlier years with percentages, and five year_table labels.
    /// </summary>
    public class set_personnel_budget
    {
        public string academic_year_name_th { get; set; }// academic_year_name_th
        public string personnel_salary_permanent { get; set; }
        public string ministry_name_th { get; set; }//ministry_name_th
        public string agency_name_th { get; set; }//agency_name_th
        public int? total_propose_budget1 { get; set; }//total_propose_budget
        public int? budget1 { get; set; }//budget
        public int? total_propose_budget2 { get; set; }//total_propose_budget2
        public int? budget2 { get; set; }//budget2
        public string year1 { get; set; }//year1
        /// <summary>
        /// From here on, money and percentage figures are decimal?, while the proposed budgets
        /// above are int?. The percent fields hold whatever number the caller supplies, since
        /// nothing here divides one value by another.
        /// </summary>
        public decimal? act_old1 { get; set; }//act_old1
        public decimal? disbursement_year_act_old1 { get; set; }//disbursement_year_act_old1
        public decimal? disbursement_year_act_old1_percent { get; set; }//disbursement_year_act_old1_percent
        public decimal? remaining_act_old1 { get; set; }//remaining_act_old1
        public decimal? remaining_act_old1_percent { get; set; }//remaining_act_old1_percent
        public string year2 { get; set; }//year2
        public decimal? act_old2 { get; set; }//act_old2
        public string actually_paid_month { get; set; }//actually_paid_month
        public decimal? actually_paid { get; set; }//actually_paid
        public decimal? actually_paid_percent { get; set; }//actually_paid_percent
        public decimal? remaining_act_old2 { get; set; }//remaining_act_old2
        public decimal? remaining_act_old2_percent { get; set; }//remaining_act_old2_percent
        public decimal? not_include_salary1 { get; set; }//not_include_salary1
        public decimal? not_include_salary2 { get; set; }//not_include_salary2
        /// <summary>
        /// version is a nullable DateTime, not a numeric counter, and is null until set.
        /// </summary>
        public DateTime? version { get; set; }//version
        /// <summary>
        /// There are five year_table strings, but the detail rows carry six rate and budget pairs:
        /// act, request, offer, and year1 to year3. Nothing here fixes which label heads which
        /// pair.
        /// </summary>
        public string year_table1 { get; set; }
        public string year_table2 { get; set; }
        public string year_table3 { get; set; }
        public string year_table4 { get; set; }
        public string year_table5 { get; set; }
        public List<t_set_personnel_budget_detail> set_personnel_budget_details { get; set; }
    }
    /// <summary>
    /// One topic line of the budget table. Each column is an int? rate paired with a decimal?
    /// budget, followed by a free-text remark.
    /// </summary>
    public class t_set_personnel_budget_detail
    {
        /// <summary>
        /// is_bold is a nullable bool, so readers need to handle null as its own case or choose a
        /// default.
        /// </summary>
        public bool? is_bold { get; set; }
        public string topic { get; set; }
        public int? act_rate { get; set; }
        public decimal? act_budget { get; set; }
        public int? request_rate { get; set; }
        public decimal? request_budget { get; set; }
        public int? offer_rate { get; set; }
        public decimal? offer_budget { get; set; }
        public int? year1_rate { get; set; }
        public decimal? year1_budget { get; set; }
        public int? year2_rate { get; set; }
        public decimal? year2_budget { get; set; }
        public int? year3_rate { get; set; }
        public decimal? year3_budget { get; set; }
        public string remark { get; set; }
    }
}
