namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the Fluent API for configuring the data node label border settings in the Sankey.
    /// </summary>
    public class SankeyDataNodeLabelBorderSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Each border setting is written to the shared settings object in place, and a repeated
        /// call keeps only the last value.
        /// </summary>
        private readonly SankeyDataNodeLabelBorderSettings container;

        /// <summary>
        /// Creates new instance of the <see cref="SankeyDataNodeLabelBorderSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public SankeyDataNodeLabelBorderSettingsBuilder(SankeyDataNodeLabelBorderSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the Border color.
        /// Accepted values are all CSS color formats.
        /// </summary>
        public SankeyDataNodeLabelBorderSettingsBuilder Color(string value)
        {
            container.Color = value;
            return this;
        }

        /// <summary>
        /// Specifies the width of the Border.
        /// </summary>
        public SankeyDataNodeLabelBorderSettingsBuilder Width(double value)
        {
            // Any double is accepted without a range check, so negative or NaN widths are passed
            // on unchanged.
            container.Width = value;
            return this;
        }

        /// <summary>
        /// Specifies the DashType property.
        /// </summary>
        public SankeyDataNodeLabelBorderSettingsBuilder DashType(DashType value)
        {
            // DashType is an enum, so only its defined members can be chosen here without a cast.
            container.DashType = value;
            return this;
        }
    }
}
