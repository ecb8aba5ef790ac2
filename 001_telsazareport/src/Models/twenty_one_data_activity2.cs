/*
 * Holds the date part of the twenty_one section: clause, activity clause, start and end dates, and
 * completion percentage, all as strings.
 */
namespace braberio.Models
{
    public class twenty_one_data_activity2
    {
        public string clause2 { get; set; }
        public string activity_clause2 { get; set; }
        public string text5 { get; set; }
        public string project_start_date { get; set; }
        public string project_end_date { get; set; }
        public string text6 { get; set; }
        public string percentage_finish { get; set; }
    }
}
