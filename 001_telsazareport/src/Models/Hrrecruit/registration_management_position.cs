/*
 * Flat all-text row for a management position: name, rate number, holder's name, directive,
 * appointment and tenure-expiration dates, and a note. The dates are unparsed strings.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.Hrrecruit
{
    public class registration_management_position
    {
        public string position_name { get; set; }
        public string rate_number { get; set; }
        public string display_name_th { get; set; }
        public string directive_number { get; set; }
        public string appointment_date { get; set; }
        public string tenure_expiration_date { get; set; }
        public string note { get; set; }
    }
}
