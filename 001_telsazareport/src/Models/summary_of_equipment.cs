/*
 * A flat equipment summary: a header with agency, location and year labels holds one list of
 * detail rows. Each row has an item description, unit, quantity, unit price and five numbered
 * price columns, and the list is null until assigned.
 */
using System.Collections.Generic;

namespace braberio.Models
{
    public class summary_of_equipment
    {
        public string academic_year_name_th { get; set; }
        public string header_name { get; set; }
        public string agency_name_th { get; set; }
        public string location { get; set; }
        public string academic_year { get; set; }
        public string budget_year_1 { get; set; }
        public string budget_year_2 { get; set; }

        public string budget_year_3 { get; set; }
        public string budget_year_4 { get; set; }
        public string budget_year_5 { get; set; }
        public List<summary_of_equipment_detail> data { get; set; }
    }
    public class summary_of_equipment_detail
    {
        public int? no { get; set; }
        public string list { get; set; }
        public string type_1 { get; set; }
        public string type_2 { get; set; }
        public string type_3 { get; set; }
        public string unit { get; set; }
        /// <summary>
        /// quantity is int? and unit_price is decimal?, and nothing here multiplies them or fills
        /// the price columns, so those values are stored exactly as supplied.
        /// </summary>
        public int? quantity { get; set; }
        public decimal? unit_price { get; set; }
        public decimal? price_1 { get; set; }
        public decimal? price_2 { get; set; }
        public decimal? price_3 { get; set; }
        public decimal? price_4 { get; set; }
        public decimal? price_5 { get; set; }
        public string description { get; set; }
      


    }
}
