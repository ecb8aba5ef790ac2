/*
 * Detail row for the academic position leave summary that pairs a major with teacher counts,
 * research, treatise and knowledge text, and eleven yearly budget amounts.
 */
using System.ComponentModel.DataAnnotations;

namespace braberio.Models.HrDevelopment
{
    public class summary_academic_position_leave_detail
    {
        public string major_name_th { get; set; }
        public decimal? quantity_teacher_major { get; set; }
        public decimal? quantity_teacher_increase { get; set; }
        public string research { get; set; }
        public string treatise { get; set; }
        public string increase_academic_knowledge { get; set; }
        /// <summary>
        /// Budgets use eleven fixed numbered properties rather than a collection, so adding a year
        /// means adding a property.
        /// </summary>
        public decimal? budget_year1 { get; set; }
        public decimal? budget_year2 { get; set; }
        public decimal? budget_year3 { get; set; }
        public decimal? budget_year4 { get; set; }
        public decimal? budget_year5 { get; set; }
        public decimal? budget_year6 { get; set; }
        public decimal? budget_year7 { get; set; }
        public decimal? budget_year8 { get; set; }
        public decimal? budget_year9 { get; set; }
        public decimal? budget_year10 { get; set; }
        public decimal? budget_year11 { get; set; }
    }
}
