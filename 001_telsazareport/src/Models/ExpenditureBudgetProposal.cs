/*
 * Lays out a budget proposal as a four-level tree. The root's group_header list holds
 * group_headers, each with a header list of expenditure_budget_proposal_headers, whose data lists
 * hold expenditure_budget_proposal_headers2 lines, whose data2 lists hold
 * expenditure_budget_proposal_headers3 leaves. Budget amounts sit at every level as separate
 * nullable fields, and nothing here adds lower levels into higher ones.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class expenditure_budget_proposal
    {
        public string budget_year { get; set; }
        public List<group_headers> group_header { get; set; }
    }

    public class group_headers
    {
        public string list_1 { get; set; }
        public string list_2 { get; set; }
        public string rowno { get; set; }
        public string list_3 { get; set; }
        /// <summary>
        /// budget_amount, total_amount_1 and total_amount_2 are three independent nullable figures,
        /// so setting one leaves the others null.
        /// </summary>
        public decimal? budget_amount { get; set; }
        public decimal? total_amount_1 { get; set; }
        public decimal? total_amount_2 { get; set; }
        public List<expenditure_budget_proposal_headers> header { get; set; }
    }

    public class  expenditure_budget_proposal_headers
    {
        public string rowno { get; set; }
        public string header { get; set; }
        public decimal? budget_amount { get; set; }
        public List<expenditure_budget_proposal_headers2> data { get; set; }
    }

    public class expenditure_budget_proposal_headers2
    {
        public string list { get; set; }
        public decimal? target_group_count { get; set; }
        public string target_group_unit { get; set; }
        public decimal? time_count { get; set; }
        public string time_unit { get; set; }
        public decimal? budget_count { get; set; }
        public string budget_unit { get; set; }
        public decimal? quantity { get; set; }
        public string quantity_unit { get; set; }
        /// <summary>
        /// Counts and units come in pairs, and budget_amount sits beside them rather than being
        /// worked out from them.
        /// </summary>
        public decimal? budget_amount { get; set; }
        public List<expenditure_budget_proposal_headers3> data2 { get; set; }
    }

    public class expenditure_budget_proposal_headers3
    {
        public string list { get; set; }
        public decimal? target_group_count { get; set; }
        public string target_group_unit { get; set; }
        public decimal? time_count { get; set; }
        public string time_unit { get; set; }
        public decimal? budget_count { get; set; }
        public string budget_unit { get; set; }
        public decimal? quantity { get; set; }
        public string quantity_unit { get; set; }
        public decimal? budget_amount { get; set; }
    }
}
