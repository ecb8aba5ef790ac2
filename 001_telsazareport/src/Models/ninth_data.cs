/*
 * Pairs a clause string with a list of detail rows, each wrapping one string.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class ninth_data
    {
        public string clause { get; set; }
        public List<ninth_data_detail> ninths { get; set; }
    }

    public class ninth_data_detail
    {
        public string detail { get; set; }
    }
}
