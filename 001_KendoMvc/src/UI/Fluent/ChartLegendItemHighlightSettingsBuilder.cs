/*
 * Fluent builder for a legend item's highlight settings. It sets the Visible flag directly and
 * passes the container's Markers object to a marker builder, returning itself so calls can be
 * chained.
 */
using System;
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Routing;
    using Microsoft.AspNetCore.Mvc.Rendering;

    using Infrastructure;

    public class ChartLegendItemHighlightSettingsBuilder
    {
        public ChartLegendItemHighlightSettingsBuilder(ChartLegendItemHighlightSettings container)
        {
            Container = container;
        }

        protected ChartLegendItemHighlightSettings Container
        {
            get;
            private set;
        }


        /// <summary>
        /// The marker builder edits Container.Markers in place; the configurator runs right away,
        /// before this call returns.
        /// </summary>
        public ChartLegendItemHighlightSettingsBuilder Markers(Action<ChartLegendItemHighlightMarkersSettingsBuilder> configurator)
        {
            configurator(new ChartLegendItemHighlightMarkersSettingsBuilder(Container.Markers));
            return this;
        }

        public ChartLegendItemHighlightSettingsBuilder Visible(bool value)
        {
            Container.Visible = value;
            return this;
        }
    }
}
