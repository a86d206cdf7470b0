/*
 * Turns a widget's option dictionary into JavaScript source and wraps it in a jQuery plugin call.
 * Initialize builds the outer statement and calls Serialize, which hands the tree to WriteValue.
 * WriteValue picks a form by the value's runtime type and recurses through WriteObject for
 * dictionaries and through itself for lists, so nested options come out as nested literals. The
 * quote character given to Serialize is passed down to every level and delimits the strings and
 * keys written through JsonConvert.ToString.
 */
namespace Kendo.Mvc.Infrastructure
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Text.Encodings.Web;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Html;
    using Newtonsoft.Json;

    /// <summary>
    /// Writes scripts of the form
    /// kendo.syncReady(function(){jQuery("#id").kendoSwitch({...});});
    /// Handlers (ClientHandlerDescriptor) are written as given, as function references or
    /// inline functions, not as strings.
    /// </summary>
    public class JavaScriptInitializer : IJavaScriptInitializer
    {
        /// <summary>
        /// Example: selector "#s1", name "Switch" and options {checked: true} give
        /// kendo.syncReady(function(){jQuery("#s1").kendoSwitch({"checked":true});}); the selector
        /// and name are appended as given.
        /// </summary>
        public virtual string Initialize(string selector, string name, IDictionary<string, object> options)
        {
            var script = new StringBuilder();

            script.Append("kendo.syncReady(function(){jQuery(\"")
                  .Append(selector)
                  .Append("\").kendo")
                  .Append(name)
                  .Append('(')
                  .Append(Serialize(options, '"'))
                  .Append(");});");

            return script.ToString();
        }

        public virtual string Serialize(IDictionary<string, object> options, char quote)
        {
            var output = new StringBuilder();
            WriteValue(output, options, quote);
            return output.ToString();
        }

        /// <summary>
        /// The order of the tests matters: strings and dictionaries are also IEnumerable and would
        /// otherwise come out as arrays of characters or of key/value pairs, so each specific
        /// branch comes before the IEnumerable one. The JSON fallback takes only what no branch
        /// matched.
        /// </summary>
        private void WriteValue(StringBuilder output, object value, char quote)
        {
            if (value == null)
            {
                output.Append("null");
            }
            else if (value is string text)
            {
                output.Append(EscapeScript(JsonConvert.ToString(text, quote)));
            }
            else if (value is bool flag)
            {
                output.Append(flag ? "true" : "false");
            }
            else if (value is ClientHandlerDescriptor handler)
            {
                WriteHandler(output, handler);
            }
            else if (value is Enum)
            {
                output.Append(JsonConvert.ToString(value.ToString(), quote));
            }
            else if (value is DateTime date)
            {
                // JavaScript months count from zero, so month 3 is passed as 2; the Date
                // constructor with parts reads them as the browser's local time, and DateTime.Kind
                // is not consulted.
                output.AppendFormat(CultureInfo.InvariantCulture, "new Date({0},{1},{2},{3},{4},{5},{6})",
                    date.Year, date.Month - 1, date.Day, date.Hour, date.Minute, date.Second, date.Millisecond);
            }
            else if (value is Guid || value is char)
            {
                output.Append(JsonConvert.ToString(value.ToString(), quote));
            }
            else if (value is IFormattable && value.GetType().IsPrimitive || value is decimal)
            {
                // The invariant culture keeps the decimal point, so 1.5 stays 1.5 where a culture
                // such as de-DE would give 1,5; bool and char are primitive too but matched
                // earlier branches.
                output.Append(((IFormattable)value).ToString(null, CultureInfo.InvariantCulture));
            }
            else if (value is IDictionary<string, object> dictionary)
            {
                WriteObject(output, dictionary, quote);
            }
            else if (value is IDictionary plain)
            {
                // Keys become strings in the invariant culture; two keys that read the same, such
                // as 1 and "1", collapse into one entry, and the later value wins.
                var copy = new Dictionary<string, object>();
                foreach (DictionaryEntry entry in plain)
                {
                    copy[Convert.ToString(entry.Key, CultureInfo.InvariantCulture)] = entry.Value;
                }
                WriteObject(output, copy, quote);
            }
            else if (value is IHtmlContent html)
            {
                output.Append(EscapeScript(JsonConvert.ToString(Render(html), quote)));
            }
            else if (value is IEnumerable items)
            {
                output.Append('[');
                var first = true;
                foreach (var item in items)
                {
                    if (!first)
                    {
                        output.Append(',');
                    }
                    WriteValue(output, item, quote);
                    first = false;
                }
                output.Append(']');
            }
            else
            {
                // Models and other objects: their public members, as JSON.
                output.Append(EscapeScript(JsonConvert.SerializeObject(value)));
            }
        }

        private void WriteObject(StringBuilder output, IDictionary<string, object> dictionary, char quote)
        {
            output.Append('{');
            var first = true;
            foreach (var pair in dictionary)
            {
                if (!first)
                {
                    output.Append(',');
                }
                output.Append(JsonConvert.ToString(pair.Key, quote)).Append(':');
                WriteValue(output, pair.Value, quote);
                first = false;
            }
            output.Append('}');
        }

        private static void WriteHandler(StringBuilder output, ClientHandlerDescriptor handler)
        {
            // HandlerName is written verbatim as code, so "onChange" becomes a function reference
            // and "function(e){...}" an inline function. Failing that, the template delegate is
            // called with null and its rendered result is written; with neither, the value is
            // null.
            if (!string.IsNullOrEmpty(handler.HandlerName))
            {
                output.Append(handler.HandlerName);
            }
            else if (handler.TemplateDelegate != null)
            {
                var result = handler.TemplateDelegate(null);
                output.Append(result is IHtmlContent html ? Render(html) : Convert.ToString(result, CultureInfo.InvariantCulture));
            }
            else
            {
                output.Append("null");
            }
        }

        private static string Render(IHtmlContent content)
        {
            using (var writer = new StringWriter())
            {
                content.WriteTo(writer, HtmlEncoder.Default);
                return writer.ToString();
            }
        }

        /// <summary>
        /// Keeps a string from closing the script element it is written into.
        /// </summary>
        private static string EscapeScript(string literal)
        {
            // Example: "</script>" becomes "<\/script>", which JavaScript reads as the same string
            // because \/ stands for /.
            return literal.Replace("</", "<\\/");
        }
    }
}
