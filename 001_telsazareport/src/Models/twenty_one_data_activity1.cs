/*
 * Splits out the counting part of the twenty_one section. A head row holds clause1,
 * count_quantitative and khrang1, then four label-and-count groups for unit, project, training and
 * knowledge, each closed by a marker string. Its list holds detail rows that repeat those four
 * groups for each activity_clause1, so the head and the details share field names but not a type.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class twenty_one_data_activity1
    {
        public string clause1 { get; set; }
        public string count_quantitative { get; set; }
        public string khrang1 { get; set; }

        public string text1 { get; set; }
        public string count_unit { get; set; }

        public string nuai_nap { get; set; }
        public string text2 { get; set; }
        public string count_project { get; set; }

        public string khrang2 { get; set; }
        public string text3 { get; set; }
        public string count_training { get; set; }

        public string rueang { get; set; }
        public string text4 { get; set; }
        public string count_knowledge { get; set; }

        public string khrang3 { get; set; }

        public List<twenty_one_data_activity1_detail> twenty_one_data_activity1_detail { get; set; }
    }
    /// <summary>
    /// A detail row drops clause1, count_quantitative and khrang1 and adds activity_clause1; every
    /// count stays a string.
    /// </summary>
    public class twenty_one_data_activity1_detail
    {
        public string activity_clause1 { get; set; }
        public string text1 { get; set; }
        public string count_unit { get; set; }

        public string nuai_nap { get; set; }
        public string text2 { get; set; }
        public string count_project { get; set; }

        public string khrang2 { get; set; }
        public string text3 { get; set; }
        public string count_training { get; set; }

        public string rueang { get; set; }
        public string text4 { get; set; }
        public string count_knowledge { get; set; }

        public string khrang3 { get; set; }
    }
}
