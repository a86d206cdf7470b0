/*
 * Configures the border of series labels, where color and width can each be given as a fixed value
 * or as a client-side handler. Each value setter clears its handler counterpart and each handler
 * setter clears its value. After any of these calls, at most one form of that option is set on the
 * container.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    public class ChartSeriesLabelsToBorderSettingsBuilder
    {
        public ChartSeriesLabelsToBorderSettingsBuilder(ChartSeriesLabelsToBorderSettings container)
        {
            Container = container;
        }

        protected ChartSeriesLabelsToBorderSettings Container { get; private set; }

        public ChartSeriesLabelsToBorderSettingsBuilder Color(String value)
        {
            // Clearing the handler first means that Color("red") after ColorHandler("getColor")
            // leaves Color as "red" and ColorHandler as null.
            Container.ColorHandler = null;
            Container.Color = value;

            return this;
        }

        public ChartSeriesLabelsToBorderSettingsBuilder ColorHandler(String handler)
        {
            Container.Color = null;
            // The string overload records the handler by name, while the overload below stores a
            // delegate as TemplateDelegate. Each call builds a fresh descriptor that replaces any
            // earlier one.
            Container.ColorHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public ChartSeriesLabelsToBorderSettingsBuilder ColorHandler(Func<object, object> handler)
        {
            Container.Color = null;
            Container.ColorHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        public ChartSeriesLabelsToBorderSettingsBuilder Width(Double value)
        {
            Container.WidthHandler = null;
            Container.Width = value;

            return this;
        }

        public ChartSeriesLabelsToBorderSettingsBuilder WidthHandler(String handler)
        {
            // Width accepts null here, which marks that the width now comes from WidthHandler
            // instead of a fixed number.
            Container.Width = null;
            Container.WidthHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        public ChartSeriesLabelsToBorderSettingsBuilder WidthHandler(Func<object, object> handler)
        {
            Container.Width = null;
            Container.WidthHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };

            return this;
        }

        public ChartSeriesLabelsToBorderSettingsBuilder DashType(ChartDashType value)
        {
            Container.DashType = value;

            return this;
        }
    }
}
