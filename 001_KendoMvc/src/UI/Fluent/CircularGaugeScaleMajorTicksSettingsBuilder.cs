namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Major tick options on the circular gauge scale; the wrapped settings object is changed in
    /// place.
    /// </summary>
    public class CircularGaugeScaleMajorTicksSettingsBuilder : IHideObjectMembers
    {
        private readonly CircularGaugeScaleMajorTicksSettings container;

        public CircularGaugeScaleMajorTicksSettingsBuilder(CircularGaugeScaleMajorTicksSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The color of the ticks.
        /// </summary>
        public CircularGaugeScaleMajorTicksSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }

        /// <summary>
        /// The size of the ticks.
        /// </summary>
        public CircularGaugeScaleMajorTicksSettingsBuilder Size(double value)
        {
            // Size and Width are separate settings; neither is range-checked here.
            container.Size = value;

            return this;
        }

        /// <summary>
        /// Sets the visibility of the ticks.
        /// </summary>
        public CircularGaugeScaleMajorTicksSettingsBuilder Visible(bool value)
        {
            // Visible(false) hides the ticks, but color, size and width set earlier are kept.
            container.Visible = value;

            return this;
        }

        /// <summary>
        /// The width of the tick line.
        /// </summary>
        public CircularGaugeScaleMajorTicksSettingsBuilder Width(double value)
        {
            container.Width = value;

            return this;
        }

        /// <summary>
        /// Explicit interface member so GetType stays off the fluent surface.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
