/*
 * Wraps one list string as an element of a list.
 */
namespace braberio.Models
{
    public class twenty_two_data
    {
        public string list { get; set; }
    }
}
