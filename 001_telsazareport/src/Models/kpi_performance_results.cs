/*
 * Same two-level shape as the not-achieved report: a budget and plan year over groups keyed by
 * strategic_issues, each holding indicator rows with nullable value and result.
 */
using System.Collections.Generic;
namespace braberio.Models
{
    public class kpi_performance_results
    {
        public string budget_year { get; set; }
        public string plan_year { get; set; }
        public List<kpi_performance_result_data> header_data { get; set; }
    }
    public class kpi_performance_result_data
    {
        public string strategic_issues { get; set; }
        public List<detail_kpi_performance_result> data { get; set; }
    }
    public class detail_kpi_performance_result
    {
        public string name { get; set; }
        public string unit { get; set; }
        public string director { get; set; }
        public string responsible_person { get; set; }
        public string compiler_reporter { get; set; }
        public decimal? value { get; set; }
        public decimal? result { get; set; }
        /// <summary>
        /// achieve is a string set independently of value and result; with value 80 and result 90
        /// it stays null unless the filling code writes it.
        /// </summary>
        public string achieve { get; set; }
        public string note { get; set; }
    }
}
