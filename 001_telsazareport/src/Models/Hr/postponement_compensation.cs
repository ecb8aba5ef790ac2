/*
 * Holds one person's postponement compensation form. The header has identity and agency strings, a
 * promoted or not-promoted choice, a reason, a director's signature block, and a list of
 * postponement_compensation_detail rows with decimal calculation figures. Dates and money amounts
 * on the header are strings and hold whatever text the caller sets.
 */
using System.Collections.Generic;

namespace braberio.Models.Hr
{
    public class postponement_compensation
    {
        public string data_date { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string display_name { get; set; }
        public string position_name { get; set; }
        public string work_group { get; set; }
        public string agency_name { get; set; }
        /// <summary>
        /// The promoted choice appears twice: as these two nullable bools, and again as the
        /// check_get_promoted and check_not_get_promoted strings. Nothing in the class keeps the
        /// two forms in step.
        /// </summary>
        public bool? get_promoted { get; set; }
        public bool? not_get_promoted { get; set; }
        public string reason { get; set; }
        public string image_signature { get; set; }
        public string director_display_name { get; set; }
        public string director_position_name { get; set; }
        public string director_position_level_name { get; set; }
        public string director_date { get; set; }
        public string base_calculation_date { get; set; }
        public List<postponement_compensation_detail> data { get; set; }
        public string check_get_promoted { get; set; }
        public string check_not_get_promoted { get; set; }
        public string money1 { get; set; }
        public string money2 { get; set; }
        public string money3 { get; set; }
        public string percentage { get; set; }
    }
    public class postponement_compensation_detail
    {
        /// <summary>
        /// Unlike the header's string amounts, the detail figures are nullable decimals, and none
        /// is derived from another within the class.
        /// </summary>
        public decimal? base_calculation { get; set; }
        public decimal? percentage { get; set; }
        public decimal? compensation_slide { get; set; }
        public decimal? compensation_receive { get; set; }
        public string assessment_level { get; set; }
    }
}
