/*
 * Builds the settings dictionary for a numeric text box suffix icon, with the same logic as the
 * prefix icon settings. Only Name and Variant are written out, and each only when it is set.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;
using System.Collections.Generic;
using System.Text.Encodings.Web;

namespace Kendo.Mvc.UI;

public class NumericTextBoxSuffixOptionsIconSettings<T> where T : struct
{
    protected virtual Dictionary<string, object> SerializeSettings()
    {
        Dictionary<string, object> result = new Dictionary<string, object>();

        if (Name?.HasValue() == true)
        {
            result["name"] = Name;
        }

        // The variant is stored as its own serialized form, not as the object itself.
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

	/// <summary>
	/// This reference to the owning text box is never put into the dictionary.
	/// </summary>
	public NumericTextBox<T>? NumericTextBox { get; set; }
}
