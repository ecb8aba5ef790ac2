/*
 * Models headcounts per activity table: sixteenth_data names an activity, while
 * sixteenth_data_detail links a table label to rows of counts. Each count row is a grid of eleven
 * categories, from executive to other plus total, across four columns named salaya, bophitphimuk,
 * pohchang and klai_kangwon, which gives 44 nullable decimals. Null means not entered rather than
 * zero, and adding with + yields null if any operand is null, e.g. 3 + null is null.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class sixteenth_data
    {
        public string activity { get; set; }
    }

    /// <summary>
    /// One table's rows; this class and sixteenth_data become separate lists on
    /// project_principle_rationale, sixteenth and sixteenths.
    /// </summary>
    public class sixteenth_data_detail
    {
        public string activity_table { get; set; }
        public List<sixteenth_data_details> sixteenths2 { get; set; }
    }

    public class sixteenth_data_details
    {
        public decimal? salaya_executive { get; set; }
        public decimal? bophitphimuk_executive { get; set; }
        public decimal? pohchang_executive { get; set; }
        public decimal? klai_kangwon_executive { get; set; }
        public decimal? salaya_teacher { get; set; }
        public decimal? bophitphimuk_teacher { get; set; }
        public decimal? pohchang_teacher { get; set; }
        public decimal? klai_kangwon_teacher { get; set; }
        public decimal? salaya_officer { get; set; }
        public decimal? bophitphimuk_officer { get; set; }
        public decimal? pohchang_officer { get; set; }
        public decimal? klai_kangwon_officer { get; set; }
        public decimal? salaya_internal_student { get; set; }
        public decimal? bophitphimuk_internal_student { get; set; }
        public decimal? pohchang_internal_student { get; set; }
        public decimal? klai_kangwon_internal_student { get; set; }
        public decimal? salaya_external_student { get; set; }
        public decimal? bophitphimuk_external_student { get; set; }
        public decimal? pohchang_external_student { get; set; }
        public decimal? klai_kangwon_external_student { get; set; }
        public decimal? salaya_person { get; set; }
        public decimal? bophitphimuk_person { get; set; }
        public decimal? pohchang_person { get; set; }
        public decimal? klai_kangwon_person { get; set; }
        public decimal? salaya_lecturer { get; set; }
        public decimal? bophitphimuk_lecturer { get; set; }
        public decimal? pohchang_lecturer { get; set; }
        public decimal? klai_kangwon_lecturer { get; set; }
        public decimal? salaya_board { get; set; }
        public decimal? bophitphimuk_board { get; set; }
        public decimal? pohchang_board { get; set; }
        public decimal? klai_kangwon_board { get; set; }
        public decimal? salaya_driver { get; set; }
        public decimal? bophitphimuk_driver { get; set; }
        public decimal? pohchang_driver { get; set; }
        public decimal? klai_kangwon_driver { get; set; }
        public decimal? salaya_other { get; set; }
        public decimal? bophitphimuk_other { get; set; }
        public decimal? pohchang_other { get; set; }
        public decimal? klai_kangwon_other { get; set; }
        /// <summary>
        /// The *_total fields are stored beside the counts and nothing here sums into them; setting
        /// salaya_teacher to 3 and salaya_officer to 2 leaves salaya_total unchanged.
        /// </summary>
        public decimal? salaya_total { get; set; }
        public decimal? bophitphimuk_total { get; set; }
        public decimal? pohchang_total { get; set; }
        public decimal? klai_kangwon_total { get; set; }
    }
}
