/*
 * Maps ActionButtonsAlignment values to the lowercase strings the client expects. The non-nullable
 * overload forwards to the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class ActionButtonsAlignmentExtensions
    {
        /// <summary>
        /// The name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this ActionButtonsAlignment? value)
        {
            switch (value)
            {
                case ActionButtonsAlignment.Stretched: return "stretched";
                case ActionButtonsAlignment.Justify: return "justify";
                case ActionButtonsAlignment.Start: return "start";
                case ActionButtonsAlignment.Center: return "center";
                case ActionButtonsAlignment.End: return "end";
            }

            // Reached for null, which yields null, or for a value outside the five names, which
            // yields its number as text; for example, 7 gives "7".
            return value?.ToString();
        }

        internal static string Serialize(this ActionButtonsAlignment value)
        {
            return Serialize((ActionButtonsAlignment?)value);
        }
    }
}
