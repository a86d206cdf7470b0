using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class SankeyDataNodeLabelSettingsBuilder : IHideObjectMembers
    {
        private readonly SankeyDataNodeLabelSettings container;

        public SankeyDataNodeLabelSettingsBuilder(SankeyDataNodeLabelSettings settings)
        {
            // Keeps a reference to the passed settings. Each setter below writes into it and
            // returns this for chaining.
            container = settings;
        }

        /// <summary>
        /// Specifies a border for the textual label.
        /// </summary>
        /// <param name="configurator">The configurator.</param>
        public SankeyDataNodeLabelSettingsBuilder Border(Action<SankeyDataNodeLabelBorderSettingsBuilder> configurator)
        {
            // Each nested configurator (Border, Margin, Offset, Padding, Stroke) gets a builder
            // over the existing sub-object on container and runs at once. A null action throws.
            configurator(new SankeyDataNodeLabelBorderSettingsBuilder(container.Border));

            return this;
        }

        /// <summary>
        /// Sets the color of the text.
        /// </summary>
        /// <param name="value">The color value.</param>
        public SankeyDataNodeLabelSettingsBuilder Color(string value)
        {
            // Stroke's Color is documented to set the text color too, so both settings can act on
            // the text.
            container.Color = value;

            return this;
        }

        /// <summary>
        /// Specifies the font used when displaying the text.
        /// Accepts the same syntax as the <c>font</c> CSS property.
        /// </summary>
        /// <param name="value">The font value.</param>
        public SankeyDataNodeLabelSettingsBuilder Font(string value)
        {
            // Stored as a raw string. CSS font syntax is not checked here.
            container.Font = value;

            return this;
        }

        public SankeyDataNodeLabelSettingsBuilder Margin(Action<SankeyDataNodeLabelMarginSettingsBuilder> configurator)
        {
            configurator(new SankeyDataNodeLabelMarginSettingsBuilder(container.Margin));

            return this;
        }

        /// <summary>
        /// The offset distance of the label.
        /// Applicable when the label is positioned outside of the link node.
        /// </summary>
        /// <param name="configurator"></param>
        public SankeyDataNodeLabelSettingsBuilder Offset(Action<SankeyDataNodeLabelOffsetSettingsBuilder> configurator)
        {
            configurator(new SankeyDataNodeLabelOffsetSettingsBuilder(container.Offset));

            return this;
        }

        /// <summary>
        /// Specifies the padding that is applied to the textual label.
        /// This setting is enabled when the label is positioned inside its parent link node.
        /// </summary>
        /// <param name="configurator"></param>
        public SankeyDataNodeLabelSettingsBuilder Padding(Action<SankeyDataNodeLabelPaddingSettingsBuilder> configurator)
        {
            configurator(new SankeyDataNodeLabelPaddingSettingsBuilder(container.Padding));

            return this;
        }

        /// <summary>
        /// The outline that will surround each character.
        /// </summary>
        /// <param name="configurator"></param>
        public SankeyDataNodeLabelSettingsBuilder Stroke(Action<SankeyDataNodeLabelStrokeSettingsBuilder> configurator)
        {
            configurator(new SankeyDataNodeLabelStrokeSettingsBuilder(container.Stroke));

            return this;
        }

        /// <summary>
        /// Sets the output text of the node label.
        /// </summary>
        /// <param name="value">The text value.</param>
        public SankeyDataNodeLabelSettingsBuilder Text(string value)
        {
            // Stored as given. Null or empty text is not rejected here.
            container.Text = value;

            return this;
        }

        /// <summary>
        /// Specifies whether the text should be displayed.
        /// </summary>
        /// <param name="value">Whether the text should be displayed.</param>
        public SankeyDataNodeLabelSettingsBuilder Visible(bool value)
        {
            container.Visible = value;

            return this;
        }

        /// <summary>
        /// Specifies the desired alignment of the text.
        /// </summary>
        /// <param name="value">The alignment of the text.</param>
        public SankeyDataNodeLabelSettingsBuilder Align(LabelAlign value)
        {
            // Align and Position are separate settings; setting one leaves the other untouched.
            container.Align = value;

            return this;
        }

        /// <summary>
        /// Specifies the desired position of the text.
        /// </summary>
        /// <param name="value">The position of the text.</param>
        public SankeyDataNodeLabelSettingsBuilder Position(LabelPosition value)
        {
            container.Position = value;

            return this;
        }
    }
}
