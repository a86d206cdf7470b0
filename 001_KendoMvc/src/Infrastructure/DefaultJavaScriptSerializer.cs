/*
 * Serializes values with Json.NET for use inside page scripts, through one shared settings object.
 * Two nested write-only converters change how particular types come out: handler descriptors are
 * written as raw script text and DateTime values as Date constructor calls. All other values
 * follow Json.NET's defaults. Both converters write raw values, so their output enters the JSON
 * without quoting or escaping.
 */
namespace Kendo.Mvc.Serialization
{
    using System;
    using System.IO;
    using System.Text.Encodings.Web;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Html;
    using Newtonsoft.Json;

    /// <summary>
    /// Writes values as JSON, except that a <see cref="ClientHandlerDescriptor"/> is written as the
    /// JavaScript it holds (a function reference, not a string) and a date as a JavaScript Date.
    /// HTML-significant characters in strings are escaped so the result can sit in a script block.
    /// </summary>
    public class DefaultJavaScriptSerializer : IJavaScriptSerializer
    {
        private static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            StringEscapeHandling = StringEscapeHandling.EscapeHtml,
            Converters = { new ClientHandlerConverter(), new DateConverter() }
        };

        /// <summary>
        /// Virtual, so a subclass can replace the whole serialization.
        /// </summary>
        public virtual string Serialize(object value)
        {
            return JsonConvert.SerializeObject(value, Settings);
        }

        private class ClientHandlerConverter : JsonConverter
        {
            /// <summary>
            /// Write-only: reading is reported as unsupported, and ReadJson throws if it is reached
            /// anyway.
            /// </summary>
            public override bool CanRead => false;

            public override bool CanConvert(Type objectType)
            {
                return typeof(ClientHandlerDescriptor).IsAssignableFrom(objectType);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                var handler = (ClientHandlerDescriptor)value;

                // The handler name takes precedence over the template and is written unquoted,
                // e.g. onChange comes out as a bare reference to the client function, so it must
                // be valid script.
                if (handler.HandlerName.HasValue())
                {
                    writer.WriteRawValue(handler.HandlerName);
                }
                else if (handler.TemplateDelegate != null)
                {
                    // The template delegate is called with null, and its output is rendered to
                    // text and also written raw.
                    writer.WriteRawValue(Render(handler.TemplateDelegate(null)));
                }
                else
                {
                    // With neither set, the property is written as JSON null.
                    writer.WriteNull();
                }
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }

            private static string Render(object output)
            {
                if (output is IHtmlContent content)
                {
                    using (var writer = new StringWriter())
                    {
                        // HTML content writes itself through the default HTML encoder; other
                        // output uses ToString, and a null output becomes the literal null.
                        content.WriteTo(writer, HtmlEncoder.Default);
                        return writer.ToString();
                    }
                }

                return output?.ToString() ?? "null";
            }
        }

        private class DateConverter : JsonConverter
        {
            public override bool CanRead => false;

            public override bool CanConvert(Type objectType)
            {
                // DateTime? is included so nullable dates also take the Date form.
                return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
            }

            public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
            {
                // The Kind is ignored and the components are written as they are, e.g. a March
                // date at 14:30 gives month 2, hour 14, minute 30.
                var date = (DateTime)value;

                // JavaScript months count from 0.
                writer.WriteRawValue(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                    "new Date({0},{1},{2},{3},{4},{5},{6})",
                    date.Year, date.Month - 1, date.Day, date.Hour, date.Minute, date.Second, date.Millisecond));
            }

            public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
            {
                throw new NotSupportedException();
            }
        }
    }
}
