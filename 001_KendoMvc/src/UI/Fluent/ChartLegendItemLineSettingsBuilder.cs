/*
 * Fluent builder that writes colour, dash type and opacity straight onto a legend item's line
 * settings and returns itself for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Routing;
    using Microsoft.AspNetCore.Mvc.Rendering;

    using Infrastructure;

    public class ChartLegendItemLineSettingsBuilder
    {
        public ChartLegendItemLineSettingsBuilder(ChartLegendItemLineSettings container)
        {
            Container = container;
        }

        protected ChartLegendItemLineSettings Container
        {
            get;
            private set;
        }


        /// <summary>
        /// Stored as given; the string is not checked or parsed here.
        /// </summary>
        public ChartLegendItemLineSettingsBuilder Color(string value)
        {
            Container.Color = value;
            return this;
        }

        public ChartLegendItemLineSettingsBuilder DashType(ChartDashType value)
        {
            Container.DashType = value;
            return this;
        }

        public ChartLegendItemLineSettingsBuilder Opacity(double value)
        {
            Container.Opacity = value;
            return this;
        }
    }
}
