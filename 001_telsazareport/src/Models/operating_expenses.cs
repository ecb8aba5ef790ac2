/*
 * Holds an expense request header with a list of expense lines; total_amount is stored separately
 * and is not summed from the lines' nullable amount values, so lines of 1,000 and 500 leave it as
 * assigned rather than 1,500.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class operating_expenses
    {
        public string budget_year { get; set; }
        public string plan { get; set; }
        public string product { get; set; }
        public string agency { get; set; }
        public string area { get; set; }
        public string request_year { get; set; }
        public decimal? total_amount { get; set; }
        public List<operating_expenses_detail> data { get; set; }
    }

    public class operating_expenses_detail
    {
        public string no { get; set; }
        public string expenditure_budget { get; set; }
        public decimal? amount { get; set; }
        public string clarification_summary { get; set; }
    }
}
