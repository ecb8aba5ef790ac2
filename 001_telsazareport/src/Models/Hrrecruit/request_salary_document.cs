/*
 * Flat row for a salary-document request: person type, position, qualification, agency and area as
 * text, a nullable salary, the request date and document type, and a nullable number.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.Hrrecruit
{
    public class request_salary_document
    {
        public string pertype { get; set; }
        public string position_number { get; set; }
        public string display_name_th { get; set; }
        public string position_name { get; set; }
        public string qualification { get; set; }
        public string agency_name_th { get; set; }
        public string area { get; set; }
        public Nullable<decimal> salary { get; set; }
        public string request_document_date { get; set; }
        public string document_type { get; set; }
        /// <summary>
        /// Nullable int, so an absent value stays null rather than 0.
        /// </summary>
        public Nullable<int> number { get; set; }
    }
}
