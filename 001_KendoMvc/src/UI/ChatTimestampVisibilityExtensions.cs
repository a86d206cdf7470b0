/*
 * Turns ChatTimestampVisibility values into the lowercase strings the client expects. The
 * non-nullable overload wraps its value and uses the nullable path.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChatTimestampVisibilityExtensions
    {
        internal static string Serialize(this ChatTimestampVisibility? value)
        {
            if (value != null)
            {
                switch (value.GetValueOrDefault())
                {
                    // The output is lowercased with no separator: OnFocus becomes "onfocus", not
                    // "on-focus" or "onFocus".
                    case ChatTimestampVisibility.OnFocus:
                        return "onfocus";

                    case ChatTimestampVisibility.Hidden:
                        return "hidden";
                }
            }
            return value?.ToString();
        }

        internal static string Serialize(this ChatTimestampVisibility value)
        {
            return new ChatTimestampVisibility?(value).Serialize();
        }
    }
}
