/*
 * Fluent builder for the border of a legend item's markers. The colour can be a literal or a
 * client handler, given by name or by delegate, and each colour call nulls the other form so only
 * the latest remains. Dash type has no handler form and is simply overwritten.
 */
using System;
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Routing;
    using Microsoft.AspNetCore.Mvc.Rendering;

    using Infrastructure;

    public class ChartLegendItemMarkersBorderSettingsBuilder
    {
        public ChartLegendItemMarkersBorderSettingsBuilder(ChartLegendItemMarkersBorderSettings container)
        {
            Container = container;
        }

        protected ChartLegendItemMarkersBorderSettings Container
        {
            get;
            private set;
        }


        /// <summary>
        /// Nulling ColorHandler first keeps the literal colour and handler mutually exclusive.
        /// </summary>
        public ChartLegendItemMarkersBorderSettingsBuilder Color(string value)
        {
            Container.ColorHandler = null;
            Container.Color = value;
            return this;
        }

        public ChartLegendItemMarkersBorderSettingsBuilder ColorHandler(string handler)
        {
            Container.Color = null;
            Container.ColorHandler = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        /// <summary>
        /// Wraps the delegate in a descriptor and drops any literal colour set earlier.
        /// </summary>
        public ChartLegendItemMarkersBorderSettingsBuilder ColorHandler(Func<object, object> handler)
        {
            Container.Color = null;
            Container.ColorHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
            return this;
        }


        /// <summary>
        /// Overwrites any previous dash type; there is no handler alternative to reset.
        /// </summary>
        public ChartLegendItemMarkersBorderSettingsBuilder DashType(ChartDashType value)
        {
            Container.DashType = value;
            return this;
        }
    }
}
