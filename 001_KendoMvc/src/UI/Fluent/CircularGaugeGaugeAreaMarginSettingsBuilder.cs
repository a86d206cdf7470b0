namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Sets each side of the gauge area margin separately; sides never set keep their existing
    /// value.
    /// </summary>
    public class CircularGaugeGaugeAreaMarginSettingsBuilder : IHideObjectMembers
    {
        private readonly CircularGaugeGaugeAreaMarginSettings container;

        public CircularGaugeGaugeAreaMarginSettingsBuilder(CircularGaugeGaugeAreaMarginSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Configures the top margin of the gauge area.
        /// </summary>
        public CircularGaugeGaugeAreaMarginSettingsBuilder Top(double value)
        {
            // Any double is accepted, including negative values; a later call for the same side
            // overwrites this one.
            container.Top = value;

            return this;
        }

        /// <summary>
        /// Configures the bottom margin of the gauge area.
        /// </summary>
        public CircularGaugeGaugeAreaMarginSettingsBuilder Bottom(double value)
        {
            container.Bottom = value;

            return this;
        }

        /// <summary>
        /// Configures the left margin of the gauge area.
        /// </summary>
        public CircularGaugeGaugeAreaMarginSettingsBuilder Left(double value)
        {
            container.Left = value;

            return this;
        }

        /// <summary>
        /// Configures the right margin of the gauge area.
        /// </summary>
        public CircularGaugeGaugeAreaMarginSettingsBuilder Right(double value)
        {
            container.Right = value;

            return this;
        }

        /// <summary>
        /// Explicit interface member so GetType does not appear among the fluent setters.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
