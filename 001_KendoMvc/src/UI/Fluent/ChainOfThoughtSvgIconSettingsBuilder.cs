namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Infrastructure;

    /// <summary>
    /// Represents the fluent API for configuring the <see cref="ChainOfThoughtSvgIconSettings" />.
    /// </summary>
    public class ChainOfThoughtSvgIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Every setter writes to the settings object given to the constructor.
        /// ChainOfThoughtBuilder passes the widget's own SvgIconSettings, so changes land on the
        /// widget directly.
        /// </summary>
        private readonly ChainOfThoughtSvgIconSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChainOfThoughtSvgIconSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public ChainOfThoughtSvgIconSettingsBuilder(ChainOfThoughtSvgIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the name of the SVG icon.
        /// </summary>
        /// <param name="value">The string name of the Kendo UI SVG icon.</param>
        public ChainOfThoughtSvgIconSettingsBuilder Name(string value)
        {
            // Name picks an icon by name, separate from the raw SVG markup set through
            // ChainOfThoughtBuilder.SvgIcon(string).
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the variant of the SVG icon.
        /// </summary>
        /// <param name="value">The IconVariant value.</param>
        public ChainOfThoughtSvgIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
