/*
 * Holds one report grouping: an outer object with a year label and a list of detail rows. Each row
 * is a flat set of text fields about one person's leave, with nothing here that converts or
 * validates a value.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.HrDevelopment
{
    public class academic_position_leave
    {
        public string year { get; set; }
        /// <summary>
        /// Null until assigned, since no initializer creates the list; a year with no rows needs an
        /// empty list set explicitly.
        /// </summary>
        public List<academic_position_leave_detail> data { get; set; }
    }
    public class academic_position_leave_detail
    {
        public string display_name_th { get; set; }
        public string position_name { get; set; }
        public string faculty_name { get; set; }
        public string research { get; set; }
        public string treatise { get; set; }
        public string increase_academic_knowledge { get; set; }
        public string title { get; set; }
        public string location { get; set; }
        public string period { get; set; }
        public string expenses { get; set; }
        /// <summary>
        /// Period, expenses, directives and return date are all plain strings, so no date format or
        /// numeric range is enforced.
        /// </summary>
        public string directive_go { get; set; }
        public string directive_back { get; set; }
        public string return_date { get; set; }
        public string contract_number { get; set; }
        public string note { get; set; }
    }
}
