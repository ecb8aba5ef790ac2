/*
 * Wraps one list string so the section can be held as a list.
 */
namespace braberio.Models
{
    public class twenty_three_data
    {
        public string list { get; set; }
    }
}
