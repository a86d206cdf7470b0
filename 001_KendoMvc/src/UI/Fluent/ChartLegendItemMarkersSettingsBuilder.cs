/*
 * Fluent builder for a legend item's marker settings, mutating the wrapped container and returning
 * itself on each call. Background, Visible and Type each pair a literal with a client handler
 * given by name or delegate. Each call nulls the other half of its pair, so the last call decides
 * which form survives. Visual only stores a handler, and Border passes the container's existing
 * border object to a nested builder.
 */
using System;
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Routing;
    using Microsoft.AspNetCore.Mvc.Rendering;

    using Infrastructure;

    public class ChartLegendItemMarkersSettingsBuilder
    {
        public ChartLegendItemMarkersSettingsBuilder(ChartLegendItemMarkersSettings container)
        {
            Container = container;
        }

        protected ChartLegendItemMarkersSettings Container
        {
            get;
            private set;
        }


        /// <summary>
        /// Nulls BackgroundHandler so a literal background cannot coexist with a handler.
        /// </summary>
        public ChartLegendItemMarkersSettingsBuilder Background(string value)
        {
            Container.BackgroundHandler = null;
            Container.Background = value;
            return this;
        }

        public ChartLegendItemMarkersSettingsBuilder BackgroundHandler(string handler)
        {
            Container.Background = null;
            Container.BackgroundHandler = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        /// <summary>
        /// Delegate-based background handler; any literal background is nulled first.
        /// </summary>
        public ChartLegendItemMarkersSettingsBuilder BackgroundHandler(Func<object, object> handler)
        {
            Container.Background = null;
            Container.BackgroundHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
            return this;
        }

        /// <summary>
        /// The nested builder receives Container.Border by reference, so its changes persist on
        /// this container after the configurator returns.
        /// </summary>
        public ChartLegendItemMarkersSettingsBuilder Border(Action<ChartLegendItemMarkersBorderSettingsBuilder> configurator)
        {
            configurator(new ChartLegendItemMarkersBorderSettingsBuilder(Container.Border));
            return this;
        }

        public ChartLegendItemMarkersSettingsBuilder BorderRadius(double value)
        {
            Container.BorderRadius = value;
            return this;
        }

        /// <summary>
        /// Resets VisibleHandler, making the fixed flag the effective value.
        /// </summary>
        public ChartLegendItemMarkersSettingsBuilder Visible(bool value)
        {
            Container.VisibleHandler = null;
            Container.Visible = value;
            return this;
        }

        public ChartLegendItemMarkersSettingsBuilder VisibleHandler(string handler)
        {
            Container.Visible = null;
            Container.VisibleHandler = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        /// <summary>
        /// Nulls the fixed flag and keeps only the delegate-based handler.
        /// </summary>
        public ChartLegendItemMarkersSettingsBuilder VisibleHandler(Func<object, object> handler)
        {
            Container.Visible = null;
            Container.VisibleHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
            return this;
        }


        /// <summary>
        /// Only a handler form exists for Visual, so repeated calls simply replace the stored
        /// descriptor.
        /// </summary>
        public ChartLegendItemMarkersSettingsBuilder Visual(string handler)
        {
            Container.Visual = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        public ChartLegendItemMarkersSettingsBuilder Visual(Func<object, object> handler)
        {
            Container.Visual = new ClientHandlerDescriptor { TemplateDelegate = handler };
            return this;
        }

        /// <summary>
        /// Clears TypeHandler so the given shape is used.
        /// </summary>
        public ChartLegendItemMarkersSettingsBuilder Type(ChartMarkerShape value)
        {
            Container.TypeHandler = null;
            Container.Type = value;
            return this;
        }

        public ChartLegendItemMarkersSettingsBuilder TypeHandler(string handler)
        {
            Container.Type = null;
            Container.TypeHandler = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        /// <summary>
        /// Nulls the fixed shape and keeps only the delegate-based handler.
        /// </summary>
        public ChartLegendItemMarkersSettingsBuilder TypeHandler(Func<object, object> handler)
        {
            Container.Type = null;
            Container.TypeHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
            return this;
        }
    }
}
