namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Infrastructure;

    /// <summary>
    /// Represents the fluent API for configuring the <see cref="ChainOfThoughtThoughtSvgIconSettings" />.
    /// </summary>
    public class ChainOfThoughtThoughtSvgIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Writes to the SvgIconSettings of the single thought passed by
        /// ChainOfThoughtThoughtBuilder. Each thought's icon is therefore configured apart from the
        /// widget header icon.
        /// </summary>
        private readonly ChainOfThoughtThoughtSvgIconSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChainOfThoughtThoughtSvgIconSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public ChainOfThoughtThoughtSvgIconSettingsBuilder(ChainOfThoughtThoughtSvgIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the name of the SVG icon.
        /// </summary>
        /// <param name="value">The string name of the Kendo UI SVG icon.</param>
        public ChainOfThoughtThoughtSvgIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the variant of the SVG icon.
        /// </summary>
        /// <param name="value">The IconVariant value.</param>
        public ChainOfThoughtThoughtSvgIconSettingsBuilder Variant(IconVariant value)
        {
            // Variant is stored next to Name. Neither setter checks or clears the other, so each
            // can be set alone.
            container.Variant = value;
            return this;
        }
    }
}
