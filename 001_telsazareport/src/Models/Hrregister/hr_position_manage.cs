/*
 * Holds a position management listing labelled by academic year, type, profession, status and
 * agency. It carries a list of hr_position_manage_detail rows, a list of hr_count_position summary
 * entries, and two totals kept as strings.
 */
using System.Collections.Generic;

namespace braberio.Models.Hrregister
{
    public class hr_position_manage
    {
        public string academic_year_name_th { get; set; }//academic_year_name_th
        public string position_manage_type { get; set; }
        public string position_academic_type { get; set; }
        public string position_academic_profession { get; set; }
        public string status { get; set; }
        public string agency_name_th { get; set; }//agency_name_th
        public List<hr_position_manage_detail> data { get; set; }
        public List<hr_count_position> summary { get; set; }

        public string total1 { get; set; }
        public string total2 { get; set; }


    }


}
