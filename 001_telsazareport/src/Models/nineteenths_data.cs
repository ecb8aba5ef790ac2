/*
 * Wraps a single string, type_project, with no other state or behaviour.
 */
namespace braberio.Models
{
    public class nineteenths_data
    {
        public string type_project { get; set; }
    }
}
