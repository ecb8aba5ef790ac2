/*
 * Header holding five nullable totals and five nullable percentages, with a list of per-pertype
 * rows that count four academic ranks plus a row total.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.Hrrecruit
{
    public class summary_academic_position
    {
        /// <summary>
        /// The five totals match in number the five numeric fields of each row (four ranks plus
        /// total), but only by order; nothing here sums rows into them.
        /// </summary>
        public Nullable<decimal> total_1 { get; set; }
        public Nullable<decimal> total_2 { get; set; }
        public Nullable<decimal> total_3 { get; set; }
        public Nullable<decimal> total_4 { get; set; }
        public Nullable<decimal> total_5 { get; set; }
        public Nullable<decimal> percentage_1 { get; set; }
        public Nullable<decimal> percentage_2 { get; set; }
        public Nullable<decimal> percentage_3 { get; set; }
        public Nullable<decimal> percentage_4 { get; set; }
        public Nullable<decimal> percentage_5 { get; set; }
        public List<summary_academic_position_detail> data { get; set; }
    }
    public class summary_academic_position_detail
    {
        public string pertype { get; set; }
        public Nullable<decimal> teacher { get; set; }
        public Nullable<decimal> assistant_professor { get; set; }
        public Nullable<decimal> associate_professor { get; set; }
        public Nullable<decimal> professor { get; set; }
        /// <summary>
        /// Stored, not computed from the four rank fields, so it can disagree with their sum if set
        /// that way.
        /// </summary>
        public Nullable<decimal> total { get; set; }
    }
}
