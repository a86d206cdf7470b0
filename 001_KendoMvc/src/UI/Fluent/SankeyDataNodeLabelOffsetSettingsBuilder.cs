namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the Fluent API for configuring the data node label offset settings in the Sankey.
    /// </summary>
    public class SankeyDataNodeLabelOffsetSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// These offsets move the label and are separate from the node's own offset settings.
        /// </summary>
        private readonly SankeyDataNodeLabelOffsetSettings container;

        /// <summary>
        /// Creates new instance of the <see cref="SankeyDataNodeLabelOffsetSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public SankeyDataNodeLabelOffsetSettingsBuilder(SankeyDataNodeLabelOffsetSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// A Left position offset on the node.
        /// </summary>
        public SankeyDataNodeLabelOffsetSettingsBuilder Left(double value)
        {
            // Left and Top are independent, so setting one leaves the other at whatever it was
            // before.
            container.Left = value;
            return this;
        }

        /// <summary>
        /// A Top position offset on the node.
        /// </summary>
        public SankeyDataNodeLabelOffsetSettingsBuilder Top(double value)
        {
            container.Top = value;
            return this;
        }
    }
}
