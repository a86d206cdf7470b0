using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Infrastructure.Implementation;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures only the dropdown arrow icon of the split button; setters return this builder for
    /// chaining.
    /// </summary>
    public class SplitButtonArrowIconSettingsBuilder : IHideObjectMembers
    {
        private readonly SplitButtonArrowIconSettings container;

        public SplitButtonArrowIconSettingsBuilder(SplitButtonArrowIconSettings settings)
        {
            // Keeps the caller's settings object itself, so later calls mutate it in place.
            container = settings;
        }

        /// <summary>
        /// Specifies the FontIcons icon or Svg Icon name displayed in the SplitButton.
        /// </summary>
        /// <value>string.</value>
        public SplitButtonArrowIconSettingsBuilder Name(string value)
        {
            // Stored without validation; null or empty passes through unchanged.
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the variant of the icon used in the SplitButton.
        /// </summary>
        /// <value>The icon variant.</value>
        public SplitButtonArrowIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
             return this;
        }
    }
}
