/*
 * Wraps one target string as a list element.
 */
namespace braberio.Models
{
    public class tenth_data
    {
        public string target { get; set; }
    }
}
