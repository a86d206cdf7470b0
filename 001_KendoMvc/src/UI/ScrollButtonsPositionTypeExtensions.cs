/*
 * Turns a scroll-buttons position into the lowercase name the client expects, through one switch
 * shared by the nullable and non-nullable forms.
 */
namespace Kendo.Mvc.UI
{
    internal static class ScrollButtonsPositionTypeExtensions
    {
        /// <summary>
        /// The name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this ScrollButtonsPositionType? value)
        {
            // A null value matches no case and reaches value?.ToString(), which gives null. A
            // number outside the enum, such as (ScrollButtonsPositionType)7, also falls through
            // and becomes "7".
            switch (value)
            {
                case ScrollButtonsPositionType.Split: return "split";
                case ScrollButtonsPositionType.Start: return "start";
                case ScrollButtonsPositionType.End: return "end";
            }

            return value?.ToString();
        }

        internal static string Serialize(this ScrollButtonsPositionType value)
        {
            return Serialize((ScrollButtonsPositionType?)value);
        }
    }
}
