/*
 * Maps a ShowIn value, plain or nullable, to its lower-case client string, with null for no value.
 * The plain overload wraps its argument and reuses the nullable switch.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// ShowIn extension helper methods.
    /// </summary>
    internal static class ShowInExtensions
    {
        internal static string Serialize(this ShowIn? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ShowIn.Toolbar:
                        return "toolbar";
                    case ShowIn.Overflow:
                        return "overflow";
                    case ShowIn.Both:
                        return "both";
                }
                // Unlisted values leave the switch and use the enum's own ToString text.
                return value.ToString();
            }

            return null;
        }

        internal static string Serialize(this ShowIn value)
        {
            return Serialize((ShowIn?)value);
        }
    }
}
