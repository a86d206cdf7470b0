namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Writes plot band label settings directly into the given ChartPlotBandLabel; each setter
    /// returns the builder.
    /// </summary>
    public class ChartPlotBandLabelBuilder
    {
        public ChartPlotBandLabelBuilder(ChartPlotBandLabel container)
        {
            Container = container;
        }

        protected ChartPlotBandLabel Container { get; private set; }

        /// <summary>
        /// Specifies the alignment of the text within its bounding box. Possible values are "left", "center" and "right".
        /// </summary>
        public ChartPlotBandLabelBuilder Align(string value)
        {
            // The string is stored as given; nothing limits it to the listed values.
            Container.Align = value;

            return this;
        }

        /// <summary>
        /// Specifies the background color of the text box behind the plot band label. Accepts a valid CSS color string, including hex and rgb.
        /// </summary>
        public ChartPlotBandLabelBuilder Background(string value)
        {
            Container.Background = value;

            return this;
        }

        /// <summary>
        /// The border options.
        /// </summary>
        public ChartPlotBandLabelBuilder Border(System.Action<ChartPlotBandLabelBorderBuilder> configurator)
        {
            configurator(new ChartPlotBandLabelBorderBuilder(Container.Border));

            return this;
        }

        /// <summary>
        /// Specifies the color of the text. Accepts a valid CSS color string, including hex and rgb.
        /// </summary>
        public ChartPlotBandLabelBuilder Color(string value)
        {
            Container.Color = value;

            return this;
        }

        /// <summary>
        /// Specifies the font style of the text. Accepts a valid CSS font string.
        /// </summary>
        public ChartPlotBandLabelBuilder Font(string value)
        {
            Container.Font = value;

            return this;
        }

        /// <summary>
        /// The margins options.
        /// </summary>
        public ChartPlotBandLabelBuilder Margin(System.Action<ChartPlotBandLabelSpacingBuilder> configurator)
        {
            // Margin and padding share ChartPlotBandLabelSpacingBuilder; each call edits its own
            // existing spacing object in place.
            configurator(new ChartPlotBandLabelSpacingBuilder(Container.Margin));

            return this;
        }

        /// <summary>
        /// The padding options.
        /// </summary>
        public ChartPlotBandLabelBuilder Padding(System.Action<ChartPlotBandLabelSpacingBuilder> configurator)
        {
            configurator(new ChartPlotBandLabelSpacingBuilder(Container.Padding));

            return this;
        }

        /// <summary>
        /// Specifies the position of the plot band label.
        /// </summary>
        public ChartPlotBandLabelBuilder Position(string value)
        {
            // Stored as given, without any check on the value.
            Container.Position = value;

            return this;
        }

        /// <summary>
        /// The rotation angle of the label.
        /// </summary>
        public ChartPlotBandLabelBuilder Rotation(double value)
        {
            Container.Rotation = value;

            return this;
        }

        /// <summary>
        /// The plot band main text.
        /// </summary>
        public ChartPlotBandLabelBuilder Text(string value)
        {
            Container.Text = value;

            return this;
        }

        /// <summary>
        /// Gets or sets whether the label is visible or not.
        /// </summary>
        public ChartPlotBandLabelBuilder Visible(bool value)
        {
            Container.Visible = value;

            return this;
        }

        /// <summary>
        /// Override the default rendering logic of the label.
        /// </summary>
        public ChartPlotBandLabelBuilder Visual(string handler)
        {
            // Each Visual overload assigns a new descriptor, so the last call wins and a handler
            // name and a template delegate are never both kept.
            Container.Visual = new ClientHandlerDescriptor()
            {
                HandlerName = handler
            };

            return this;
        }

        public ChartPlotBandLabelBuilder Visual(System.Func<object, object> handler)
        {
            // This descriptor carries only TemplateDelegate; a handler name set before is dropped
            // with the old descriptor.
            Container.Visual = new ClientHandlerDescriptor()
            {
                TemplateDelegate = handler
            };

            return this;
        }
    }
}
