/*
 * Four levels of nested lists: study_material holds data1, each data1 entry holds data2, and each
 * data2 entry holds data3 rows of nullable decimal figures. Every list is null until assigned.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class study_material
    {
        public string budget_year { get; set; }
        public string product { get; set; }
        public string faculty { get; set; }
       
        public List<study_material_detail1> data1 { get; set; }
    }
    public class study_material_detail1
    {
        public string academic_semester { get; set; }
        public string academic_year { get; set; }
        public string year_class { get; set; }
        public string code { get; set; }
        /// <summary>
        /// year_class and code appear again on study_material_detail2, and academic_semester
        /// appears again on the data3 rows, with each level's value set on its own.
        /// </summary>
        public List<study_material_detail2> data2 { get; set; }
      
    }
    public class study_material_detail2
    {
        public string year_class { get; set; }
        public string code { get; set; }
        public List<study_material_detail3> data3 { get; set; }
    }
    public class study_material_detail3
    {
        public string academic_semester { get; set; }
        public string student { get; set; }
        /// <summary>
        /// The four columns before sum_science are independent of the sum and cost columns, and
        /// nothing here derives the sums from them.
        /// </summary>
        public decimal? salaya { get; set; }


        public decimal? bophitphimuk { get; set; }

        public decimal? pohchang { get; set; }

        public decimal? klai_kangwon { get; set; }
        public decimal? sum_science { get; set; }
        public decimal? sum_social { get; set; }
        public decimal? cost_science { get; set; }
        public decimal? cost_social { get; set; }

    }
}
