/*
 * Wraps one objective string so objectives can be held in a list.
 */
namespace braberio.Models
{
    public class sixth_data
    {
        public string objective { get; set; }
    }
}
