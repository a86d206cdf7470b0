using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChartLegendItemHighlightMarkersBorderSettingsBuilder
    {
        public ChartLegendItemHighlightMarkersBorderSettingsBuilder(ChartLegendItemHighlightMarkersBorderSettings container)
        {
            Container = container;
        }

        /// <summary>
        /// Gets the <see cref="ChartLegendItemHighlightMarkersBorderSettings"/> instance.
        /// </summary>
        protected ChartLegendItemHighlightMarkersBorderSettings Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Defines the border color of the legend item.
        /// </summary>
        /// <param name="value">The border color.</param>
        public ChartLegendItemHighlightMarkersBorderSettingsBuilder Color(string value)
        {
            // Color and ColorHandler exclude each other. Each setter nulls the other, so the last
            // call decides which one is used.
            Container.ColorHandler = null;
            Container.Color = value;

            return this;
        }

        /// <summary>
        /// Defines an external JS function that determines the border color.
        /// </summary>
        /// <param name="handler">The JS function that determines the border color.</param>
        public ChartLegendItemHighlightMarkersBorderSettingsBuilder ColorHandler(string handler)
        {
            // Clearing Color first leaves the handler as the only color source, whatever was set
            // before.
            Container.Color = null;
            Container.ColorHandler = new ClientHandlerDescriptor { HandlerName = handler };

            return this;
        }

        /// <summary>
        /// Defines an external JS function that determines the border color.
        /// </summary>
        /// <param name="handler">The JS function that determines the border color.</param>
        public ChartLegendItemHighlightMarkersBorderSettingsBuilder ColorHandler(System.Func<object, object> handler)
        {
            Container.Color = null;
            // This delegate overload fills TemplateDelegate instead of HandlerName. Each call
            // replaces any earlier descriptor.
            Container.ColorHandler = new ClientHandlerDescriptor
            {
                TemplateDelegate = handler
            };

            return this;
        }

        /// <summary>
        /// Defines the the dash type of the items border.
        /// </summary>
        /// <param name="value">The stroke dash type.</param>
        public ChartLegendItemHighlightMarkersBorderSettingsBuilder DashType(ChartDashType value)
        {
            Container.DashType = value;

            return this;
        }
    }
 }
