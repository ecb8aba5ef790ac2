/*
 * A System.Text.Json string converter that strips leading and trailing whitespace from every
 * string it reads. Written strings pass through unchanged.
 */
using System.Text.Json.Serialization;

namespace SeldeRia.Utilities
{
    public class TrimStringConverter : JsonConverter<string>
    {
        public override string Read(ref System.Text.Json.Utf8JsonReader reader, System.Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            //trim string
            return reader.GetString().Trim();
        }

        /// <summary>
        /// Only incoming text is trimmed, so a value with surrounding spaces is written exactly as
        /// it is.
        /// </summary>
        public override void Write(System.Text.Json.Utf8JsonWriter writer, string value, System.Text.Json.JsonSerializerOptions options)
        {
            writer.WriteStringValue(value);
        }
    }
}
