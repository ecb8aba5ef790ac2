/*
 * Models study-leave and scholarship reporting data. One flat per-person class carries a wide
 * record. The others each pair a header (a year label, academic-year labels, or a faculty with
 * budget-year labels) with a list of detail rows that reuse some of the flat record's field names
 * plus fields of their own. The term report spans six academic years of three terms each, and the
 * budget-year summary spans eleven columns. Every value is text except the nullable decimal
 * totals, so dates and periods pass through without parsing or validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.HrDevelopment
{
    /// <summary>
    /// Flat per-person record with no list; many of its field names recur in the detail classes
    /// below, so where names match those rows can be filled field by field from one of these.
    /// </summary>
    public class person_study_leave_scholarships
    {
        public string display_name_th { get; set; }
        public string position_name { get; set; }
        public string faculty_name { get; set; }
        public string education_information { get; set; }
        public string study_period { get; set; }
        public string fund_period { get; set; }
        public string fund_type { get; set; }
        public string directive_continue_studying { get; set; }
        /// <summary>
        /// Two numbered slots each for time_limit and directive_expand; a record with a third has
        /// no field to go in without extending the class.
        /// </summary>
        public string time_limit1 { get; set; }
        public string time_limit2 { get; set; }
        public string directive_expand1 { get; set; }
        public string directive_expand2 { get; set; }
        public string directive_perform_duties { get; set; }
        public string return_date { get; set; }
        public string council_approval_date { get; set; }
        public string expiration_date { get; set; }
        public string conditions_contract_leave { get; set; }
        public string conditions_contract_fund { get; set; }
        public string note { get; set; }
    }
    /// <summary>
    /// Year header with a list of rows; data here, like every list property in this file, is null
    /// until assigned.
    /// </summary>
    public class study_leave_scholarships_year
    {
        public string year { get; set; }
        public List<study_leave_scholarships_year_detail> data { get; set; }
    }
    /// <summary>
    /// Splits education into level, type and course and adds start_studying and start_get_fund,
    /// with no directive, return-date or note fields.
    /// </summary>
    public class study_leave_scholarships_year_detail
    {
        public string display_name_th { get; set; }
        public string position_name { get; set; }
        public string faculty_name { get; set; }
        public string education_level { get; set; }    
        public string education_type { get; set; }         
        public string course { get; set; }    
        public string start_studying { get; set; }    
        public string start_get_fund { get; set; }    
        public string study_period { get; set; }
        public string fund_period { get; set; }
        public string fund_type { get; set; }
        
    }
    /// <summary>
    /// Its rows add directive_perform_duties and return_date to the shared study and fund fields,
    /// but carry no extension slots.
    /// </summary>
    public class return_perform_duties_year
    {
        public string year { get; set; }
        public List<return_perform_duties_year_detail> data { get; set; }
    }
    public class return_perform_duties_year_detail
    {
        public string display_name_th { get; set; }
        public string position_name { get; set; }
        public string faculty_name { get; set; }
        public string education_information { get; set; }
        public string study_period { get; set; }
        public string fund_period { get; set; }
        public string fund_type { get; set; }
        public string directive_continue_studying { get; set; }
        public string directive_perform_duties { get; set; }
        public string return_date { get; set; }
        public string note { get; set; }
    }
    /// <summary>
    /// Its rows carry the same two time_limit and directive_expand slots as the flat record, with
    /// no return or duty-directive fields.
    /// </summary>
    public class study_leave_expand_study_period
    {
        public string year { get; set; }
        public List<study_leave_expand_study_period_detail> data { get; set; }
    }
    public class study_leave_expand_study_period_detail
    {
        public string display_name_th { get; set; }
        public string position_name { get; set; }
        public string faculty_name { get; set; }
        public string education_information { get; set; }
        public string study_period { get; set; }
        public string fund_period { get; set; }
        public string fund_type { get; set; }
        public string time_limit1 { get; set; }
        public string time_limit2 { get; set; }
        public string directive_expand1 { get; set; }
        public string directive_expand2 { get; set; }
        public string note { get; set; }
    }
    /// <summary>
    /// Header of the term report: six academic_year_N labels, each followed by three year_N_term_K
    /// labels, giving 6 × 3 = 18 term columns.
    /// </summary>
    public class study_report
    {
        public string academic_year_1 { get; set; }
        public string year_1_term_1 { get; set; }
        public string year_1_term_2 { get; set; }
        public string year_1_term_3 { get; set; }

        public string academic_year_2 { get; set; }
        public string year_2_term_1 { get; set; }
        public string year_2_term_2 { get; set; }
        public string year_2_term_3 { get; set; }

        public string academic_year_3 { get; set; }
        public string year_3_term_1 { get; set; }
        public string year_3_term_2 { get; set; }
        public string year_3_term_3 { get; set; }

        public string academic_year_4 { get; set; }
        public string year_4_term_1 { get; set; }
        public string year_4_term_2 { get; set; }
        public string year_4_term_3 { get; set; }

        public string academic_year_5 { get; set; }
        public string year_5_term_1 { get; set; }
        public string year_5_term_2 { get; set; }
        public string year_5_term_3 { get; set; }

        public string academic_year_6 { get; set; }
        public string year_6_term_1 { get; set; }
        public string year_6_term_2 { get; set; }
        public string year_6_term_3 { get; set; }
        /// <summary>
        /// Each detail row has the same 18 year_N_term_K names as this header, so year_2_term_3 in
        /// a row corresponds by name to the header's year_2_term_3; nothing here enforces the
        /// match.
        /// </summary>
        public List<study_report_detail> data { get; set; }
    }
    public class study_report_detail
    {
        public string display_name_th { get; set; }
        public string position_name { get; set; }
        public string faculty_name { get; set; }
        public string education_information { get; set; }
        public string study_period { get; set; }
        public string fund_period { get; set; }
        public string fund_type { get; set; }
        /// <summary>
        /// Term values are text with no imposed format, and a slot left null stays distinct from an
        /// empty string.
        /// </summary>
        public string year_1_term_1 { get; set; }
        public string year_1_term_2 { get; set; }
        public string year_1_term_3 { get; set; }
        public string year_2_term_1 { get; set; }
        public string year_2_term_2 { get; set; }
        public string year_2_term_3 { get; set; }
        public string year_3_term_1 { get; set; }
        public string year_3_term_2 { get; set; }
        public string year_3_term_3 { get; set; }
        public string year_4_term_1 { get; set; }
        public string year_4_term_2 { get; set; }
        public string year_4_term_3 { get; set; }
        public string year_5_term_1 { get; set; }
        public string year_5_term_2 { get; set; }
        public string year_5_term_3 { get; set; }
        public string year_6_term_1 { get; set; }
        public string year_6_term_2 { get; set; }
        public string year_6_term_3 { get; set; }
        public string note { get; set; }
    }

    /// <summary>
    /// Its rows add council_approval_date and both contract-condition fields to the shared study
    /// and fund fields.
    /// </summary>
    public class summary_graduation_notification
    {
        public string year { get; set; }
        public List<summary_graduation_notification_detail> data { get; set; }
    }
    public class summary_graduation_notification_detail
    {
        public string display_name_th { get; set; }
        public string position_name { get; set; }
        public string faculty_name { get; set; }
        public string education_information { get; set; }
        public string study_period { get; set; }
        public string fund_period { get; set; }
        public string fund_type { get; set; }
        public string council_approval_date { get; set; }
        public string conditions_contract_leave { get; set; }
        public string conditions_contract_fund { get; set; }
    }
    /// <summary>
    /// Its rows mirror the graduation rows but replace council_approval_date with expiration_date
    /// and add reason.
    /// </summary>
    public class summary_not_graduation
    {
        public string year { get; set; }
        public List<summary_not_graduation_detail> data { get; set; }
    }
    public class summary_not_graduation_detail
    {
        public string display_name_th { get; set; }
        public string position_name { get; set; }
        public string faculty_name { get; set; }
        public string education_information { get; set; }
        public string study_period { get; set; }
        public string fund_period { get; set; }
        public string fund_type { get; set; }
        public string expiration_date { get; set; }
        public string reason { get; set; }
        public string conditions_contract_leave { get; set; }
        public string conditions_contract_fund { get; set; }
    }
    /// <summary>
    /// Standalone flat row with no list.
    /// </summary>
    public class progress_report
    {
        public string display_name_th { get; set; }
        public string faculty_name { get; set; }
        public string research { get; set; }
        public string collection_academic_text { get; set; }
        /// <summary>
        /// Three numbered start_end_date text slots; a fourth has no field.
        /// </summary>
        public string start_end_date1 { get; set; }
        public string start_end_date2 { get; set; }
        public string start_end_date3 { get; set; }
        public string note { get; set; }
    }
    /// <summary>
    /// Eleven budget_yearN text labels and eleven nullable total_N decimals are matched only by
    /// numeric suffix; nothing in the class links a label to its total or computes totals from
    /// data.
    /// </summary>
    public class summary_academic_position_leave
    {
        public string faculty_name { get; set; }
        public string budget_year1 { get; set; }
        public string budget_year2 { get; set; }
        public string budget_year3 { get; set; }
        public string budget_year4 { get; set; }
        public string budget_year5 { get; set; }
        public string budget_year6 { get; set; }
        public string budget_year7 { get; set; }
        public string budget_year8 { get; set; }
        public string budget_year9 { get; set; }
        public string budget_year10 { get; set; }
        public string budget_year11 { get; set; }
        /// <summary>
        /// Nullable, so a year with no figure stays null rather than 0; summing with + yields null
        /// as soon as one operand is null, so sums need ?? or GetValueOrDefault.
        /// </summary>
        public Nullable<decimal> total_1 { get; set; }
        public Nullable<decimal> total_2 { get; set; }
        public Nullable<decimal> total_3 { get; set; }
        public Nullable<decimal> total_4 { get; set; }
        public Nullable<decimal> total_5 { get; set; }
        public Nullable<decimal> total_6 { get; set; }
        public Nullable<decimal> total_7 { get; set; }
        public Nullable<decimal> total_8 { get; set; }
        public Nullable<decimal> total_9 { get; set; }
        public Nullable<decimal> total_10 { get; set; }
        public Nullable<decimal> total_11 { get; set; }
        public List<summary_academic_position_leave_detail> data { get; set; }
    }
}
