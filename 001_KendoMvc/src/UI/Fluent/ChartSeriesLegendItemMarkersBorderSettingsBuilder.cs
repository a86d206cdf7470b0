/*
 * Configures the border of ordinary legend markers. Color can be a fixed string or a client
 * handler given by name or delegate, and each setter clears the other form so at most one remains.
 * DashType is overwritten directly.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesLegendItemMarkersBorderSettingsBuilder
    {
        public ChartSeriesLegendItemMarkersBorderSettingsBuilder(ChartSeriesLegendItemMarkersBorderSettings container)
        {
            Container = container;
        }

        protected ChartSeriesLegendItemMarkersBorderSettings Container { get; private set; }

        public ChartSeriesLegendItemMarkersBorderSettingsBuilder Color(String value)
        {
            // Example: ColorHandler("pick") then Color("blue") leaves Color "blue" with
            // ColorHandler null. Reversing the order leaves the handler and a null Color.
            Container.ColorHandler = null;
            Container.Color = value;

            return this;
        }

        public ChartSeriesLegendItemMarkersBorderSettingsBuilder ColorHandler(String handler)
        {
            Container.Color = null;
            // A string creates a descriptor holding HandlerName, and the delegate overload holds
            // TemplateDelegate.
            Container.ColorHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public ChartSeriesLegendItemMarkersBorderSettingsBuilder ColorHandler(Func<object, object> handler)
        {
            Container.Color = null;
            Container.ColorHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        public ChartSeriesLegendItemMarkersBorderSettingsBuilder DashType(ChartDashType value)
        {
            Container.DashType = value;

            return this;
        }
    }
}
