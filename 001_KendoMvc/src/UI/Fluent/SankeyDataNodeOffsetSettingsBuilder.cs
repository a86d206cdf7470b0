namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the Fluent API for configuring the data node offset settings in the Sankey.
    /// </summary>
    public class SankeyDataNodeOffsetSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This offset moves the node itself, not its label. The label has its own offset settings.
        /// </summary>
        private readonly SankeyDataNodeOffsetSettings container;

        /// <summary>
        /// Creates new instance of the <see cref="SankeyDataNodeOffsetSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public SankeyDataNodeOffsetSettingsBuilder(SankeyDataNodeOffsetSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies offset in pixels relative to default placement of node on the "x"-axis.
        /// </summary>
        public SankeyDataNodeOffsetSettingsBuilder Left(double value)
        {
            // The value is in pixels from the default placement. For example, Left(-10) with
            // Top(5) shifts the node 10 pixels left and 5 pixels down, assuming y grows downward.
            container.Left = value;
            return this;
        }

        /// <summary>
        /// Specifies offset in pixels relative to default placement of node on the "y"-axis.
        /// </summary>
        public SankeyDataNodeOffsetSettingsBuilder Top(double value)
        {
            container.Top = value;
            return this;
        }
    }
}
