/*
 * Holds a single report_path string, which is null unless set.
 */
namespace braberio.Models
{
    public class Setting
    {
        public string report_path { get; set; }
    }
}
