namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the minor ticks of the scale of the CircularGauge.
    /// </summary>
    public class CircularGaugeScaleMinorTicksSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// All setters write straight into this shared settings object, so changes show up in
        /// whatever owns it with no copy and no validation step.
        /// </summary>
        private readonly CircularGaugeScaleMinorTicksSettings container;

        /// <summary>
        /// Creates a new instance of type <see cref="CircularGaugeScaleMinorTicksSettingsBuilder"/>.
        /// </summary>
        /// <param name="settings">The minor scale ticks settings instance that should be configured.</param>
        public CircularGaugeScaleMinorTicksSettingsBuilder(CircularGaugeScaleMinorTicksSettings settings)
        {
            // The instance is kept by reference. The caller must pass a non-null object, or the
            // first setter call will throw.
            container = settings;
        }

        /// <summary>
        /// Sets the color of the minor ticks.
        /// </summary>
        /// <param name="value">The color value to set.</param>
        /// <returns>The object itself.</returns>
        public CircularGaugeScaleMinorTicksSettingsBuilder Color(string value)
        {
            container.Color = value;
            return this;
        }

        /// <summary>
        /// Sets the size of the minor ticks.
        /// </summary>
        /// <param name="value">The size value to set.</param>
        /// <returns>The object itself.</returns>
        public CircularGaugeScaleMinorTicksSettingsBuilder Size(double value)
        {
            // The value is stored as given. Zero or negative sizes are not rejected here.
            container.Size = value;
            return this;
        }

        /// <summary>
        /// Sets whether the minor ticks are visible.
        /// </summary>
        /// <param name="value">The visible value to set.</param>
        /// <returns>The object itself.</returns>
        public CircularGaugeScaleMinorTicksSettingsBuilder Visible(bool value)
        {
            container.Visible = value;
            return this;
        }

        /// <summary>
        /// Sets the width of the minor ticks in pixels.
        /// </summary>
        /// <param name="value">The width value to set in pixels.</param>
        /// <returns>The object itself.</returns>
        public CircularGaugeScaleMinorTicksSettingsBuilder Width(double value)
        {
            // Each setter returns this so that calls can be chained. A repeated call overwrites
            // the earlier value.
            container.Width = value;
            return this;
        }
    }
}
