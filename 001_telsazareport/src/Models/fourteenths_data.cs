/*
 * Wraps a single string, side, with no other state or behaviour.
 */
namespace braberio.Models
{
    public class fourteenths_data
    {
        public string side { get; set; }
    }
}
