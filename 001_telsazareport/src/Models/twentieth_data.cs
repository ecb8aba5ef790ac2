/*
 * One action-plan row with a text label and twelve month columns, each a free string; it has the
 * same shape as fifteen_data in project_request_thai, though the two types cannot stand in for
 * each other.
 */
namespace braberio.Models
{
    public class twentieth_data
    {
        public string action_plan { get; set; }
        public string month_1 { get; set; }
        public string month_2 { get; set; }
        public string month_3 { get; set; }
        public string month_4 { get; set; }
        public string month_5 { get; set; }
        public string month_6 { get; set; }
        public string month_7 { get; set; }
        public string month_8 { get; set; }
        public string month_9 { get; set; }
        public string month_10 { get; set; }
        public string month_11 { get; set; }
        public string month_12 { get; set; }
    }
}
