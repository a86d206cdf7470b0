namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the Fluent API for configuring the SVG icon settings of the Reasoning.
    /// </summary>
    public class ReasoningSvgIconSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Name and Variant are written onto the settings object that the Reasoning owns, so
        /// nothing needs to be returned to apply them.
        /// </summary>
        private readonly ReasoningSvgIconSettings container;

        /// <summary>
        /// Creates new instance of the <see cref="ReasoningSvgIconSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public ReasoningSvgIconSettingsBuilder(ReasoningSvgIconSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the name of a Kendo SVG icon.
        /// </summary>
        public ReasoningSvgIconSettingsBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the variant for the Reasoning icons.
        /// </summary>
        public ReasoningSvgIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;
            return this;
        }
    }
}
