/*
 * Three nested record shapes for a government-salary report: a root record keyed by a Guid holds a
 * list of rows, and each row holds a list of detail records. Each level points down through a List
 * property and up through a Guid property named after its parent's key, so records are grouped by
 * matching those values. The same block of money columns repeats at all three levels, so any level
 * can carry figures in the same layout. The classes only store values, and none of them computes
 * or checks a total.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations.Schema;
using braberio.Models;

namespace braberio.Models.Personnel
{
    /// <summary>
    /// Top of the hierarchy, with its own copy of the money columns next to the list of rows.
    /// </summary>
    public class personnel_salary_government_root
    {


        /// <summary>
        /// The DataAnnotations Key attribute marks this nullable Guid as the record's identifier,
        /// and each row stores the same value in its personnel_salary_government_root_uid to point
        /// back here.
        /// </summary>
        [Key]
        public Guid? personnel_salary_government_root_uid { get; set; }
        /// <summary>
        /// A separate Guid with no counterpart in the row or detail classes.
        /// </summary>
        public Guid? log_report_uid { get; set; }
        /// <summary>
        /// Stored as text, so comparing or calculating with the year needs parsing first, and both
        /// null and empty are possible.
        /// </summary>
        public string year { get; set; }
        /// <summary>
        /// Declared int? here, but the row and detail classes declare salary as double?, so moving
        /// a child value up needs an explicit cast or rounding: a value such as 25310.5 cannot be
        /// assigned as it is.
        /// </summary>
        public int? salary { get; set; }
        /// <summary>
        /// The four numbered estimate columns and their _sum field are separate properties, and
        /// nothing in the class keeps _sum equal to the four added together.
        /// </summary>
        public int? estimated_salary_3_percent_1 { get; set; }
        public int? estimated_salary_3_percent_2 { get; set; }
        public int? estimated_salary_3_percent_3 { get; set; }
        public int? estimated_salary_3_percent_4 { get; set; }
        public int? estimated_salary_3_percent_sum { get; set; }
        public int? retiree { get; set; }
        /// <summary>
        /// Each monthly figure has a _12 partner that is stored separately, so whoever fills the
        /// record must set both because neither is derived from the other.
        /// </summary>
        public int? salary_per_month { get; set; }
        public int? salary_per_month_12 { get; set; }
        public int? salary_minus_retirement_year { get; set; }

        public int? position_money { get; set; }
        public int? position_money_12 { get; set; }
        public int? compensation_monthly { get; set; }
        public int? compensation_monthly_12 { get; set; }
        public int? position_money_2 { get; set; }
        public int? position_money_2_12 { get; set; }
        public int? compensation_monthly_2 { get; set; }
        public int? compensation_monthly_2_12 { get; set; }
        /// <summary>
        /// total, total_2 and the total_including_* fields are plain stored values, not computed
        /// properties, and any of them can be null even when the columns they summarise are set.
        /// </summary>
        public int? total { get; set; }

        public int? position_money_3 { get; set; }
        public int? position_money_3_12 { get; set; }
        public int? compensation_monthly_3 { get; set; }
        public int? compensation_monthly_3_12 { get; set; }
        public int? position_money_4 { get; set; }
        public int? position_money_4_12 { get; set; }
        public int? compensation_monthly_4 { get; set; }
        public int? compensation_monthly_4_12 { get; set; }

        public int? house_rent { get; set; }

        public int? compensation_paid { get; set; }
        public int? compensation_paid_12 { get; set; }
        /// <summary>
        /// A string among integer columns, so it cannot be summed with the numeric compensation
        /// fields without conversion.
        /// </summary>
        public string special_compensation_with_full_salary { get; set; }
        public int? special_compensation { get; set; }
        public int? special_compensation_12 { get; set; }
        public int? compensation_1 { get; set; }
        public int? compensation_2 { get; set; }
        public int? compensation_3 { get; set; }
        public int? compensation_4 { get; set; }
        public int? compensation_5 { get; set; }
        public int? compensation_6 { get; set; }

        /// <summary>
        /// A free-text label paired with the numeric other_price.
        /// </summary>
        public string other { get; set; }
        public int? other_price { get; set; }
        public int? total_2 { get; set; }
        public int? total_including_salary_and_fittings { get; set; }
        public int? total_including_salary_and_fittings_12 { get; set; }
        /// <summary>
        /// This list has no initializer and stays null until assigned, so check it for null before
        /// iterating.
        /// </summary>
        public List<t_personnel_salary_government> personnel_salary_government { get; set; }
    }


    /// <summary>
    /// The middle level holds identity and position text fields, then the same money columns as the
    /// root, then a list of detail records.
    /// </summary>
    public class t_personnel_salary_government
    {
        /// <summary>
        /// Detail records store this key in their personnel_salary_government_uid.
        /// </summary>
        [Key]
        public Guid? personnel_salary_government_uid { get; set; }
        /// <summary>
        /// Has the same name and type as the root's key, and a row belongs to a root when this
        /// value matches it.
        /// </summary>
        public Guid? personnel_salary_government_root_uid { get; set; }
        public string agency_category_name { get; set; }
        public string manpower { get; set; }
        public string prefix { get; set; }
        public string first_name_th { get; set; }
        public string last_name_th { get; set; }
        public string parent_agency_name { get; set; }
        public string area { get; set; }
        public string position { get; set; }
        public string position_level { get; set; }
        /// <summary>
        /// Two independent nullable flags with nothing that makes them exclusive, so a row may have
        /// both true, both false or either one null.
        /// </summary>
        public bool? is_academic_line { get; set; }
        public bool? is_support_line { get; set; }
        public string management_position_name { get; set; }
        public string assign_no { get; set; }
        public string position_name { get; set; }
        /// <summary>
        /// The document date is text while the effective date is a DateTime?, so only the effective
        /// date can be compared or sorted as a date without parsing.
        /// </summary>
        public string assign_document_date { get; set; }
        public DateTime? assign_effective_date { get; set; }
        public int? retire_year { get; set; }
        /// <summary>
        /// double? at this level and at the detail level, unlike the int? money columns around it.
        /// </summary>
        public double? salary { get; set; }
        public int? estimated_salary_3_percent_1 { get; set; }
        public int? estimated_salary_3_percent_2 { get; set; }
        public int? estimated_salary_3_percent_3 { get; set; }
        public int? estimated_salary_3_percent_4 { get; set; }
        public int? estimated_salary_3_percent_sum { get; set; }
        public int? retiree { get; set; }
        public int? salary_per_month { get; set; }
        public int? salary_per_month_12 { get; set; }
        public int? salary_minus_retirement_year { get; set; }

        public int? position_money { get; set; }
        public int? position_money_12 { get; set; }
        public int? compensation_monthly { get; set; }
        public int? compensation_monthly_12 { get; set; }
        public int? position_money_2 { get; set; }
        public int? position_money_2_12 { get; set; }
        public int? compensation_monthly_2 { get; set; }
        public int? compensation_monthly_2_12 { get; set; }
        public int? total { get; set; }

        public int? position_money_3 { get; set; }
        public int? position_money_3_12 { get; set; }
        public int? compensation_monthly_3 { get; set; }
        public int? compensation_monthly_3_12 { get; set; }
        public int? position_money_4 { get; set; }
        public int? position_money_4_12 { get; set; }
        public int? compensation_monthly_4 { get; set; }
        public int? compensation_monthly_4_12 { get; set; }

        public int? house_rent { get; set; }

        public int? compensation_paid { get; set; }
        public int? compensation_paid_12 { get; set; }
        public string special_compensation_with_full_salary { get; set; }
        public int? special_compensation { get; set; }
        public int? special_compensation_12 { get; set; }
        public int? compensation_1 { get; set; }
        public int? compensation_2 { get; set; }
        public int? compensation_3 { get; set; }
        public int? compensation_4 { get; set; }
        public int? compensation_5 { get; set; }
        public int? compensation_6 { get; set; }

        public string other { get; set; }
        public int? other_price { get; set; }
        public int? total_2 { get; set; }
        public int? total_including_salary_and_fittings { get; set; }
        public int? total_including_salary_and_fittings_12 { get; set; }
        /// <summary>
        /// The detail records for this row, which stay null until assigned, like the root's list.
        /// </summary>
        public List<t_personnel_salary_government_deltail> personnel_salary_deltails { get; set; }
        /// <summary>
        /// A nullable flag that exists only at the row level, since neither the root nor the detail
        /// class has it.
        /// </summary>
        public bool? is_footer { get; set; }
       
    }

    /// <summary>
    /// The leaf level has the same person and money fields as the row class, without
    /// agency_category_name, is_footer or a further list.
    /// </summary>
    public class t_personnel_salary_government_deltail
    {
        [Key]
        public Guid? personnel_salary_government_deltail_uid { get; set; }
        /// <summary>
        /// Matches the row key in name and type, and details are grouped under a row by this value.
        /// </summary>
        public Guid? personnel_salary_government_uid { get; set; }
        public string manpower { get; set; }
        public string prefix { get; set; }
        public string first_name_th { get; set; }
        public string last_name_th { get; set; }
        public string parent_agency_name { get; set; }
        public string area { get; set; }
        public string position { get; set; }
        public string position_level { get; set; }
        public bool? is_academic_line { get; set; }
        public bool? is_support_line { get; set; }
        public string management_position_name { get; set; }
        public string assign_no { get; set; }
        public string position_name { get; set; }
        public string assign_document_date { get; set; }
        public DateTime? assign_effective_date { get; set; }
        public int? retire_year { get; set; }
        public double? salary { get; set; }
        public int? estimated_salary_3_percent_1 { get; set; }
        public int? estimated_salary_3_percent_2 { get; set; }
        public int? estimated_salary_3_percent_3 { get; set; }
        public int? estimated_salary_3_percent_4 { get; set; }
        public int? estimated_salary_3_percent_sum { get; set; }
        public int? retiree { get; set; }
        public int? salary_per_month { get; set; }
        public int? salary_per_month_12 { get; set; }
        public int? salary_minus_retirement_year { get; set; }

        public int? position_money { get; set; }
        public int? position_money_12 { get; set; }
        public int? compensation_monthly { get; set; }
        public int? compensation_monthly_12 { get; set; }
        public int? position_money_2 { get; set; }
        public int? position_money_2_12 { get; set; }
        public int? compensation_monthly_2 { get; set; }
        public int? compensation_monthly_2_12 { get; set; }
        public int? total { get; set; }

        public int? position_money_3 { get; set; }
        public int? position_money_3_12 { get; set; }
        public int? compensation_monthly_3 { get; set; }
        public int? compensation_monthly_3_12 { get; set; }
        public int? position_money_4 { get; set; }
        public int? position_money_4_12 { get; set; }
        public int? compensation_monthly_4 { get; set; }
        public int? compensation_monthly_4_12 { get; set; }

        public int? house_rent { get; set; }

        public int? compensation_paid { get; set; }
        public int? compensation_paid_12 { get; set; }
        public string special_compensation_with_full_salary { get; set; }
        public int? special_compensation { get; set; }
        public int? special_compensation_12 { get; set; }
        public int? compensation_1 { get; set; }
        public int? compensation_2 { get; set; }
        public int? compensation_3 { get; set; }
        public int? compensation_4 { get; set; }
        public int? compensation_5 { get; set; }
        public int? compensation_6 { get; set; }

        public string other { get; set; }
        public int? other_price { get; set; }
        public int? total_2 { get; set; }
        public int? total_including_salary_and_fittings { get; set; }
        public int? total_including_salary_and_fittings_12 { get; set; }
    }
}
