/*
 * Defines two report shapes, each a header with a list of rows. The first pairs a header name and
 * two nullable counts with per-agency rows of person and trained counts. The second nests three
 * levels: agency name, then person type, then per-person project rows with fee and dates.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace braberio.Models.HrDevelopment
{
    public class passer_join_project
    {
        public string header_name { get; set; }
        /// <summary>
        /// Set independently of data; nothing here derives total_1 or total_2 from the rows.
        /// </summary>
        public Nullable<int> total_1 { get; set; }
        public Nullable<int> total_2 { get; set; }
        public List<passer_join_project_detail> data { get; set; }
    }
    public class passer_join_project_detail
    {
        public string agency_name_th { get; set; }
        public Nullable<int> quantity_person { get; set; }
        public Nullable<int> quantity_trained { get; set; }
    }

    //จำนวนผู้ผ่านการเข้าร่วมโครงการฯ แยกหน่วยงาน
    public class passer_join_project_agency
    {
        public string agency_name_th { get; set; }
        public List<passer_join_project_agency_detail> data { get; set; }
    }
    public class passer_join_project_agency_detail
    {
        public string pertype { get; set; }
        public List<passer_join_project_agency_data_detail> data_detail { get; set; }
    }
    public class passer_join_project_agency_data_detail
    {
        public string display_name_th { get; set; }
        public Nullable<int> quantity_project { get; set; }
        public string project_name { get; set; }
        public string course_organizer { get; set; }
        public string project_date { get; set; }
        public string project_time { get; set; }
        public string location { get; set; }
        /// <summary>
        /// Nullable decimal, so a missing fee stays null rather than reading as zero, unlike the
        /// text fields around it.
        /// </summary>
        public Nullable<decimal> registration_fee { get; set; }
        public string complete_date { get; set; }
    }
}
