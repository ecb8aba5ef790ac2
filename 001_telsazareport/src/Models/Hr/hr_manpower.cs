/*
 * Describes one agency's manpower row as a flat set of nullable counts plus a status string, with
 * no list wrapper or date of its own. Counts come per staff group: a totalrate followed by packing
 * and rate values.
 */
using System.ComponentModel.DataAnnotations;


namespace braberio.Models.Hr
{
    public class man_power
    {
        public string no { get; set; }
        public string agency_name { get; set; }
        /// <summary>
        /// rate stands apart from the per-group totalrate fields, and nothing in this class links
        /// it to them.
        /// </summary>
        public int? rate { get; set; }
        public int? government_officer_totalrate { get; set; }
        public int? government_officer_packing { get; set; }
        public int? government_officer_rate { get; set; }
        public int? university_staff_totalrate { get; set; }
        public int? university_staff_packing { get; set; }
        public int? university_staff_rate { get; set; }
        public int? government_employee_totalrate { get; set; }
        public int? government_employee_packing { get; set; }
        public int? government_employee_rate { get; set; }
        public int? permanent_employee_totalrate { get; set; }
        /// <summary>
        /// Permanent employees, temporary income workers and the total group split packing and rate
        /// into support and field pairs. Government officers, university staff, government
        /// employees and temporary land workers each have a single packing and rate pair.
        /// </summary>
        public int? permanent_employee_support_packing { get; set; }
        public int? permanent_employee_support_rate { get; set; }
        public int? permanent_employee_field_packing { get; set; }
        public int? permanent_employee_field_rate { get; set; }
        public int? temporary_worker_land_totalrate { get; set; }
        public int? temporary_worker_land_packing { get; set; }
        public int? temporary_worker_land_rate { get; set; }
        public int? temporary_worker_income_totalrate { get; set; }
        public int? temporary_worker_income_support_packing { get; set; }
        public int? temporary_worker_income_support_rate { get; set; }
        public int? temporary_worker_income_field_packing { get; set; }
        public int? temporary_worker_income_field_rate { get; set; }
        public int? total_personnel_totalrate { get; set; }
        public int? total_personnel_support_packing { get; set; }
        public int? total_personnel_support_rate { get; set; }
        public int? total_personnel_field_packing { get; set; }
        public int? total_personnel_field_rate { get; set; }
        public string status { get; set; }
    }
}
