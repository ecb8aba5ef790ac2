/*
 * Nests an insignia request under a year and dates. The request holds a list of
 * hr_askfor_insignia_detail groups, each naming an insignia_class and holding its list of
 * hr_askfor_insignia_data_detail person rows.
 */
using System.Collections.Generic;

namespace braberio.Models.Hrregister
{
    public class hr_askfor_insignia
    {
        public string year { get; set; }
        public string insignia_date { get; set; }
        public string note_insignia_date { get; set; }

        public List<hr_askfor_insignia_detail> data { get; set; }
        
    }

    /// <summary>
    /// One group per insignia_class string.
    /// </summary>
    public class hr_askfor_insignia_detail
    {
        public string insignia_class { get; set; }
        public List<hr_askfor_insignia_data_detail> data_detail { get; set; }
    }

    public class hr_askfor_insignia_data_detail
    {
        public string display_name_th { get; set; }
        public string id_card { get; set; }
        public string position_level { get; set; }
        public string insignia_start_date { get; set; }
        /// <summary>
        /// salary is the only numeric field on a row and is a nullable decimal. money, like the
        /// dates, is a string.
        /// </summary>
        public decimal? salary { get; set; }
        public string position_current_past { get; set; }
        public string insignia_receive { get; set; }
        public string insignia_receive_date { get; set; }
        public string insignia_class_short_name { get; set; }
        public string note { get; set; }
        public string money { get; set; }
    }
}
