/*
 * Row shapes for academic position leave graphs: one counts people per year, position, faculty and
 * leave type, while the summary holds separate counts per faculty, major and leave type.
 */
using System.ComponentModel.DataAnnotations;

namespace braberio.Models.Graph {
    public class academic_position_leave_graph {
        public string year { get; set; }
        public string position_name { get; set; }
        public string faculty_name { get; set; }
        public string type_increase_academic_knowledge { get; set; }
        public int? quantity_person { get; set; }
    }

    public class summary_academic_position_leave_graph {
        public string year { get; set; }
        public string faculty_name { get; set; }
        public string major_name { get; set; }
        public string type_increase_academic_knowledge { get; set; }
        /// <summary>
        /// Each of the three counts is nullable, so a row can fill one level while the others stay
        /// null.
        /// </summary>
        public int? quantity_person_faculty { get; set; }
        public int? quantity_person_major { get; set; }
        public int? quantity_person_type_leave { get; set; }
    }
}
