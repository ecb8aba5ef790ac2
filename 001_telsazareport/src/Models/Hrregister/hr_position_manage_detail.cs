/*
 * Holds register-report shapes: a flat position-holder row with nullable salary amounts and text
 * dates, a position-name count pair, and a per-person leave summary. The same leave summary also
 * appears grouped under an agency name, alongside a study-leave timeline row. The agency-grouped
 * row repeats the per-person leave counters, swapping academic_knowledge for note.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.Hrregister
{
    public class hr_position_manage_detail
    {
        public string position_manage_name { get; set; }
        /// <summary>
        /// Each of the four amounts can be null on its own; adding them with + gives null as soon
        /// as one is null, so totals need ?? or GetValueOrDefault.
        /// </summary>
        public Nullable<decimal> position_manage_salary { get; set; }
        public Nullable<decimal> position_academic_salary { get; set; }
        public Nullable<decimal> position_profession_salary { get; set; }
        public Nullable<decimal> compensation { get; set; }
        public string position_id { get; set; }
        public string display_name_th { get; set; }
        public string agency_name_th { get; set; }
        public string date_office { get; set; }
        public string date_term_of_ffice { get; set; }
        public string appointment_date { get; set; }
        public string retire_date { get; set; }
        public string directive { get; set; }
        /// <summary>
        /// money1 and money2 are text, unlike the decimal amounts above, so they need parsing
        /// before arithmetic.
        /// </summary>
        public string money1 { get; set; }
        public string money2 { get; set; }
    }
    public class hr_count_position
    {
        public string position_name { get; set; }
        /// <summary>
        /// Nullable, so a missing count stays null rather than 0.
        /// </summary>
        public int? count_position { get; set; }
    }
    public class hr_summary_leave
    {
        public string display_name_th { get; set; }
        /// <summary>
        /// Day and time counters come in pairs for sick and general leave; all counters are
        /// nullable ints, so a cross-column total built with + becomes null if any is null.
        /// </summary>
        public Nullable<int> sick_leave_day { get; set; }
        public Nullable<int> sick_leave_time { get; set; }
        public Nullable<int> leave_day { get; set; }
        public Nullable<int> leave_time { get; set; }
        public Nullable<int> leave_rest { get; set; }
        public Nullable<int> maternity_leave { get; set; }
        public Nullable<int> help_maternity_leave { get; set; }
        public Nullable<int> ordination_leave { get; set; }
        public Nullable<int> military_recruiting_leave { get; set; }
        public Nullable<int> government_service_leave { get; set; }
        public Nullable<int> late { get; set; }
        /// <summary>
        /// study_leave and academic_knowledge are text rather than counts.
        /// </summary>
        public string study_leave { get; set; }
        public string academic_knowledge { get; set; }
    }
    public class hr_summary_leave_agency
    {
        public string agency_name_th { get; set; }
        public List<hr_summary_leave_agency_detail> data { get; set; }
    }
    public class hr_summary_leave_agency_detail
    {
        public string display_name_th { get; set; }
        public Nullable<int> sick_leave_day { get; set; }
        public Nullable<int> sick_leave_time { get; set; }
        public Nullable<int> leave_day { get; set; }
        public Nullable<int> leave_time { get; set; }
        public Nullable<int> leave_rest { get; set; }
        public Nullable<int> maternity_leave { get; set; }
        public Nullable<int> help_maternity_leave { get; set; }
        public Nullable<int> ordination_leave { get; set; }
        public Nullable<int> military_recruiting_leave { get; set; }
        public Nullable<int> government_service_leave { get; set; }
        public Nullable<int> late { get; set; }
        public string study_leave { get; set; }
        public string note { get; set; }
    }
    public class hr_summary_study_leave
    {
        public string display_name_th { get; set; }
        /// <summary>
        /// Five date/command text pairs follow in order: leave, extension, return, then
        /// academic-knowledge leave and its return.
        /// </summary>
        public string study_leave_date { get; set; }
        public string study_leave_command { get; set; }
        public string expand_study_leave_date { get; set; }
        public string expand_study_leave_command { get; set; }
        public string back_study_leave { get; set; }
        public string back_study_leave_command { get; set; }
        public string academic_knowledge { get; set; }
        public string academic_knowledge_command { get; set; }
        public string back_academic_knowledge { get; set; }
        public string back_academic_knowledge_command { get; set; }
    }
}
