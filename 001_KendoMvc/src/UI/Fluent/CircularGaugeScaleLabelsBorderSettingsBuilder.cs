namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Border options for the scale labels; values are stored in place without checks.
    /// </summary>
    public class CircularGaugeScaleLabelsBorderSettingsBuilder : IHideObjectMembers
    {
        private readonly CircularGaugeScaleLabelsBorderSettings container;

        public CircularGaugeScaleLabelsBorderSettingsBuilder(CircularGaugeScaleLabelsBorderSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The color of the border.
        /// </summary>
        public CircularGaugeScaleLabelsBorderSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }

        /// <summary>
        /// The dash type of the border.
        /// </summary>
        public CircularGaugeScaleLabelsBorderSettingsBuilder DashType(string value)
        {
            // A free-form string, so a misspelled dash type is not caught here.
            container.DashType = value;

            return this;
        }

        /// <summary>
        /// The opacity of the border.
        /// </summary>
        public CircularGaugeScaleLabelsBorderSettingsBuilder Opacity(double value)
        {
            // Not clamped; a value outside 0 to 1 is stored unchanged.
            container.Opacity = value;

            return this;
        }

        /// <summary>
        /// The width of the border.
        /// </summary>
        public CircularGaugeScaleLabelsBorderSettingsBuilder Width(double value)
        {
            container.Width = value;

            return this;
        }

        /// <summary>
        /// Explicit IHideObjectMembers implementation that keeps GetType off the chain.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
