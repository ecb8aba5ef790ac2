/*
 * Pairs an activity string with a list of time rows whose day count and start and end dates are
 * all stored as unvalidated strings.
 */
using System.Collections.Generic;
namespace braberio.Models
{
    public class eleventh_data
    {
        public string activity { get; set; }
        public List<eleventh_data_detail> elevenths { get; set; }
    }

    public class eleventh_data_detail
    {
        public string the_time { get; set; }
        public string count_day { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
    }
}
