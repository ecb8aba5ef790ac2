/*
 * Holds the closing part of the twenty_one section: text7 to text10, clauses three and four, two
 * percentages, acquired knowledge with two details, expenses as the only nullable decimal, and
 * then bath.
 */
namespace braberio.Models
{
    public class twenty_one_data_activity3
    {
        public string text7 { get; set; }
        public string text8 { get; set; }
        public string text9 { get; set; }
        public string text10 { get; set; }
        public string clause3 { get; set; }
        public string percentage1 { get; set; }
        public string percentage2 { get; set; }
        public string acquired_knowledge { get; set; }
        public string detail1 { get; set; }
        public string detail2 { get; set; }
        public string clause4 { get; set; }
        public decimal? expenses { get; set; }
        public string bath { get; set; }
    }
}
