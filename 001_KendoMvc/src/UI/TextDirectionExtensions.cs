/*
 * Maps a text direction to the name the client expects; the non-nullable overload lifts its value
 * into the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class TextDirectionExtensions
    {
        /// <summary>
        /// The name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this TextDirection? value)
        {
            switch (value)
            {
                case TextDirection.Ltr: return "ltr";
                case TextDirection.Rtl: return "rtl";
            }

            // Null gives null; an undefined value such as (TextDirection)5 gives "5".
            return value?.ToString();
        }

        internal static string Serialize(this TextDirection value)
        {
            return Serialize((TextDirection?)value);
        }
    }
}
