/*
 * Turns a pin location into its lowercase string. The non-nullable overload casts its value and
 * reuses the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class GridPinRowLocationExtensions
    {
        internal static string Serialize(this GridPinRowLocation? value)
        {
            switch (value)
            {
                case GridPinRowLocation.Top:
                    return "top";
                case GridPinRowLocation.Bottom:
                    return "bottom";
            }

            // A null value returns null, and an undefined number returns its digits as text.
            return value?.ToString();
        }

        internal static string Serialize(this GridPinRowLocation value)
        {
            return Serialize((GridPinRowLocation?)value);
        }
    }
}
