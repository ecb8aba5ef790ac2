/*
 * Three nested record shapes for a government-employee salary report: a root for one year with
 * grand totals, category rows that repeat the same total columns, and per-person detail rows. Each
 * child carries its parent's key (category to root, detail to category), and each parent also
 * holds its children as a list. The whole tree can therefore be sent in one piece or joined by
 * key. The classes hold no logic, so every total is whatever the producer sets and nothing here
 * recomputes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace braberio.Models.Personnel
{
    public class personnel_salary_government_employee_root
    {
        /// <summary>
        /// Marks the nullable Guid as the DataAnnotations primary key, so a row that has not been
        /// stored may have no key yet.
        /// </summary>
        [Key]
        public Guid? personnel_salary_government_employee_root_uid { get; set; }
        /// <summary>
        /// Links the root to a report log entry by Guid.
        /// </summary>
        public Guid? log_report_uid { get; set; }
        /// <summary>
        /// The year is text, so any format the caller sends is kept as is.
        /// </summary>
        public string year { get; set; }
        /// <summary>
        /// Amount columns are int?, so they hold whole units only, and null means a missing value
        /// rather than zero.
        /// </summary>
        public int? total_salary { get; set; }
        public int? total_estimate_salary { get; set; }
        public int? total_promote { get; set; }
        public int? total { get; set; }
        public int? total_salary_12 { get; set; }
        public int? total_social_security { get; set; }
        public int? total_social_security_12 { get; set; }
        public int? total_social_compensation { get; set; }
        public int? total_social_compensation_12 { get; set; }
        public int? total_another2 { get; set; }
        public int? total_quantity_money { get; set; }
        public int? total2 { get; set; }
        public int? including_salary_and_fittings { get; set; }
        public int? including_salary_and_fittings_12 { get; set; }
        /// <summary>
        /// Category rows under this root; each one should carry this root's uid in
        /// personnel_salary_government_employee_root_uid.
        /// </summary>
        public List<t_personnel_salary_government_employee> personnel_salary_government_employee { get; set; }
    }
    public class t_personnel_salary_government_employee
    {
        [Key]
        public Guid? personnel_salary_government_employee_uid { get; set; }
        public Guid? personnel_salary_government_employee_root_uid { get; set; }
        public string agency_category_name { get; set; }
        public int? total_salary { get; set; }
        public int? total_estimate_salary { get; set; }
        public int? total_promote { get; set; }
        public int? total { get; set; }
        public int? total_salary_12 { get; set; }
        public int? total_social_security { get; set; }
        public int? total_social_security_12 { get; set; }
        public int? total_social_compensation { get; set; }
        public int? total_social_compensation_12 { get; set; }
        public int? total_another2 { get; set; }
        public int? total_quantity_money { get; set; }
        public int? total2 { get; set; }
        public int? including_salary_and_fittings { get; set; }
        public int? including_salary_and_fittings_12 { get; set; }
        /// <summary>
        /// Person rows for this category, linked back through
        /// personnel_salary_government_employee_uid.
        /// </summary>
        public List<t_personnel_salary_government_employee_deltail> personnel_salary_government_employee_deltail { get; set; }
        /// <summary>
        /// Nullable flag on a category row; null is a separate state from false.
        /// </summary>
        public bool? is_footer { get; set; } 
    }
    public class t_personnel_salary_government_employee_deltail
    {
        [Key]
        public Guid? personnel_salary_government_employee_deltail_uid { get; set; }
        public Guid? personnel_salary_government_employee_uid { get; set; }
        public string manpower { get; set; }
        /// <summary>
        /// full_name sits alongside first_name_th and last_name_th, and nothing keeps them in step.
        /// </summary>
        public string full_name { get; set; }
        public string first_name_th { get; set; }
        public string last_name_th { get; set; }
        public string position { get; set; }
        public string parent_agency_name { get; set; }
        public string area { get; set; }
        public int? salary { get; set; }
        public int? estimate_salary { get; set; }
        public int? promote { get; set; }
        public int? total { get; set; }
        public int? salary_12 { get; set; }
        public int? social_security { get; set; }
        public int? social_security_12 { get; set; }
        public int? social_compensation { get; set; }
        public int? social_compensation_12 { get; set; }
        public int? another2 { get; set; }
        public int? quantity_money { get; set; }
        public int? total2 { get; set; }
        public int? including_salary_and_fittings { get; set; }
        public int? including_salary_and_fittings_12 { get; set; }
    }
}
