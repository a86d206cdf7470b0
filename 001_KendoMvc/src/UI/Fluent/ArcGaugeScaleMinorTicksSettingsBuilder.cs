using Kendo.Mvc.UI;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// ArcGaugeScaleMinorTicksSettingsBuilder.
    /// </summary>
    public class ArcGaugeScaleMinorTicksSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Each setter overwrites one field of the shared settings object and returns the builder
        /// for chaining.
        /// </summary>
        private readonly ArcGaugeScaleMinorTicksSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ArcGaugeScaleMinorTicksSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public ArcGaugeScaleMinorTicksSettingsBuilder(ArcGaugeScaleMinorTicksSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The color for the ticks.
        /// </summary>
        public ArcGaugeScaleMinorTicksSettingsBuilder Color(string value)
        {
            container.Color = value;
            return this;
        }

        /// <summary>
        /// The size of the ticks.
        /// </summary>
        public ArcGaugeScaleMinorTicksSettingsBuilder Size(double value)
        {
            // Size and width are stored unchecked; zero or negative values are not rejected here.
            container.Size = value;
            return this;
        }

        /// <summary>
        /// Specifies if the ticks are visible at all.
        /// </summary>
        public ArcGaugeScaleMinorTicksSettingsBuilder Visible(bool value)
        {
            // Other tick settings are kept when this is false, so switching it back on restores
            // them.
            container.Visible = value;
            return this;
        }

        /// <summary>
        /// The width of the ticks.
        /// </summary>
        public ArcGaugeScaleMinorTicksSettingsBuilder Width(double value)
        {
            container.Width = value;
            return this;
        }

    }
}
