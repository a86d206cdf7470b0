/*
 * Converts IconPosition values, nullable or not, into the lowercase option strings used in
 * serialized settings, and the non-nullable overload just forwards to the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class IconPositionExtensions
    {
        internal static string Serialize(this IconPosition? value)
        {
            if (value == null)
            {
                return value.ToString();
            }

            switch (value.Value)
            {
                case IconPosition.Before:
                    return "before";
                case IconPosition.After:
                    return "after";
                // Any member without its own case falls back to its enum name from ToString.
                default:
                    return value.ToString();
            }
        }

        internal static string Serialize(this IconPosition value) => Serialize((IconPosition?)value);        
    }
}
