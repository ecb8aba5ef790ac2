/*
 * Flat record of one person's insignia entry, all as strings: name, position, agency and area;
 * then year, class, book, when and insignia_date; then any return and its date, a note and
 * academic_knowledge.
 */
namespace braberio.Models.Hrregister
{
    public class hr_insignia
    {
        public string display_name_th { get; set; }
        public string position_name { get; set; }
        public string agency_name_th { get; set; }
        public string area_name_th { get; set; }
        public string year { get; set; }
        public string insignia_class { get; set; }
        public string book { get; set; }
        public string when { get; set; }
        public string insignia_date { get; set; }
        public string insignia_return { get; set; }
        public string insignia_return_date { get; set; }
        public string note { get; set; }
        public string academic_knowledge { get; set; }
    }
}
