/*
 * Fluent builder that writes highlight-marker options for a chart legend item into the settings
 * object it wraps, returning itself so calls chain. Most options come as a pair: a literal value
 * and a client handler given either by name or by template delegate. Setting one side of a pair
 * nulls the other, so only the last call of the pair survives. Border is configured through a
 * nested builder over the container's existing border object.
 */
using System;
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Routing;
    using Microsoft.AspNetCore.Mvc.Rendering;

    using Infrastructure;

    public class ChartLegendItemHighlightMarkersSettingsBuilder
    {
        /// <summary>
        /// Keeps the given settings object by reference; every later call mutates it directly, so
        /// the caller sees all changes without any separate build step.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder(ChartLegendItemHighlightMarkersSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// The private setter means a builder stays bound to one settings object for its whole
        /// life.
        /// </summary>
        protected ChartLegendItemHighlightMarkersSettings Container
        {
            get;
            private set;
        }


        /// <summary>
        /// Clears the handler first, so a literal colour always wins over an earlier
        /// BackgroundHandler call.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder Background(string value)
        {
            Container.BackgroundHandler = null;
            Container.Background = value;
            return this;
        }

        /// <summary>
        /// Handler referenced by name; the literal background is nulled. For example,
        /// Background("red") then BackgroundHandler("fn") leaves Background null and HandlerName
        /// "fn".
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder BackgroundHandler(string handler)
        {
            Container.Background = null;
            Container.BackgroundHandler = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        /// <summary>
        /// Same as the named overload, but the handler comes from a template delegate instead of a
        /// name.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder BackgroundHandler(Func<object, object> handler)
        {
            Container.Background = null;
            Container.BackgroundHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
            return this;
        }

        /// <summary>
        /// The nested builder wraps Container.Border itself rather than a copy, so edits made
        /// inside the configurator land in this container.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder Border(Action<ChartLegendItemHighlightMarkersBorderSettingsBuilder> configurator)
        {
            configurator(new ChartLegendItemHighlightMarkersBorderSettingsBuilder(Container.Border));
            return this;
        }

        public ChartLegendItemHighlightMarkersSettingsBuilder BorderRadius(double value)
        {
            Container.BorderRadius = value;
            return this;
        }

        /// <summary>
        /// Visible must be nullable on the container, since the handler overloads assign null to
        /// it.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder Visible(bool value)
        {
            Container.VisibleHandler = null;
            Container.Visible = value;
            return this;
        }

        public ChartLegendItemHighlightMarkersSettingsBuilder VisibleHandler(string handler)
        {
            Container.Visible = null;
            Container.VisibleHandler = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        public ChartLegendItemHighlightMarkersSettingsBuilder VisibleHandler(Func<object, object> handler)
        {
            Container.Visible = null;
            Container.VisibleHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
            return this;
        }


        /// <summary>
        /// Visual has no literal counterpart, so nothing is cleared; a later Visual call replaces
        /// the earlier descriptor.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder Visual(string handler)
        {
            Container.Visual = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        public ChartLegendItemHighlightMarkersSettingsBuilder Visual(Func<object, object> handler)
        {
            Container.Visual = new ClientHandlerDescriptor { TemplateDelegate = handler };
            return this;
        }

        /// <summary>
        /// Clears TypeHandler so the fixed shape is the one kept.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder Type(ChartMarkerShape value)
        {
            Container.TypeHandler = null;
            Container.Type = value;
            return this;
        }

        public ChartLegendItemHighlightMarkersSettingsBuilder TypeHandler(string handler)
        {
            Container.Type = null;
            Container.TypeHandler = new ClientHandlerDescriptor { HandlerName = handler };
            return this;
        }

        /// <summary>
        /// Nulls the fixed shape and stores the delegate-based handler in its place.
        /// </summary>
        public ChartLegendItemHighlightMarkersSettingsBuilder TypeHandler(Func<object, object> handler)
        {
            Container.Type = null;
            Container.TypeHandler = new ClientHandlerDescriptor { TemplateDelegate = handler };
            return this;
        }
    }
}
