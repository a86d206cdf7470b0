namespace Kendo.Mvc.UI.Fluent
{
    public class SankeyDataNodeLabelStrokeSettingsBuilder : IHideObjectMembers
    {
        private readonly SankeyDataNodeLabelStrokeSettings container;

        /// <summary>
        /// Keeps a reference to the passed settings, so changes reach the label's Stroke object
        /// directly.
        /// </summary>
        public SankeyDataNodeLabelStrokeSettingsBuilder(SankeyDataNodeLabelStrokeSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the color of the stroke. Will also set the color of the text.
        /// </summary>
        /// <param name="value"></param>
        public SankeyDataNodeLabelStrokeSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }

        /// <summary>
        /// Specifies the shape of the corners of the stroke.
        /// </summary>
        /// <param name="value"></param>
        public SankeyDataNodeLabelStrokeSettingsBuilder LineJoin(string value)
        {
            // Stored as a raw string. Nothing here checks that it names a valid line-join shape.
            container.LineJoin = value;

            return this;
        }

        /// <summary>
        /// Specifies the width of the stroke.
        /// </summary>
        /// <param name="value"></param>
        public SankeyDataNodeLabelStrokeSettingsBuilder Width(double value)
        {
            // Not range-checked. Zero or negative widths are stored as given.
            container.Width = value;

            return this;
        }
    }
}
