/*
 * Configures the category axis highlight. Color, opacity and visibility are assigned to the
 * wrapped settings object, and the border is configured by passing a child builder over the
 * highlight's own Border object to a callback.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Configures the highlight of a chart category axis.
    /// </summary>
    public class ChartCategoryAxisHighlightSettingsBuilder
    {
        public ChartCategoryAxisHighlightSettingsBuilder(ChartCategoryAxisHighlightSettings container)
        {
            Container = container;
        }

        protected ChartCategoryAxisHighlightSettings Container
        {
            get;
            private set;
        }

        public ChartCategoryAxisHighlightSettingsBuilder Border(Action<ChartCategoryAxisHighlightBorderSettingsBuilder> configurator)
        {
            // Unlike the generic category axis builders, no Chart reference is copied before the
            // border callback runs.
            configurator(new ChartCategoryAxisHighlightBorderSettingsBuilder(this.Container.Border));

            return this;
        }

        public ChartCategoryAxisHighlightSettingsBuilder Color(string value)
        {
            this.Container.Color = value;

            return this;
        }

        public ChartCategoryAxisHighlightSettingsBuilder Opacity(double value)
        {
            this.Container.Opacity = value;

            return this;
        }

        public ChartCategoryAxisHighlightSettingsBuilder Visible(bool value)
        {
            this.Container.Visible = value;

            return this;
        }
    }
}
