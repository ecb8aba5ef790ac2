/*
 * Describes a two-period report: a header with agency, area, product and paired academic year and
 * semester names, plus a list of detail rows whose numeric fields come in pairs suffixed 1 and 2.
 * The types only carry data, and no member derives one value from another.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class calculation_excess_tuition_fee
    {
        public string agency { get; set; }
        public string area { get; set; }
        public string product { get; set; }
        public string academic_year_name_th1 { get; set; }
        public string academic_year_name_th2 { get; set; }
        public string academic_semester_name_th1 { get; set; }
        public string academic_semester_name_th2 { get; set; }
        /// <summary>
        /// Has no initializer, so it stays null rather than an empty list until it is set.
        /// </summary>
        public List<calculation_excess_tuition_fee_detail> data { get; set; }
    }

    public class calculation_excess_tuition_fee_detail
    {
        public string name { get; set; }
        public string position { get; set; }
        public string pertype { get; set; }
        /// <summary>
        /// Nullable, so a missing figure stays null instead of reading as zero.
        /// </summary>
        public decimal? teaching_hours_workload1 { get; set; }
        public decimal? teaching_hours_workload2 { get; set; }
        public decimal? teaching_hours_workload_pertype1 { get; set; }
        public decimal? teaching_hours_workload_pertype2 { get; set; }
        public decimal? diff_teach1 { get; set; }
        public decimal? diff_teach2 { get; set; }
        public decimal? teach_rate_1 { get; set; }
        public decimal? teach_rate_2 { get; set; }
    }
}
