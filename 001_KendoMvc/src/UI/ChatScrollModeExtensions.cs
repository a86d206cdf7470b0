/*
 * Turns ChatScrollMode values into the lowercase strings the client expects. The non-nullable
 * overload wraps its value and uses the nullable path.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChatScrollModeExtensions
    {
        internal static string Serialize(this ChatScrollMode? value)
        {
            if (value != null)
            {
                switch (value.GetValueOrDefault())
                {
                    case ChatScrollMode.Scrollable:
                        return "scrollable";

                    case ChatScrollMode.Endless:
                        return "endless";
                }
            }
            // Null gives null here. Any value without a case above gives its enum ToString text
            // instead of a lowercase name.
            return value?.ToString();
        }

        internal static string Serialize(this ChatScrollMode value)
        {
            return new ChatScrollMode?(value).Serialize();
        }
    }
}
