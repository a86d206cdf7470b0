using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Infrastructure.Implementation;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent wrapper over one icon settings object; every setter writes straight into it and
    /// returns this builder so calls can be chained.
    /// </summary>
    public class SpeechToTextButtonIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Held by reference, not copied, so changes made here reach whoever passed the settings
        /// in.
        /// </summary>
        private readonly SpeechToTextButtonIconSettings container;

        public SpeechToTextButtonIconSettingsBuilder(SpeechToTextButtonIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the FontIcons icon or Svg Icon name displayed in the SpeechToTextButton.
        /// </summary>
        /// <value>string.</value>
        public SpeechToTextButtonIconSettingsBuilder Name(string value)
        {
            // No check is made, so null or an empty name is stored as given.
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the variant of the icon used in the SpeechToTextButton.
        /// </summary>
        /// <value>The icon variant.</value>
        public SpeechToTextButtonIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
             return this;
        }
    }
}
