/*
 * Groups disciplinary records under one Thai-named year label. Each hr_discipline_detail row
 * carries a person's name, agency, rate number, directive number, signing and punishment dates,
 * and punishment type, all as strings.
 */
using System.Collections.Generic;

namespace braberio.Models.Hrregister
{
    public class hr_discipline
    {
        public string year_name_th { get; set; }

        public List<hr_discipline_detail> data { get; set; }
        
    }

    public class hr_discipline_detail
    {
        public string display_name_th { get; set; }
        public string agency_name_th { get; set; }
        public string rate_number { get; set; }
        public string directive_number { get; set; }
        public string signing_date { get; set; }
        public string punishment_date { get; set; }
        public string punishment_type { get; set; }
    }
}
