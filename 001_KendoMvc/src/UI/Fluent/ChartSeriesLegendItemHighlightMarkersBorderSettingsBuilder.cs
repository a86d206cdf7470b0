/*
 * Configures the border of highlighted legend markers. The border color is either a fixed string
 * or a client handler, and each form clears the other on the container. DashType is a plain enum
 * value that is simply overwritten.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesLegendItemHighlightMarkersBorderSettingsBuilder
    {
        public ChartSeriesLegendItemHighlightMarkersBorderSettingsBuilder(ChartSeriesLegendItemHighlightMarkersBorderSettings container)
        {
            Container = container;
        }

        protected ChartSeriesLegendItemHighlightMarkersBorderSettings Container { get; private set; }

        public ChartSeriesLegendItemHighlightMarkersBorderSettingsBuilder Color(String value)
        {
            // Nulling ColorHandler first means ColorHandler("f") followed by Color("#000") ends
            // with Color "#000" and no handler.
            Container.ColorHandler = null;
            Container.Color = value;

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersBorderSettingsBuilder ColorHandler(String handler)
        {
            Container.Color = null;
            // Named handlers go into HandlerName, and the delegate overload below uses
            // TemplateDelegate instead. Either way the old descriptor is replaced.
            Container.ColorHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersBorderSettingsBuilder ColorHandler(Func<object, object> handler)
        {
            Container.Color = null;
            Container.ColorHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        public ChartSeriesLegendItemHighlightMarkersBorderSettingsBuilder DashType(ChartDashType value)
        {
            Container.DashType = value;

            return this;
        }
    }
}
