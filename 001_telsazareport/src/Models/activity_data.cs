/*
 * Wraps a single activity string so the project models can hold lists of activities.
 */
namespace braberio.Models
{
    public class activity_data
    {
        public string activity { get; set; }
    }
}
