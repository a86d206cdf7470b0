namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Represents the Fluent API for configuring the data node label padding settings in the Sankey.
    /// </summary>
    public class SankeyDataNodeLabelPaddingSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Each side is set on its own. A side that is never called keeps whatever value the
        /// settings object already holds.
        /// </summary>
        private readonly SankeyDataNodeLabelPaddingSettings container;

        /// <summary>
        /// Creates new instance of the <see cref="SankeyDataNodeLabelPaddingSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public SankeyDataNodeLabelPaddingSettingsBuilder(SankeyDataNodeLabelPaddingSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// A padding to be added to the bottom side of the title.
        /// </summary>
        public SankeyDataNodeLabelPaddingSettingsBuilder Bottom(double value)
        {
            // The value is stored without validation, so negative or fractional padding is passed
            // through as given.
            container.Bottom = value;
            return this;
        }

        /// <summary>
        /// A padding to be added to the left side of the title.
        /// </summary>
        public SankeyDataNodeLabelPaddingSettingsBuilder Left(double value)
        {
            container.Left = value;
            return this;
        }

        /// <summary>
        /// A padding to be added to the right side of the title.
        /// </summary>
        public SankeyDataNodeLabelPaddingSettingsBuilder Right(double value)
        {
            container.Right = value;
            return this;
        }

        /// <summary>
        /// A padding to be added to the top side of the title.
        /// </summary>
        public SankeyDataNodeLabelPaddingSettingsBuilder Top(double value)
        {
            container.Top = value;
            return this;
        }
    }
}
