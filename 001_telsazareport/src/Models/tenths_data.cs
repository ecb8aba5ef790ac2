/*
 * Nests location data three levels deep: an activity, its time entries, and rows under each entry
 * that carry two parallel sets of internal_external, area_province and location strings suffixed 1
 * and 2.
 */
using System.Collections.Generic;
namespace braberio.Models
{
    public class tenths_data
    {
        public string activity { get; set; }
        public List<tenths_data_detail> tenths { get; set; }
    }

    public class tenths_data_detail
    {
        public string the_time { get; set; }
        public List<tenths_data_details> tenths2 { get; set; }
    }

    public class tenths_data_details
    {
        public string internal_external1 { get; set; }
        public string area_province1 { get; set; }
        public string location1 { get; set; }
        public string internal_external2 { get; set; }
        public string area_province2 { get; set; }
        public string location2 { get; set; }
    }
}
