/*
 * Maps TitlePosition values to the lower-case names the client expects.
 */
namespace Kendo.Mvc.UI
{
    internal static class TitlePositionExtensions
    {
        /// <summary>
        /// The name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this TitlePosition? value)
        {
            switch (value)
            {
                case TitlePosition.Top: return "top";
                case TitlePosition.Bottom: return "bottom";
            }

            // Reached only for null, which yields null, or for an undefined enum number, which
            // yields its digits.
            return value?.ToString();
        }

        /// <summary>
        /// Casts to nullable so both overloads share one mapping.
        /// </summary>
        internal static string Serialize(this TitlePosition value)
        {
            return Serialize((TitlePosition?)value);
        }
    }
}
