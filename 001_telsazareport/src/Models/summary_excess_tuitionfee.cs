/*
 * Shapes a report of tuition amounts split into two numbered column groups. Each group holds
 * pertype, teaching_hours_workload, tuition_rate and amount, with two academic year names and two
 * semester names kept alongside as header text. The top object carries report-wide figures and a
 * list of per-faculty rows. Each faculty row can hold two further lists: one of sub_name rows and
 * one of faculty-shaped rows without nesting. Every figure is a nullable decimal, so a missing
 * value stays null rather than zero, and no field carries a key attribute.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class summary_excess_tuitionfee
    {
        public string academic_year_name_th1 { get; set; }
        public string academic_year_name_th2 { get; set; }
        public string academic_semester_name_th1 { get; set; }
        public string academic_semester_name_th2 { get; set; }
        /// <summary>
        /// Per-faculty rows, whose figures use the same field names as the top-level fields.
        /// </summary>
        public List<summary_excess_tuitionfee_detail> data { get; set; }
        public decimal? pertype1 { get; set; }
        public decimal? teaching_hours_workload1 { get; set; }
        public decimal? tuition_rate1 { get; set; }
        public decimal? amount1 { get; set; }
        public decimal? pertype2 { get; set; }
        public decimal? teaching_hours_workload2 { get; set; }
        public decimal? tuition_rate2 { get; set; }
        public decimal? amount2 { get; set; }
        public decimal? total_amount { get; set; }
    }

    public class summary_excess_tuitionfee_detail
    {
        public string faculty { get; set; }
        public decimal? pertype1 { get; set; }
        public decimal? teaching_hours_workload1 { get; set; }
        public decimal? tuition_rate1 { get; set; }
        public decimal? amount1 { get; set; }
        public decimal? pertype2 { get; set; }
        public decimal? teaching_hours_workload2 { get; set; }
        public decimal? tuition_rate2 { get; set; }
        public decimal? amount2 { get; set; }
        public decimal? total_amount { get; set; }
        public string remark { get; set; }
        /// <summary>
        /// Nested rows named by sub_name rather than faculty.
        /// </summary>
        public List<summary_excess_tuitionfee_detail2> data_detail { get; set; }
        /// <summary>
        /// Flat faculty-shaped rows; summary_excess_tuitionfee_details has no list fields, so
        /// nesting stops here.
        /// </summary>
        public  List<summary_excess_tuitionfee_details> data1 { get; set; }
    } 
    public class summary_excess_tuitionfee_detail2
    {
        public string sub_name { get; set; }
        public decimal? pertype1 { get; set; }
        public decimal? teaching_hours_workload1 { get; set; }
        public decimal? tuition_rate1 { get; set; }
        public decimal? amount1 { get; set; }
        public decimal? pertype2 { get; set; }
        public decimal? teaching_hours_workload2 { get; set; }
        public decimal? tuition_rate2 { get; set; }
        public decimal? amount2 { get; set; }
        public decimal? total_amount { get; set; }
        public string remark { get; set; }

    } 
    public class summary_excess_tuitionfee_details
    {
        public string faculty { get; set; }
        public decimal? pertype1 { get; set; }
        public decimal? teaching_hours_workload1 { get; set; }
        public decimal? tuition_rate1 { get; set; }
        public decimal? amount1 { get; set; }
        public decimal? pertype2 { get; set; }
        public decimal? teaching_hours_workload2 { get; set; }
        public decimal? tuition_rate2 { get; set; }
        public decimal? amount2 { get; set; }
        public decimal? total_amount { get; set; }
        public string remark { get; set; }
    }
}
