/*
 * Nests indicator data four levels deep: an academic year holds header groups, each group holds
 * typed sections, and each section holds indicator rows with a nullable row number and value. Any
 * list along that path can be null, so code walking it must check each level before iterating.
 */
using System.Collections.Generic;
namespace braberio.Models
{
    public class kpi
    {
        public string academic_year { get; set; }
        public List<kpi_data_detail> header_data { get; set; }
    }

    public class kpi_data_detail
    {
        public string header_1 { get; set; }
        public string header_2 { get; set; }
        public List<kpi_data_details> data { get; set; }
    }

    public class kpi_data_details
    {
        public string indicator_type_name_th { get; set; }
        public List<kpi_data_details2> data_detail { get; set; }
    }
    
    public class kpi_data_details2
    {
        public int? row { get; set; }
        public string name { get; set; }
        public string unit { get; set; }
        public decimal? value { get; set; }
        public string responsible_person { get; set; }
        public string responsible_work { get; set; }
        public string collector { get; set; }
    }
}
