/*
 * Maps PanelBarExpandMode values to the lowercase strings used in serialized options.
 */
namespace Kendo.Mvc.UI;

internal static class PanelBarExpandModeExtensions
{
    internal static string? Serialize(this PanelBarExpandMode? value)
    {
        switch (value)
        {
            case PanelBarExpandMode.Single:
                return "single";
            case PanelBarExpandMode.Multiple:
                return "multiple";
        };

        // Other values fall back to the enum name, and null returns null.
        return value?.ToString();
    }

    internal static string? Serialize(this PanelBarExpandMode value)
    {
        // Casts to the nullable type so both overloads share one mapping.
        return ((PanelBarExpandMode?) value).Serialize();
    }
}
