/*
 * Flat row of the twenty_one section: labels text1 to text10 and four clauses, counts for
 * quantity, unit, project, training and knowledge, project start and end dates, completion and two
 * percentages, and acquired knowledge with two details, with an expenses amount at the end.
 */
namespace braberio.Models
{
    public class twenty_one_data
    {
        public string text1 { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public string text4 { get; set; }
        public string text5 { get; set; }
        public string text6 { get; set; }
        public string text7 { get; set; }
        public string text8 { get; set; }
        public string text9 { get; set; }
        public string text10 { get; set; }
        public string bath { get; set; }
        public string nuai_nap { get; set; }
        public string khrang1 { get; set; }
        public string khrang2 { get; set; }
        public string khrang3 { get; set; }
        public string rueang { get; set; }
        public string clause1 { get; set; }
        /// <summary>
        /// Counts are strings, not numbers, so arithmetic needs parsing; e.g. count_project "3" has
        /// to become 3 before it can be summed.
        /// </summary>
        public string count_quantitative { get; set; }
        public string count_unit { get; set; }
        public string count_project { get; set; }
        public string count_training { get; set; }
        public string count_knowledge { get; set; }
        public string clause2 { get; set; }
        public string project_start_date { get; set; }
        public string project_end_date { get; set; }
        public string percentage_finish { get; set; }
        public string clause3 { get; set; }
        public string percentage1 { get; set; }
        public string percentage2 { get; set; }
        public string acquired_knowledge { get; set; }
        public string detail1 { get; set; }
        public string detail2 { get; set; }
        public string clause4 { get; set; }
        /// <summary>
        /// expenses is the only number in the row; as a decimal? it is null when absent.
        /// </summary>
        public decimal? expenses { get; set; }
    }
}
