/*
 * Flat all-text row for an employment directive entry: pertype, position, qualification, agency,
 * area, employment period, year and directive number. Year is a string, so ordering by it compares
 * text.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.Hrrecruit
{
    public class directive_employment
    {
        public string pertype { get; set; }
        public string position_number { get; set; }
        public string display_name_th { get; set; }
        public string position_name { get; set; }
        public string qualification { get; set; }
        public string agency_name_th { get; set; }
        public string area { get; set; }
        public string period_employment { get; set; }
        public string year { get; set; }
        public string directive_number { get; set; }
    }
}
