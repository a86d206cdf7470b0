/*
 * Shared fluent base for chart marker builders. Each method writes one property of the wrapped
 * markers object and returns the derived builder type so chained calls keep subclass methods.
 * ZIndex and ZIndexHandler null each other, so only the latest of the pair is kept. Border can be
 * replaced outright or edited in place through a border builder.
 */
using System;
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Routing;
    using Microsoft.AspNetCore.Mvc.Rendering;

    using Infrastructure;

    /// <summary>
    /// A subclass must pass itself as TBuilder (class X : ChartMarkersBuilderBase&lt;X&gt;);
    /// otherwise `this as TBuilder` returns null and chaining stops.
    /// </summary>
    public abstract class ChartMarkersBuilderBase<TBuilder> : IHideObjectMembers where TBuilder : ChartMarkersBuilderBase<TBuilder>
    {
        /// <summary>
        /// The markers object is held by reference and mutated in place; there is no copy or build
        /// step.
        /// </summary>
        private readonly ChartMarkers lineMarkers;

        protected ChartMarkersBuilderBase(ChartMarkers chartLineMarkers)
        {
            lineMarkers = chartLineMarkers;
        }


        public TBuilder Type(ChartMarkerShape type)
        {
            lineMarkers.Type = type;
            return this as TBuilder;
        }


        public TBuilder Size(int size)
        {
            lineMarkers.Size = size;
            return this as TBuilder;
        }

        public TBuilder Visible(bool visible)
        {
            lineMarkers.Visible = visible;
            return this as TBuilder;
        }

        /// <summary>
        /// Builds a new border object and replaces the old one, so settings made earlier through
        /// Border(configurator) are discarded.
        /// </summary>
        public TBuilder Border(int width, string color, ChartDashType dashType)
        {
            lineMarkers.Border = new ChartElementBorder(width, color, dashType);
            return this as TBuilder;
        }

        /// <summary>
        /// Edits the current border object rather than replacing it; order matters, because a later
        /// Border(width, color, dashType) call would overwrite these changes.
        /// </summary>
        public TBuilder Border(Action<ChartBorderBuilder> configurator)
        {
            configurator.Invoke(new ChartBorderBuilder(lineMarkers.Border));
            return this as TBuilder;
        }

        public TBuilder BorderRadius(double value)
        {
            lineMarkers.BorderRadius = value;
            return this as TBuilder;
        }

        public TBuilder Background(string backgorund)
        {
            lineMarkers.Background = backgorund;
            return this as TBuilder;
        }

        /// <summary>
        /// Delegate form of the background handler, wrapped in a client handler descriptor.
        /// </summary>
        public TBuilder BackgroundHandler(Func<object, object> backgroundFunction)
        {
            lineMarkers.BackgroundHandler = new ClientHandlerDescriptor()
            {
                TemplateDelegate = backgroundFunction
            };
            return this as TBuilder;
        }

        public TBuilder BackgroundHandler(string backgroundFunction)
        {
            lineMarkers.BackgroundHandler = new ClientHandlerDescriptor()
            {
                HandlerName = backgroundFunction
            };
            return this as TBuilder;
        }

        public TBuilder Rotation(int rotation)
        {
            lineMarkers.Rotation = rotation;
            return this as TBuilder;
        }

        /// <summary>
        /// Named handler form of Visual; a later Visual call replaces it.
        /// </summary>
        public TBuilder Visual(string handler)
        {
            lineMarkers.Visual = new ClientHandlerDescriptor
            {
                HandlerName = handler
            };
            return this as TBuilder;
        }

        public TBuilder Visual(Func<object, object> handler)
        {
            lineMarkers.Visual = new ClientHandlerDescriptor
            {
                TemplateDelegate = handler
            };
            return this as TBuilder;
        }

        /// <summary>
        /// Nulls ZIndexHandler so the fixed value alone remains.
        /// </summary>
        public TBuilder ZIndex(double value)
        {
            lineMarkers.ZIndexHandler = null;
            lineMarkers.ZIndex = value;
            return this as TBuilder;
        }

        /// <summary>
        /// ZIndex is nulled first, so a handler named here takes the place of any numeric z-index.
        /// </summary>
        public TBuilder ZIndexHandler(string handler)
        {
            lineMarkers.ZIndex = null;
            lineMarkers.ZIndexHandler = new ClientHandlerDescriptor()
            {
                HandlerName = handler
            };
            return this as TBuilder;
        }

        /// <summary>
        /// Delegate form; as with the named overload, it drops any numeric z-index.
        /// </summary>
        public TBuilder ZIndexHandler(Func<object, object> handler)
        {
            lineMarkers.ZIndex = null;
            lineMarkers.ZIndexHandler = new ClientHandlerDescriptor()
            {
                TemplateDelegate = handler
            };
            return this as TBuilder;
        }
    }
}
