namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Writes border options for the gauge area into the wrapped settings object; nothing is
    /// validated here.
    /// </summary>
    public class CircularGaugeGaugeAreaBorderSettingsBuilder : IHideObjectMembers
    {
        private readonly CircularGaugeGaugeAreaBorderSettings container;

        public CircularGaugeGaugeAreaBorderSettingsBuilder(CircularGaugeGaugeAreaBorderSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Configures the color of the border.
        /// </summary>
        public CircularGaugeGaugeAreaBorderSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }

        /// <summary>
        /// Configures the dash type of the border.
        /// </summary>
        public CircularGaugeGaugeAreaBorderSettingsBuilder DashType(string value)
        {
            // The dash type is a free string, so an unknown name is stored as given.
            container.DashType = value;

            return this;
        }

        /// <summary>
        /// Configures the opacity of the border.
        /// </summary>
        public CircularGaugeGaugeAreaBorderSettingsBuilder Opacity(double value)
        {
            // Any double is accepted here; values outside 0 to 1 are not rejected.
            container.Opacity = value;

            return this;
        }

        /// <summary>
        /// Configures the width of the border.
        /// </summary>
        public CircularGaugeGaugeAreaBorderSettingsBuilder Width(double value)
        {
            // Negative widths are not rejected here.
            container.Width = value;

            return this;
        }

        /// <summary>
        /// Explicit IHideObjectMembers implementation that hides GetType from chained calls.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
