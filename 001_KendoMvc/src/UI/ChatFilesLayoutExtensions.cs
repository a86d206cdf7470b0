/*
 * Turns ChatFilesLayout values into the lowercase strings the client expects. The non-nullable
 * overload wraps its value and uses the nullable path.
 */
namespace Kendo.Mvc.UI
{
    internal static class ChatFilesLayoutExtensions
    {
        internal static string Serialize(this ChatFilesLayout? value)
        {
            if (value != null)
            {
                switch (value.GetValueOrDefault())
                {
                    case ChatFilesLayout.Vertical:
                        return "vertical";

                    case ChatFilesLayout.Horizontal:
                        return "horizontal";

                    case ChatFilesLayout.Wrap:
                        return "wrap";
                }
            }
            // This is reached for null, giving null, or for a value with no case above, giving its
            // enum ToString text.
            return value?.ToString();
        }

        internal static string Serialize(this ChatFilesLayout value)
        {
            return new ChatFilesLayout?(value).Serialize();
        }
    }
}
