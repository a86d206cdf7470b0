/*
 * Turns ChatSuggestionsBehavior values into the lowercase strings "send" and "insert". The
 * non-nullable overload wraps its value and uses the nullable path.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChatSuggestionsBehaviorExtensions
    {
        internal static string Serialize(this ChatSuggestionsBehavior? value)
        {
            if (value != null)
            {
                switch (value.GetValueOrDefault())
                {
                    case ChatSuggestionsBehavior.Send:
                        return "send";

                    case ChatSuggestionsBehavior.Insert:
                        return "insert";
                }
            }
            // This is reached only for null, which returns null, or for an unlisted value, which
            // returns its enum ToString text.
            return value?.ToString();
        }

        internal static string Serialize(this ChatSuggestionsBehavior value)
        {
            return new ChatSuggestionsBehavior?(value).Serialize();
        }
    }
}
