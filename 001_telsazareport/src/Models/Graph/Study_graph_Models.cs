/*
 * Row shapes for study-related graphs, each keyed by a year string and, for most, by faculty and
 * major names, with nullable integer counts. The classes hold no logic and share no state.
 */
using System.ComponentModel.DataAnnotations;

namespace braberio.Models.Graph
{
    public class person_study_leave_scholarships_graph
    {
        public string year { get; set; }
        public string faculty_name { get; set; }
        public string major_name { get; set; }
        /// <summary>
        /// Both counts sit on one row, so one faculty, major and year row carries study leave and
        /// scholarship figures together.
        /// </summary>
        public int? quantity_study_leave { get; set; }
        public int? quantity_fund { get; set; }
    }
    public class student_graduation_notification_graph
    {
        public string year { get; set; }
        public string faculty_name { get; set; }
        public string major_name { get; set; }
        public int? quantity_student_graduation { get; set; }
    }
    public class student_not_graduate_graph
    {
        public string year { get; set; }
        public string faculty_name { get; set; }
        public string major_name { get; set; }
        public int? quantity_not_graduate { get; set; }
    }
    public class study_results
    {
        public string year { get; set; }
        public string faculty_name { get; set; }
        public string major_name { get; set; }
        /// <summary>
        /// Notified and not-notified results share a row, and a null in either is not the same as
        /// zero.
        /// </summary>
        public int? quantity_notify_results { get; set; }
        public int? quantity_not_notify_results { get; set; }
    }
    /// <summary>
    /// Unlike the classes above, this row and the next have no faculty or major, only a year and
    /// one count.
    /// </summary>
    public class person_request_extend
    {
        public string year { get; set; }
        public int? quantity_person_request_extend { get; set; }
    }
    public class person_return_perform_duties
    {
        public string year { get; set; }
        public int? quantity_person_return { get; set; }
    }
}
