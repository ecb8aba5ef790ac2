/*
 * Links an activity and its table label to a list of detail rows, each of which wraps one detail
 * string.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class fifteenth_data
    {
        public string activity { get; set; }
        public string activity_table { get; set; }
        public List<fifteenth_data_detail> fifteenths { get; set; }
    }

    public class fifteenth_data_detail
    {
        public string detail { get; set; }
    }
}
