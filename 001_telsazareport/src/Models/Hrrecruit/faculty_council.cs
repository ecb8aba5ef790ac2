/*
 * Flat all-text row with a person's position number, name and level, two agency names, area and
 * working_age. Working_age is text, so any arithmetic on it needs parsing first.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.Hrrecruit
{
    public class faculty_council
    {
        public string position_number { get; set; }
        public string display_name_th { get; set; }
        public string position_name { get; set; }
        public string position_level { get; set; }
        public string agency_name_th { get; set; }
        public string work_agency_name_th { get; set; }
        public string area { get; set; }
        public string working_age { get; set; }
    }
}
