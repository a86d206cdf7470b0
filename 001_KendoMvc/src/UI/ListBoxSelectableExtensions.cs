/*
 * Maps a selection mode to its lowercase client name. Any other value, such as a cast 5, falls
 * back to ToString() and gives "5".
 */
namespace Kendo.Mvc.UI
{
    internal static class ListBoxSelectableExtensions
    {
        internal static string Serialize(this ListBoxSelectable value)
        {
            switch (value)
            {
                case ListBoxSelectable.Single:
                    return "single";
                case ListBoxSelectable.Multiple:
                    return "multiple";
            }

            return value.ToString();
        }
    }
}
