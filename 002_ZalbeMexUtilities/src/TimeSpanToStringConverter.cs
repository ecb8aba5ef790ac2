/*
 * A System.Text.Json converter for nullable TimeSpan. Reading turns a null or empty string into
 * null and parses any other text with TimeSpan.Parse, which throws on bad input. Writing uses the
 * default TimeSpan format, for example "01:30:00".
 */
using System;
using System.Text.Json.Serialization;

namespace SeldeRia.Utilities
{
    public class TimeSpanToStringConverter : JsonConverter<TimeSpan?>
    {
        public override TimeSpan? Read(ref System.Text.Json.Utf8JsonReader reader, Type typeToConvert, System.Text.Json.JsonSerializerOptions options)
        {
            //return TimeSpan
            var timeString = reader.GetString();

            if (timeString == null || timeString == string.Empty)
            {
                return null;
            }

            return TimeSpan.Parse(timeString);
        }

        public override void Write(System.Text.Json.Utf8JsonWriter writer, TimeSpan? value, System.Text.Json.JsonSerializerOptions options)
        {
            // When the value is null, this method writes nothing at all.
            if (value is not null)
            {
                writer.WriteStringValue($"{value}");
            }
        }
    }
}
