/*
 * Turns ChatAttachmentLayout values into the lower-case strings written to the client, and the
 * non-nullable overload wraps its value and reuses the nullable one.
 */
namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the layouts of the attachments of a Chat message.
    /// </summary>
    public enum ChatAttachmentLayout
    {
        List,
        Carousel
    }

    internal static class ChatAttachmentLayoutExtensions
    {
        /// <summary>
        /// Null returns null. A number outside the enum skips the switch and falls to ToString, so
        /// (ChatAttachmentLayout)5 gives "5".
        /// </summary>
        internal static string Serialize(this ChatAttachmentLayout? value)
        {
            if (value != null)
            {
                switch (value.GetValueOrDefault())
                {
                    case ChatAttachmentLayout.List:
                        return "list";
                    case ChatAttachmentLayout.Carousel:
                        return "carousel";
                }
            }
            return value?.ToString();
        }

        internal static string Serialize(this ChatAttachmentLayout value)
        {
            return new ChatAttachmentLayout?(value).Serialize();
        }
    }
}
