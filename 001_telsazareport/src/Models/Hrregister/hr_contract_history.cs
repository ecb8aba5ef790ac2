/*
 * Flat record of one contract history entry, with name, agency, rate number, timeline, directive
 * number and signing date all held as strings.
 */
namespace braberio.Models.Hrregister
{
    public class hr_contract_history
    {
        public string display_name_th { get; set; }
        public string agency_name_th { get; set; }
        public string rate_number { get; set; }
        public string timeline { get; set; }
        public string directive_number { get; set; }
        public string signing_date { get; set; }
    }
}
