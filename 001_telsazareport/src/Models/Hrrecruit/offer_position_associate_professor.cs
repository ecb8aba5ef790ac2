/*
 * Flat all-text row for one person's position offer: agency and major, appointment and signing
 * dates, the major and submajor appointed, a period and a note. No field is typed, so dates arrive
 * unvalidated.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.Hrrecruit
{
    public class offer_position_associate_professor
    {
        public string display_name_th { get; set; }
        public string position_name { get; set; }
        public string agency_name_th { get; set; }
        public string major_name_th { get; set; }
        public string appointment_date { get; set; }
        public string signing_date { get; set; }
        public string major_appointed { get; set; }
        public string submajor_appointed { get; set; }
        public string period { get; set; }
        public string note { get; set; }
    }
}
