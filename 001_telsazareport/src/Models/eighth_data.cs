/*
 * Pairs a strategic-issue text with its measure, both as free strings.
 */
namespace braberio.Models
{
    public class eighth_data
    {
        public string strategic_issues { get; set; }
        public string measure { get; set; }
    }
}
