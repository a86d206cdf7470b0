/*
 * Maps each toolbar position of the Fluent enum to the lowercase name the client reads, so Left
 * becomes "left" and so on. An unnamed value, such as a cast integer, falls back to its ToString()
 * text.
 */
namespace Kendo.Mvc.UI
{
    internal static class ListBoxToolbarPositionExtensions
    {
        internal static string Serialize(this Fluent.ListBoxToolbarPosition value)
        {
            switch (value)
            {
                case Fluent.ListBoxToolbarPosition.Left:
                    return "left";
                case Fluent.ListBoxToolbarPosition.Right:
                    return "right";
                case Fluent.ListBoxToolbarPosition.Top:
                    return "top";
                case Fluent.ListBoxToolbarPosition.Bottom:
                    return "bottom";
            }

            return value.ToString();
        }
    }
}
