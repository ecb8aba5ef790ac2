/*
 * Holds an integrated project proposal as one flat object: budget year, area, faculty and
 * ministry, plan-alignment texts each paired with a KPI string, rationale and objective, output,
 * outcome and impact text, budget figures, and evaluation text. Repeating sections are lists whose
 * element types are named for their ordinal. No member has logic, and strings, lists and nullable
 * amounts all start null.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class project_under_integrated
    {
        public string budget_year { get; set; }
        public string area { get; set; }
        public string faculty { get; set; }
        public string ministry { get; set; }
        public string project_name { get; set; }
        public List<two_data> two { get; set; }
        public string product { get; set; }
        public string side { get; set; }

        /// <summary>
        /// Each alignment block pairs a plan text with its KPI string, e.g. subplot with
        /// kpi_subplot, consistency with kpi_five and point with kpi_plan.
        /// </summary>
        public string project_status { get; set; }
        public string subplot { get; set; }
        public string target_subplot { get; set; }
        public string kpi_subplot { get; set; }

        public string consistency { get; set; }
        public string kpi_five { get; set; }

        public string development_milestones { get; set; }
        public string country_reform { get; set; }
        public string kpi_six { get; set; }

        public string point { get; set; }
        public string kpi_plan { get; set; }

        public string operational_guidelines { get; set; }
        public string operational_kpi { get; set; }

        public string principles_reasons { get; set; }
        public string objective { get; set; }
        public int? count_activity { get; set; }
        public List<tenths_datas> tenth { get; set; }
        public List<tenth2_datas_detail> tenths { get; set; }
        public List<operating_activities> operating_activitie { get; set; }
        public string output { get; set; }
        public List<output_datas> output_data { get; set; }
        public string outcome { get; set; }
        public string impact { get; set; }
        public List<thirteen_data> thirteen { get; set; }
        public List<fourteen_data> fourteen { get; set; }
        /// <summary>
        /// Three budget figures stored separately; total_budget is not computed from budget and
        /// out_budget here.
        /// </summary>
        public decimal? total_budget { get; set; }
        public decimal? budget { get; set; }
        public decimal? out_budget { get; set; }
        public string money_source { get; set; }
        public List<fifteen_datas> fifteen { get; set; }
        public string budget_year_sixteen { get; set; }
        public List<sixteen_datas> sixteen { get; set; }
        /// <summary>
        /// Budget split by category with its own total_budget_all, apart from total_budget above;
        /// nothing here ties the two totals together or sums the categories.
        /// </summary>
        public decimal? operating_budget { get; set; }
        public decimal? investment_budget { get; set; }
        public decimal? other_budget { get; set; }
        public decimal? subsidy_budget { get; set; }
        public decimal? total_budget_all { get; set; }
        public List<thirteenth_data> thirteenth { get; set; }
        /// <summary>
        /// Same nullable durable_articles and land_building amounts as in project_request_thai.
        /// </summary>
        public decimal? durable_articles { get; set; }
        public decimal? land_building { get; set; }

        public string url_file1 { get; set; }
        public string url_file2 { get; set; }

        public string other { get; set; }
        /// <summary>
        /// A separate nullable amount beside the free-text other field.
        /// </summary>
        public decimal? others_budget { get; set; }

        /// <summary>
        /// Closing text fields for expected and bad results, way, tool, period and
        /// project_achieved, all plain strings.
        /// </summary>
        public string expected_results { get; set; }
        public string bad_result { get; set; }
        public string way { get; set; }
        public string tool { get; set; }
        public string period { get; set; }
        public string project_achieved { get; set; }
    }
}
