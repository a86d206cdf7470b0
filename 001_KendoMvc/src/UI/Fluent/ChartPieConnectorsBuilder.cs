using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Edits the given ChartPieConnectors in place; each method returns this builder for chaining.
    /// </summary>
    public class ChartPieConnectorsBuilder
    {
        private readonly ChartPieConnectors pieConnectors;

        public ChartPieConnectorsBuilder(ChartPieConnectors pieConnectors)
        {
            this.pieConnectors = pieConnectors;
        }

        /// <summary>
        /// The connector width in pixels.
        /// </summary>
        public ChartPieConnectorsBuilder Width(int width)
        {
            pieConnectors.Width = width;

            return this;
        }

        /// <summary>
        /// The connector line color.
        /// </summary>
        public ChartPieConnectorsBuilder Color(string color)
        {
            pieConnectors.Color = color;

            return this;
        }

        /// <summary>
        /// The connector line color.
        /// </summary>
        public ChartPieConnectorsBuilder Color(Func<object, object> colorFunction)
        {
            // Sets ColorHandler, not Color; a color set by the string overload stays as it is, so
            // both may be present.
            pieConnectors.ColorHandler = new ClientHandlerDescriptor
                                            {
                                                TemplateDelegate = colorFunction
                                            };

            return this;
        }

        /// <summary>
        /// The distance between the chart and the labels in pixels.
        /// </summary>
        public ChartPieConnectorsBuilder Padding(int padding)
        {
            pieConnectors.Padding = padding;

            return this;
        }
    }
}
