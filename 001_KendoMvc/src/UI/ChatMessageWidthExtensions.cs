/*
 * Turns ChatMessageWidth values into the lowercase strings used by the client. The non-nullable
 * overload wraps its value and reuses the nullable path.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChatMessageWidthExtensions
    {
        internal static string Serialize(this ChatMessageWidth? value)
        {
            if (value != null)
            {
                switch (value.GetValueOrDefault())
                {
                    case ChatMessageWidth.Standard:
                        return "standard";

                    case ChatMessageWidth.Full:
                        return "full";
                }
            }
            // A null input returns null here. A value outside the cases above returns its enum
            // ToString text.
            return value?.ToString();
        }

        internal static string Serialize(this ChatMessageWidth value)
        {
            return new ChatMessageWidth?(value).Serialize();
        }
    }
}
