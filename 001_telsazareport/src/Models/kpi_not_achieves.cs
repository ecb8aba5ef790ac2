/*
 * Groups indicator rows under strategic_issues entries beneath a header of year and month strings.
 * Each row keeps value and result as separate nullable decimals, and nothing here compares them or
 * decides whether a row belongs in the list.
 */
using System.Collections.Generic;
namespace braberio.Models
{
    public class kpi_not_achieves
    {
        public string year_range { get; set; }
        public string budget_year { get; set; }
        public string budget_month { get; set; }
        public string plan_year { get; set; }
        public List<kpi_not_achieve_data> header_data { get; set; }
    }

    public class kpi_not_achieve_data
    {
        public string strategic_issues { get; set; }
        public List<detail_kpi_not_achieve_data> data { get; set; }
    }

    public class detail_kpi_not_achieve_data
    {
        public string name { get; set; }
        public decimal? value { get; set; }
        public decimal? result { get; set; }
        public string note { get; set; }
    }
}
