/*
 * Maps FillMode values to the lower-case names sent to the client. The plain overload casts its
 * value to nullable and reuses the same switch.
 */
namespace Kendo.Mvc.UI
{
    internal static class FillModeExtensions
    {
        /// <summary>
        /// The lower-case name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this FillMode? value)
        {
            switch (value)
            {
                case FillMode.Solid: return "solid";
                case FillMode.Outline: return "outline";
                case FillMode.Flat: return "flat";
                case FillMode.Link: return "link";
                case FillMode.None: return "none";
            }

            // This line is reached for null, giving null, and for any number outside the five
            // named members; for example, (FillMode)9 gives "9".
            return value?.ToString();
        }

        internal static string Serialize(this FillMode value)
        {
            return Serialize((FillMode?)value);
        }
    }
}
