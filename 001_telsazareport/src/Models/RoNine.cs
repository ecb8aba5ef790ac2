/*
 * Has the same shape as external_research without project_amount and institutional_subsidy_fee:
 * header, five budget columns, project rows, eight totals and recorder fields. Amounts are
 * nullable so that a blank cell stays null instead of zero, and the data list is null until
 * assigned.
 */
using System;
using System.Collections.Generic;

namespace braberio.Models
{
    public class ro_nine
    {
        public string budget_year { get; set; }
        public string date_range { get; set; }
        public string agency_name_th { get; set; }
        public decimal? budget_amount { get; set; }

        public decimal? budget_1 { get; set; }
        public decimal? budget_2 { get; set; }
        public decimal? budget_3 { get; set; }
        public decimal? budget_4 { get; set; }
        public decimal? budget_5 { get; set; }

        public List<ro_nine_detail> data { get; set; }
        /// <summary>
        /// total_1 through total_8 are eight separate stored fields, with no formula in the class.
        /// </summary>
        public decimal? total_1 { get; set; }
        public decimal? total_2 { get; set; }
        public decimal? total_3 { get; set; }
        public decimal? total_4 { get; set; }
        public decimal? total_5 { get; set; }
        public decimal? total_6 { get; set; }
        public decimal? total_7 { get; set; }
        public decimal? total_8 { get; set; }
        public string save_data_name { get; set; }
        public string position { get; set; }
        /// <summary>
        /// Holds the date both as a DateTime? and as three strings, and none of them is derived
        /// from another in this class.
        /// </summary>
        public DateTime? data_date { get; set; }
        public string data_day { get; set; }
        public string data_month { get; set; }
        public string data_year { get; set; }
        public string phone_no { get; set; }
    }

    public class ro_nine_detail
    {
        public string agency_name_th { get; set; }
        public string project_name_th { get; set; }
        public string contract_period { get; set; }
        public decimal? budget_received { get; set; }
        public decimal? expenses { get; set; }
        public decimal? budget_1 { get; set; }
        public decimal? budget_2 { get; set; }
        public decimal? budget_3 { get; set; }
        public decimal? budget_4 { get; set; }
        public decimal? budget_5 { get; set; }
        public decimal? total_budget { get; set; }
    }
}
