/*
 * Turns AdaptiveMode values into the lowercase names the client reads. The non-nullable overload
 * widens to nullable and reuses the same mapping.
 */
namespace Kendo.Mvc.UI
{
    internal static class AdaptiveModeExtensions
    {
        /// <summary>
        /// The name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this AdaptiveMode? value)
        {
            switch (value)
            {
                case AdaptiveMode.None: return "none";
                case AdaptiveMode.Auto: return "auto";
            }

            // Null matches no case and returns null. An undefined cast such as (AdaptiveMode)5
            // returns "5".
            return value?.ToString();
        }

        internal static string Serialize(this AdaptiveMode value)
        {
            return Serialize((AdaptiveMode?)value);
        }
    }
}
