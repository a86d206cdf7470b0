/*
 * Builds the settings dictionary for a numeric text box prefix icon, leaving out options that are
 * not set. A "name" entry is added only when Name is non-null and HasValue reports true, and a
 * "variant" entry only when Variant is non-null.
 */
using System.Collections.Generic;
using System.Text.Encodings.Web;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI;

public class NumericTextBoxPrefixOptionsIconSettings<T> where T : struct
{
    /// <summary>
    /// Subclasses can override this to add entries, and Serialize returns whatever it builds. With
    /// nothing set, the result is an empty dictionary.
    /// </summary>
    protected virtual Dictionary<string, object> SerializeSettings()
    {
        Dictionary<string, object> result = new Dictionary<string, object>();

        if (Name?.HasValue() == true)
        {
            result["name"] = Name;
        }

        if (Variant != null)
        {
            result["variant"] = Variant.Serialize();
        }

        return result;
    }

    public Dictionary<string, object> Serialize()
    {
        return SerializeSettings();
    }

	public string? Name { get; set; }

	public IconVariant? Variant { get; set; }

	public NumericTextBox<T>? NumericTextBox { get; set; }
}
