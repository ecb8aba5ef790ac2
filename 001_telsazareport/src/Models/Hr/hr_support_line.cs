/*
 * Carries a dated list of support-line staffing rows. data_line_support holds a date string and a
 * list of data_line_supports rows, each one agency's nullable counts plus a status string. Counts
 * come per staff group: a totalrate followed by packing and rate values.
 */
using System.Collections.Generic;

namespace braberio.Models.Hr
{
    public class data_line_support
    {
        public string data_date { get; set; }
        public List<data_line_supports> data { get; set; }
    }

    /// <summary>
    /// Same fields as man_power except the three temporary_worker_land fields, which this row does
    /// not have.
    /// </summary>
    public class data_line_supports
    {
        public string no { get; set; }
        public string agency_name { get; set; }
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
        public int? permanent_employee_support_packing { get; set; }
        public int? permanent_employee_support_rate { get; set; }
        public int? permanent_employee_field_packing { get; set; }
        public int? permanent_employee_field_rate { get; set; }
        /// <summary>
        /// Temporary income workers, permanent employees and the total group split packing and rate
        /// into support and field pairs, while the other groups keep one pair.
        /// </summary>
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
