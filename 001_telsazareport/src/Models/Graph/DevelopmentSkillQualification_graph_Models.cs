/*
 * Plain data rows for training graphs: one holds a trained count for a year and agency, and the
 * other splits a year's trainees into pass and not-pass counts.
 */
using System.ComponentModel.DataAnnotations;

namespace braberio.Models.Graph
{
    public class passer_join_project_graph
    {
        public string year { get; set; }
        public string agency_name_th { get; set; }
        public int? quantity_trained { get; set; }
    }

    public class train_graph
    {
        public string year { get; set; }
        public int? quantity_trained_pass { get; set; }
        public int? quantity_trained_notpass { get; set; }
    }
}
