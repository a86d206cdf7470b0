/*
 * Maps ButtonFillMode to the lower-case string the client expects. The non-nullable overload casts
 * and reuses the nullable one.
 */
namespace Kendo.Mvc.UI
{
    internal static class ButtonFillModeExtensions
    {
        /// <summary>
        /// The lower-case name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this ButtonFillMode? value)
        {
            // The switch runs on the nullable value directly. Null matches no case and reaches the
            // fallback, which returns null, and an undefined number such as (ButtonFillMode)9
            // returns "9".
            switch (value)
            {
                case ButtonFillMode.Solid: return "solid";
                case ButtonFillMode.Outline: return "outline";
                case ButtonFillMode.Flat: return "flat";
                case ButtonFillMode.Link: return "link";
                case ButtonFillMode.Clear: return "clear";
                case ButtonFillMode.Gradient: return "gradient";
                case ButtonFillMode.None: return "none";
            }

            return value?.ToString();
        }

        internal static string Serialize(this ButtonFillMode value)
        {
            return Serialize((ButtonFillMode?)value);
        }
    }
}
