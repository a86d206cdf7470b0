/*
 * Maps a ShowInOverflowPopup value, plain or nullable, to the lower-case string written to the
 * client settings, and returns null when there is no value.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// ShowInOverflowPopup extension helper methods.
    /// </summary>
    internal static class ShowInOverflowPopupExtensions
    {
        internal static string Serialize(this ShowInOverflowPopup? value)
        {
            if (value.HasValue)
            {
                switch (value.Value)
                {
                    case ShowInOverflowPopup.Never:
                        return "never";
                    case ShowInOverflowPopup.Always:
                        return "always";
                    case ShowInOverflowPopup.Auto:
                        return "auto";
                }
                // Values not matched above, such as a number cast to the enum, fall through to
                // ToString, giving that number as text.
                return value.ToString();
            }

            return null;
        }

        internal static string Serialize(this ShowInOverflowPopup value)
        {
            return Serialize((ShowInOverflowPopup?)value);
        }
    }
}
