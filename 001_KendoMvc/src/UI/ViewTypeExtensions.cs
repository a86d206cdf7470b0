/*
 * Maps a ViewType, nullable or not, to its lower-case client name; the non-nullable overload goes
 * through the nullable one. The final fallback returns null for null, and the number's text for an
 * undefined value, e.g. (ViewType)7 gives "7".
 */
namespace Kendo.Mvc.UI
{
    internal static class ViewTypeExtensions
    {
        /// <summary>
        /// The name the client expects; null gives null.
        /// </summary>
        internal static string Serialize(this ViewType? value)
        {
            switch (value)
            {
                case ViewType.Prompt: return "prompt";
                case ViewType.Output: return "output";
                case ViewType.Commands: return "commands";
                case ViewType.Custom: return "custom";
            }

            return value?.ToString();
        }

        internal static string Serialize(this ViewType value)
        {
            return Serialize((ViewType?)value);
        }
    }
}
