/*
 * Holds an insignia offer list for one Thai-named year. hr_offer_insignia carries the year, a
 * money string and a list of hr_offer_insignia_detail rows. Each row names a class and a person,
 * and gives their position, salary, and past and requested insignia.
 */
using System.Collections.Generic;

namespace braberio.Models.Hrregister
{
    public class hr_offer_insignia
    {
        public string year_name_th { get; set; }
        public List<hr_offer_insignia_detail> data { get; set; }
        public string money { get; set; }
        
    }

    public class hr_offer_insignia_detail
    {
        public string insignia_class { get; set; }
        public string display_name_th { get; set; }
        public string position_level { get; set; }
        public string hold_position_date { get; set; }
        public decimal? salary { get; set; }
        public string position_current { get; set; }
        public string insignia_receive { get; set; }
        public string insignia_receive_date { get; set; }
        public string insignia_request { get; set; }
        public string note { get; set; }
    }
}
