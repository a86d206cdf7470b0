/*
 * Converts a tree list selection mode into the lowercase string used in client settings. The
 * non-nullable overload widens its argument and delegates to the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class TreeListSelectionModeExtensions
    {
        internal static string Serialize(this TreeListSelectionMode? value)
        {
            if (value == null)
            {
                return value.ToString();
            }

            switch (value)
            {
                case TreeListSelectionMode.Single: return "single";
                case TreeListSelectionMode.Multiple: return "multiple";

                // Any other value falls back to the enum's own ToString, which gives the member
                // name, or the number if no member matches.
                default: return value.ToString();
            }
        }

        internal static string Serialize(this TreeListSelectionMode value)
        {
            return ((TreeListSelectionMode?)value).Serialize();
        }
    }
}
