/*
 * Maps a pager position to its lower-case client string; the non-nullable overload reuses the
 * nullable mapping.
 */
namespace Kendo.Mvc.UI
{
    internal static class PagerPositionExtensions
    {
        internal static string Serialize(this PagerPosition? value)
        {
            switch (value)
            {
                case PagerPosition.Top:
                    return "top";
                case PagerPosition.Bottom:
                    return "bottom";
                case PagerPosition.Both:
                    return "both";
            }

            // Null gives null; an undefined value such as (PagerPosition)5 gives "5".
            return value?.ToString();
        }

        internal static string Serialize(this PagerPosition value)
        {
            return Serialize((PagerPosition?)value);
        }
    }
}
