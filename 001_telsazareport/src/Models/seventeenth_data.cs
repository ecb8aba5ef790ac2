/*
 * Nests location data three levels deep: an activity has time entries, and each time entry holds
 * rows of two numbered sets of internal_external, area_province and location strings.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class seventeenth_data
    {
        public string activity { get; set; }
        public List<seventeenth_data_detail> seventeenths { get; set; }
    }

    public class seventeenth_data_detail
    {
        public string the_time { get; set; }
        public List<seventeenth_data_details> seventeenths2 { get; set; }
    }

    public class seventeenth_data_details
    {
        public string internal_external1 { get; set; }
        public string area_province1 { get; set; }
        public string location1 { get; set; }
        public string internal_external2 { get; set; }
        public string area_province2 { get; set; }
        public string location2 { get; set; }
    }
}
