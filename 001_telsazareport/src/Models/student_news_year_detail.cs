/*
 * A flat report row: one faculty or academy name, then nullable decimal columns in two numbered
 * science, social and total groups, two percentage sums and eight numbered totals.
 */
namespace braberio.Models
{
    public class student_news_year_detail
    {
        public string faculty_academy_name_th { get; set; }
        public decimal? bachelors_degree_science1 { get; set; }
        public decimal? bachelors_degree_social1 { get; set; }
        public decimal? bachelors_degree_total1 { get; set; }
        public decimal? bachelors_degree_science2 { get; set; }
        public decimal? bachelors_degree_social2 { get; set; }
        public decimal? bachelors_degree_total2 { get; set; }
        /// <summary>
        /// Every figure is a stored value, nothing here derives the sums or totals from the
        /// numbered columns, and any of them may be null.
        /// </summary>
        public decimal? sum_percentage_science { get; set; }
        public decimal? sum_percentage_social { get; set; }
        public decimal? total1 { get; set; }

        public decimal? total2 { get; set; }
        public decimal? total3 { get; set; }

        public decimal? total4 { get; set; }

        public decimal? total5 { get; set; }

        public decimal? total6 { get; set; }

        public decimal? total7 { get; set; }

        public decimal? total8 { get; set; }
        


    }
}
