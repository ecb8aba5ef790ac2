/*
 * Gathers one project document into a single object: scalar strings for project identity and plan
 * alignment, plus lists of the numbered section models, sixth through twenty_fifth. Each list
 * property holds rows of the matching *_data type, and some sections, such as sixteenth,
 * nineteenth and twenty_one, are spread over several lists. No member has logic; strings and lists
 * start null and the numeric fields are nullable.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class project_principle_rationale
    {
        public string faculty { get; set; }
        public string product { get; set; }
        public string side { get; set; }
        public string project { get; set; }
        /// <summary>
        /// Uses the same one-string activity row as project_request_thai.
        /// </summary>
        public List<activity_data> activity { get; set; }
        public string together_with { get; set; }
        public string strategic_plan { get; set; }
        public string target_second { get; set; }
        public string subject_second { get; set; }
        public string country_reform_plan { get; set; }
        public string target_third { get; set; }
        public string subject_third { get; set; }
        public string pin { get; set; }
        public string target_fourth { get; set; }
        public string pin_fourth { get; set; }
        public string principles_reasons { get; set; }
        public List<sixth_data> sixth { get; set; }
        public string identity1 { get; set; }
        public string identity2 { get; set; }
        public string description1 { get; set; }
        public string description2 { get; set; }
        public List<eighth_data> eighth { get; set; }
        public List<ninth_data> ninth { get; set; }
        public string explain_consistency1 { get; set; }
        public string explain_consistency2 { get; set; }
        public List<tenth_data> tenth { get; set; }
        public string subject_eleventh { get; set; }
        public string subject_twelfth { get; set; }
        public string strategic_issues_thirteenth { get; set; }
        public string subject_thirteenth { get; set; }
        public string strategy_thirteenth { get; set; }
        public string level { get; set; }
        public List<fourteenth_data> fourteenth { get; set; }
        public List<fifteenth_data> fifteenth { get; set; }
        /// <summary>
        /// count_activity is int? here but a string in project_request_thai, so copying between the
        /// two needs a conversion.
        /// </summary>
        public int? count_activity { get; set; }
        public string text1 { get; set; }
        public string text2 { get; set; }
        public int? total_target { get; set; }
        public int? total_board { get; set; }
        public List<sixteenth_data> sixteenth { get; set; }
        /// <summary>
        /// Same section as sixteenth, but this list holds the per-table headcount blocks while
        /// sixteenth lists only activity names; nothing here links an activity_table to a sixteenth
        /// entry.
        /// </summary>
        public List<sixteenth_data_detail> sixteenths { get; set; }
        public List<seventeenth_data> seventeenth { get; set; }
        /// <summary>
        /// int? here, whereas eighteenth_data_detail keeps its count_day as a string.
        /// </summary>
        public int? count_day { get; set; }
        public string text3 { get; set; }
        public List<eighteenth_data> eighteenth { get; set; }
        public List<nineteenth_data> nineteenth { get; set; }
        /// <summary>
        /// Summary rows with only the text and category totals of the nineteenth section, kept
        /// apart from the full breakdown in nineteenth.
        /// </summary>
        public List<nineteenth_data1> nineteenth1 { get; set; }
        public decimal? budget_amount { get; set; }
        public List<twentieth_data> twentieth { get; set; }
        public List<twenty_one_data> twenty_one { get; set; }
        /// <summary>
        /// The twenty_one section split by part: activity1 holds the counts, activity2 the dates
        /// and completion, activity3 the percentages, knowledge and expenses, while twenty_one
        /// carries most of these fields in one flat row.
        /// </summary>
        public List<twenty_one_data_activity1> twenty_one_activity1 { get; set; }
        public List<twenty_one_data_activity2> twenty_one_activity2 { get; set; }
        public List<twenty_one_data_activity3> twenty_one_activity3 { get; set; }
        public List<twenty_two_data> twenty_two { get; set; }
        public List<twenty_three_data> twenty_three { get; set; }
        public List<twenty_four_data> twenty_four { get; set; }
        public List<twenty_fifth_data> twenty_fifth { get; set; }
    }
}
