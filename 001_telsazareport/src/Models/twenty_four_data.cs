/*
 * Contact row for a section: six text fields, then responsible person, agency, area, telephone and
 * mobile numbers and email, all plain strings with no format checks.
 */
namespace braberio.Models
{
    public class twenty_four_data
    {
        public string text1 { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public string text4 { get; set; }
        public string text5 { get; set; }
        public string text6 { get; set; }
        public string responsible_person { get; set; }
        public string agency { get; set; }
        public string area { get; set; }
        public string telephone_number { get; set; }
        public string mobile_number { get; set; }
        public string email { get; set; }
    }
}
