namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the Fluent API for configuring the data node label margin settings in the Sankey.
    /// </summary>
    public class SankeyDataNodeLabelMarginSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Only left and right margins can be set on this node label, and each one is written
        /// independently.
        /// </summary>
        private readonly SankeyDataNodeLabelMarginSettings container;

        /// <summary>
        /// Creates new instance of the <see cref="SankeyDataNodeLabelMarginSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public SankeyDataNodeLabelMarginSettingsBuilder(SankeyDataNodeLabelMarginSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// A margin on the left side.
        /// </summary>
        public SankeyDataNodeLabelMarginSettingsBuilder Left(double value)
        {
            // The value is stored unchecked, so negative margins are kept as given.
            container.Left = value;
            return this;
        }

        /// <summary>
        /// A margin to be added to the right side of the label.
        /// </summary>
        public SankeyDataNodeLabelMarginSettingsBuilder Right(double value)
        {
            container.Right = value;
            return this;
        }
    }
}
