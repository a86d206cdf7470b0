namespace Kendo.Mvc.UI.Fluent
{
    public class SankeyDataLinkHighlightSettingsBuilder : IHideObjectMembers
    {
        private readonly SankeyDataLinkHighlightSettings container;

        /// <summary>
        /// Keeps a reference to the settings it receives, so each setter changes those settings
        /// directly.
        /// </summary>
        public SankeyDataLinkHighlightSettingsBuilder(SankeyDataLinkHighlightSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the opacity of inactive links.
        /// </summary>
        /// <param name="value">The value.</param>
        public SankeyDataLinkHighlightSettingsBuilder InactiveOpacity(double value)
        {
            // Stored as given. Values outside 0 to 1 are not rejected here.
            container.InactiveOpacity = value;

            return this;
        }

        /// <summary>
        /// Specifies the opacity of highlighted links.
        /// </summary>
        /// <param name="value">The value.</param>
        public SankeyDataLinkHighlightSettingsBuilder Opacity(double value)
        {
            container.Opacity = value;

            return this;
        }
    }
}
