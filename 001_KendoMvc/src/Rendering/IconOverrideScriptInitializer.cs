/*
 * Builds a single JavaScript statement of the form kendo.setIcons({...}); that hands icon
 * overrides to the client. Initialize writes the global entries first, then one entry per
 * component whose value is a nested object of that component's icon overrides. AppendEntry places
 * commas using a first flag passed by reference, and SerializeValue picks the JSON form for each
 * value. Returns null when there is nothing to emit.
 */
namespace Kendo.Mvc.Rendering
{
    using System.Collections.Generic;
    using System.Text;
    using System.Text.Json;
    using Kendo.Mvc.Extensions;
    using Telerik.SvgIcons;

    internal class IconOverrideScriptInitializer
    {
        public string Initialize(
            IDictionary<string, object> globalOverrides,
            IDictionary<object, object> componentOverrides)
        {
            // Null is returned only when both dictionaries are null or empty; one non-empty
            // dictionary is enough to emit the call, and a null one is then skipped below.
            if (globalOverrides == null || globalOverrides.Count == 0)
            {
                if (componentOverrides == null || componentOverrides.Count == 0)
                {
                    return null;
                }
            }

            var sb = new StringBuilder();

            sb.Append("kendo.setIcons(");
            sb.Append("{");

            var first = true;

            if (globalOverrides != null)
            {
                foreach (var kvp in globalOverrides)
                {
                    AppendEntry(sb, ref first, kvp.Key, kvp.Value, true);
                }
            }

            if (componentOverrides != null)
            {
                foreach (var kvp in componentOverrides)
                {
                    // Component values that are not string/object dictionaries are skipped
                    // silently, so if all of them are skipped and there are no global overrides
                    // the result is kendo.setIcons({});.
                    var overridesValue = kvp.Value as IDictionary<string, object>;
                    if (overridesValue != null)
                    {
                        // Passing false routes the component key through NormalizeKey, which only
                        // lowercases its ToString text instead of applying icon-name conversion.
                        AppendEntry(sb, ref first, kvp.Key.ToString(), overridesValue, false);
                    }
                }
            }

            sb.Append("}");
            sb.Append(");");

            return sb.ToString();
        }

        /// <summary>
        /// The caller owns the first flag and shares it across both loops in Initialize, so a comma
        /// precedes every entry except the very first; nested dictionaries get their own flag in
        /// SerializeStringDictionary.
        /// </summary>
        private void AppendEntry(StringBuilder sb, ref bool first, string key, object value, bool isIconName)
        {
            if (!first)
            {
                sb.Append(",");
            }
            first = false;

            // Keys go through JsonSerializer.Serialize so they come out as quoted, escaped JSON
            // string literals.
            sb.Append(JsonSerializer.Serialize(isIconName ? NormalizeIconName(key) : NormalizeKey(key)));
            sb.Append(":");
            sb.Append(SerializeValue(value));
        }

        private string SerializeValue(object value)
        {
            var stringValue = value as string;
            if (stringValue != null)
            {
                // A string value names another icon, so it is normalized the same way as icon-name
                // keys before being quoted.
                return JsonSerializer.Serialize(NormalizeIconName(stringValue));
            }

            var icon = value as ISvgIcon;
            if (icon != null)
            {
                return SerializeSvgIcon(icon);
            }

            var scoped = value as IDictionary<string, object>;
            if (scoped != null)
            {
                return SerializeStringDictionary(scoped);
            }

            // Any other value type, including null, becomes the JavaScript literal null.
            return "null";
        }

        private string SerializeStringDictionary(IDictionary<string, object> dictionary)
        {
            var sb = new StringBuilder();
            sb.Append("{");

            var first = true;
            foreach (var kvp in dictionary)
            {
                // Nested keys are icon names, so they get icon-name normalization, and their
                // values recurse through SerializeValue.
                AppendEntry(sb, ref first, kvp.Key, kvp.Value, true);
            }

            sb.Append("}");

            return sb.ToString();
        }

        private string SerializeSvgIcon(ISvgIcon icon)
        {
            var sb = new StringBuilder();
            sb.Append("{");

            // The property names are fixed, while each icon value is serialized as a JSON string.
            sb.Append("\"name\":");
            sb.Append(JsonSerializer.Serialize(icon.Name));
            sb.Append(",\"viewBox\":");
            sb.Append(JsonSerializer.Serialize(icon.ViewBox));
            sb.Append(",\"content\":");
            sb.Append(JsonSerializer.Serialize(icon.Content));

            sb.Append("}");

            return sb.ToString();
        }

        private string NormalizeKey(object key)
        {
            return key.ToString().ToLowerInvariant();
        }

        private string NormalizeIconName(string name)
        {
            return name.PascalCaseToKebabCase().ToLowerInvariant();
        }
    }
}
