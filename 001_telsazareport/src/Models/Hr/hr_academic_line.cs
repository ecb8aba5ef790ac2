/*
 * Carries one dated staffing report by agency. data_line_academic holds a date string and a list
 * of data_line_academics rows, and each row holds one agency's counts split by staff group. Every
 * count is a nullable int, so a figure that was never set stays null instead of becoming zero.
 */
using System.Collections.Generic;

namespace braberio.Models.Hr
{
    public class data_line_academic
    {
        public string data_date { get; set; }
        public List<data_line_academics> data { get; set; }
    }

    /// <summary>
    /// One agency row. Each staff group has totalrate, notfree and free counts. Only
    /// university_staff and total also carry a scholarship count, which the other two groups lack.
    /// </summary>
    public class data_line_academics
    {
        public string no { get; set; }
        public string agency_name { get; set; }
        public int? rate { get; set; }
        public int? government_officer_totalrate { get; set; }
        public int? government_officer_notfree { get; set; }
        public int? government_officer_free { get; set; }
        public int? university_staff_totalrate { get; set; }
        public int? university_staff_notfree { get; set; }
        public int? university_staff_scholarship { get; set; }
        public int? university_staff_free { get; set; }
        public int? temporary_worker_land_totalrate { get; set; }
        public int? temporary_worker_land_notfree { get; set; }
        public int? temporary_worker_land_free { get; set; }
        public int? temporary_worker_income_totalrate { get; set; }
        public int? temporary_worker_income_notfree { get; set; }
        public int? temporary_worker_income_free { get; set; }
        public int? total_totalrate { get; set; }
        public int? total_notfree { get; set; }
        public int? total_scholarship { get; set; }
        public int? total_free { get; set; }
        public string note { get; set; }
    }
}
