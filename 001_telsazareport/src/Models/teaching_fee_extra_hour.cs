/*
 * An extra-hour teaching fee report in three levels: a header with agency, area and two term-year
 * labels holds per-major entries, and each major holds course rows with hours, weeks and amount
 * for two terms plus a total.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class teaching_fee_extra
    {
        public string agency_name_th { get; set; }
        public string area { get; set; }
        public string product { get; set; }
        public string term_1_year { get; set; }
        public string term_2_year { get; set; }
        public List<teaching_fee_extra_detail> data { get; set; }
    }
    public class teaching_fee_extra_detail
    {
        public string major { get; set; }
        public List<teaching_fee_extra_datadetail> datadetail { get; set; }
    }
    public class teaching_fee_extra_datadetail
    {
        public bool? is_color { get; set; }
        public string course { get; set; }
        /// <summary>
        /// teaching_rate is text, and nothing here computes amount1, amount2 or total_amount from
        /// the rate, hours and weeks.
        /// </summary>
        public string teaching_rate { get; set; }
        public decimal? number_of_hours1 { get; set; }
        public decimal? number_of_weeks1 { get; set; }
        public decimal? amount1 { get; set; }
        public decimal? number_of_hours2 { get; set; }
        public decimal? number_of_weeks2 { get; set; }
        public decimal? amount2 { get; set; }
        public decimal? total_amount { get; set; }


    }
}
