/*
 * Groups company records under a faculty name: the outer object holds the faculty label and a list
 * of rows, each row a flat set of text fields about one company, including its MOU and phone.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.HrDevelopment
{
    public class company_database
    {
        public string faculty_name { get; set; }
        public List<company_database_detail> data { get; set; }
    }
    public class company_database_detail
    {
        public string company_name { get; set; }
        public string address { get; set; }
        public string company_type { get; set; }
        public string mou { get; set; }
        public string phone_no { get; set; }
        public string note { get; set; }
    }
}
