/*
 * Flat row for a recruitment round: status, position, directive, qualification, agency and area as
 * text, plus exam and pass counts.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.Hrrecruit
{
    public class person_recruiting_selection_status
    {
        public string status { get; set; }
        public string position_name { get; set; }
        public string directive_number { get; set; }
        public string qualification { get; set; }
        public string agency_name_th { get; set; }
        public string area { get; set; }
        /// <summary>
        /// Nullable counts, so null differs from 0; nothing here checks pass_quantity against
        /// exam_quantity.
        /// </summary>
        public Nullable<int> exam_quantity { get; set; }
        public Nullable<int> pass_quantity { get; set; }
        public string account_up_todate { get; set; }
    }
}
