/*
 * Groups one activity with a list of detail rows, each holding a time, a day count and start and
 * end dates, all kept as plain strings.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class eighteenth_data
    {
        public string activity { get; set; }
        public List<eighteenth_data_detail> eighteenths { get; set; }
    }

    public class eighteenth_data_detail
    {
        public string the_time { get; set; }
        public string count_day { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
    }
}
