/*
 * Maps ToolBarOverflowMode values to the lower-case names the client expects.
 */
namespace Kendo.Mvc.UI
{
    internal static class ToolBarOverflowModeExtensions
    {
        /// <summary>
        /// The name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this ToolBarOverflowMode? value)
        {
            switch (value)
            {
                case ToolBarOverflowMode.Menu: return "menu";
                case ToolBarOverflowMode.Scroll: return "scroll";
                case ToolBarOverflowMode.Section: return "section";
                case ToolBarOverflowMode.None: return "none";
            }

            // Reached only for null, giving null, or for an undefined enum number, giving its
            // digits.
            return value?.ToString();
        }

        /// <summary>
        /// Casts to nullable so both overloads share one mapping.
        /// </summary>
        internal static string Serialize(this ToolBarOverflowMode value)
        {
            return Serialize((ToolBarOverflowMode?)value);
        }
    }
}
