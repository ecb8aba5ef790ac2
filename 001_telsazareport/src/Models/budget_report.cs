/*
 * Holds one report row as plain properties: five text fields, including total, and five integer
 * sums. It computes nothing, so sum1 to sum5 and total hold whatever the caller sets.
 */
namespace braberio.Models
{
    public class budget_report
    {
        public string salaya { get; set; }
        public string bophitphimuk { get; set; }
        public string pohchang { get; set; }
        public string klai_kangwon { get; set; }
        public string total { get; set; }
        public int sum1 { get; set; }
        public int sum2 { get; set; }
        public int sum3 { get; set; }
        public int sum4 { get; set; }
        public int sum5 { get; set; }
    }
}
