/*
 * Holds a header row with seven nullable totals and five nullable percentages, plus per-agency
 * detail rows. Each row has a person count, five percentages and a total. All numbers are nullable
 * decimals, so any figure may be absent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.HrDevelopment
{
    public class person_academic_and_supportlines
    {
        public string header_name { get; set; }
        /// <summary>
        /// The seven totals match in count the seven numeric fields of each detail row
        /// (quantity_person, five percentages, total), but only by order; nothing here ties them or
        /// sums rows into them.
        /// </summary>
        public Nullable<decimal> total_1 { get; set; }
        public Nullable<decimal> total_2 { get; set; }
        public Nullable<decimal> total_3 { get; set; }
        public Nullable<decimal> total_4 { get; set; }
        public Nullable<decimal> total_5 { get; set; }
        public Nullable<decimal> total_6 { get; set; }
        public Nullable<decimal> total_7 { get; set; }
        /// <summary>
        /// Nothing computes these percentages; one left null stays distinct from 0.
        /// </summary>
        public Nullable<decimal> percentage_1 { get; set; }
        public Nullable<decimal> percentage_2 { get; set; }
        public Nullable<decimal> percentage_3 { get; set; }
        public Nullable<decimal> percentage_4 { get; set; }
        public Nullable<decimal> percentage_5 { get; set; }
        public List<person_academic_and_supportlines_detail> data { get; set; }
    }
    public class person_academic_and_supportlines_detail
    {
        public string agency_name_th { get; set; }
        public Nullable<decimal> quantity_person { get; set; }
        public Nullable<decimal> percentage_1 { get; set; }
        public Nullable<decimal> percentage_2 { get; set; }
        public Nullable<decimal> percentage_3 { get; set; }
        public Nullable<decimal> percentage_4 { get; set; }
        public Nullable<decimal> percentage_5 { get; set; }
        public Nullable<decimal> total { get; set; }
    }
}
