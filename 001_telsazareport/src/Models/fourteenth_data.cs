/*
 * Pairs one component with its indicator, both stored as strings.
 */
namespace braberio.Models
{
    public class fourteenth_data
    {
        public string component { get; set; }
        public string indicator { get; set; }
    }
}
