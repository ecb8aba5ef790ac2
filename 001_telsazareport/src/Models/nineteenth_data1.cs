/*
 * Carries the same text1 to text3 and total_* fields as nineteenth_data, without its other amounts
 * or its header list.
 */
namespace braberio.Models
{
    public class nineteenth_data1
    {
        public string text1 { get; set; }
        public string text2 { get; set; }
        public string text3 { get; set; }
        public decimal? total_compensation { get; set; }
        public decimal? total_expenses { get; set; }
        public decimal? total_material { get; set; }
    }
}
