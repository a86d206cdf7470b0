/*
 * Sets the color, width, opacity and dash type of the border drawn around the category axis
 * highlight on the settings object it wraps, and returns itself for chaining. Unlike the generic
 * builders beside it, it has no type parameter and sets no Chart reference.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures the border of the category axis highlight.
    /// </summary>
    public class ChartCategoryAxisHighlightBorderSettingsBuilder
    {
        public ChartCategoryAxisHighlightBorderSettingsBuilder(ChartCategoryAxisHighlightBorderSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Set once in the constructor; setters change this shared object directly.
        /// </summary>
        protected ChartCategoryAxisHighlightBorderSettings Container
        {
            get;
            private set;
        }

        public ChartCategoryAxisHighlightBorderSettingsBuilder Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        public ChartCategoryAxisHighlightBorderSettingsBuilder Width(double value)
        {
            this.Container.Width = value;

            return this;
        }

        public ChartCategoryAxisHighlightBorderSettingsBuilder Opacity(double value)
        {
            this.Container.Opacity = value;

            return this;
        }

        public ChartCategoryAxisHighlightBorderSettingsBuilder DashType(ChartDashType value)
        {
            this.Container.DashType = value;

            return this;
        }
    }
}
