/*
 * Turns a scroll-buttons mode into the lowercase name the client expects.
 */
namespace Kendo.Mvc.UI
{
    internal static class ScrollButtonsTypeExtensions
    {
        /// <summary>
        /// The name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this ScrollButtonsType? value)
        {
            switch (value)
            {
                case ScrollButtonsType.Auto: return "auto";
                case ScrollButtonsType.Hidden: return "hidden";
                case ScrollButtonsType.Visible: return "visible";
            }

            return value?.ToString();
        }

        /// <summary>
        /// The non-nullable form lifts the value to nullable and reuses the switch above, so both
        /// forms give the same name.
        /// </summary>
        internal static string Serialize(this ScrollButtonsType value)
        {
            return Serialize((ScrollButtonsType?)value);
        }
    }
}
