/*
 * One flat row per appointment record, all text: position number and name, previous and appointed
 * levels, agency, area, appointment and receipt dates, directive number and performance. Dates and
 * levels stay unparsed strings, so sorting or comparing them is lexical.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.Hrrecruit
{
    public class appoint_higher_position
    {
        public string position_number { get; set; }
        public string display_name_th { get; set; }
        public string position_name { get; set; }
        public string previous_position_level { get; set; }
        public string department { get; set; }
        public string agency_name_th { get; set; }
        public string area { get; set; }
        public string appointment_date { get; set; }
        public string position_appointment_level { get; set; }
        public string appointment_receive_date { get; set; }
        public string directive_number { get; set; }
        public string performance { get; set; }
    }
}
