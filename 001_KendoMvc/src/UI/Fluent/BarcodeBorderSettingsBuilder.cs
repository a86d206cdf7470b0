namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="BarcodeBorderSettings"/>.
    /// </summary>
    public class BarcodeBorderSettingsBuilder 
    {
        /// <summary>
        /// Every call writes straight into the given border settings and returns the builder for
        /// chaining.
        /// </summary>
        public BarcodeBorderSettingsBuilder(BarcodeBorderSettings container)
        {
            Container = container;
        }

        protected BarcodeBorderSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Configures the Border.Color. The color for border of Barcode. A string value representing a CSS color value, e.g. green, #fff, #ffffff or rgb(255, 255, 255).
        /// </summary>
        /// <param name="value">A string value representing a CSS color value, e.g. green, #fff, #ffffff or rgb(255, 255, 255).</param>
        public BarcodeBorderSettingsBuilder Color(string value)
        {
            // The string is stored as given, without being checked as a CSS color.
            Container.Color = value;
            return this;
        }

        /// <summary>
        /// Configures the Border.DashType. The dash style of the border line.
        /// </summary>
        /// <param name="value">The dash style of the border line.</param>
        public BarcodeBorderSettingsBuilder DashType(ChartDashType value)
        {
            Container.DashType = value;
            return this;
        }

        /// <summary>
        /// Configures the Border.Width. The width of the specified Border. Set to 0 to remove the borders.
        /// </summary>
        /// <param name="value">The width</param>
        public BarcodeBorderSettingsBuilder Width(double value)
        {
            Container.Width = value;
            return this;
        }
    }
}
