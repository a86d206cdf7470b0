/*
 * Turns a selection mode into "single" or "multiple". The non-nullable overload casts its value
 * and forwards to the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class GridSelectionModeExtensions
    {
        internal static string Serialize(this GridSelectionMode? value)
        {
            switch (value)
            {
                case GridSelectionMode.Single:
                    return "single";
                case GridSelectionMode.Multiple:
                    return "multiple";
            }

            // Null yields null, and an undefined value yields its number as text.
            return value?.ToString();
        }

        internal static string Serialize(this GridSelectionMode value)
        {
            return Serialize((GridSelectionMode?)value);
        }
    }
}
