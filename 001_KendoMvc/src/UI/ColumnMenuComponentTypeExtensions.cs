/*
 * Maps a column menu type, plain or nullable, to lowercase text, the plain overload casting up so
 * the nullable switch holds the only mapping.
 */
namespace Kendo.Mvc.UI
{
    internal static class ColumnMenuComponentTypeExtensions
    {
        internal static string Serialize(this ColumnMenuType? value)
        {
            if (value != null)
            {
                switch (value.Value)
                {
                    case ColumnMenuType.Classic:
                        return "classic";
                    case ColumnMenuType.Modern:
                        return "modern";
                    case ColumnMenuType.Tabbed:
                        return "tabbed";
                }
            }
            // Null stays null through ?.; an unnamed number such as (ColumnMenuType)5 yields "5".
            return value?.ToString();
        }
        internal static string Serialize(this ColumnMenuType value)
        {
            return ColumnMenuComponentTypeExtensions.Serialize((ColumnMenuType?)value);
        }
    }
}
