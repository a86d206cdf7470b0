/*
 * Maps the Grid column menu enum to the lowercase strings the client widget expects. The nullable
 * overload returns null when there is no value, and the non-nullable overload casts up and
 * delegates to it.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the type of the Grid column menu.
    /// </summary>
    public enum ColumnMenuType
    {
        Classic,
        Modern,
        Tabbed
    }

    internal static class ColumnMenuTypeExtensions
    {
        internal static string Serialize(this ColumnMenuType? value)
        {
            if (value != null) {
                switch (value) {
                    case ColumnMenuType.Classic:
                        return "classic";
                    case ColumnMenuType.Modern:
                        return "modern";
                    case ColumnMenuType.Tabbed:
                        return "tabbed";
                }
            }

            // Reached for null, which yields null, or for an undefined numeric value:
            // (ColumnMenuType)7 falls through the switch and gives "7".
            return value?.ToString();
        }

        internal static string Serialize(this ColumnMenuType value)
        {
            return Serialize((ColumnMenuType?)value);
        }
    }
}
