using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Infrastructure.Implementation;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the icon shown while the button is in its stop state, kept apart from the normal
    /// icon so each can differ.
    /// </summary>
    public class SpeechToTextButtonStopIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The same object the caller passed in; edits here change it directly.
        /// </summary>
        private readonly SpeechToTextButtonStopIconSettings container;

        public SpeechToTextButtonStopIconSettingsBuilder(SpeechToTextButtonStopIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the FontIcons icon or Svg Icon name displayed in the SpeechToTextButton.
        /// </summary>
        /// <value>string.</value>
        public SpeechToTextButtonStopIconSettingsBuilder Name(string value)
        {
            // The value is stored as given, with no check for null or empty.
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the variant of the icon used in the SpeechToTextButton.
        /// </summary>
        /// <value>The icon variant.</value>
        public SpeechToTextButtonStopIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
             return this;
        }
    }
}
