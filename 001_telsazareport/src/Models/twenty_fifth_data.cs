/*
 * Schedules an activity: a header with a display name, date text and location owns a list of
 * sessions, each with its own date, time, detail and lecturer. The shape matches twentieths_datas,
 * which is a separate type.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class twenty_fifth_data
    {
        public string activity { get; set; }
        public string activity_display_name { get; set; }
        public string dates { get; set; }
        public string location { get; set; }
        public List<twenty_fifth_data_details> twenty_fifth_data_detail { get; set; }
    }
    public class twenty_fifth_data_details
    {
        public string dates { get; set; }
        public string times { get; set; }
        public string detail { get; set; }
        public string lecturer { get; set; }
    }
}
