using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLinksHighlightSettings"/>
    /// </summary>
    public class SankeyLinksHighlightSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The link highlight object is shared with its owner and changed in place; the last call
        /// to each setter wins.
        /// </summary>
        private readonly SankeyLinksHighlightSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLinksHighlightSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLinksHighlightSettings"/> instance to configure.</param>
        public SankeyLinksHighlightSettingsBuilder(SankeyLinksHighlightSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLinksHighlightSettings.InactiveOpacity"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLinksHighlightSettingsBuilder InactiveOpacity(double value)
        {
            // InactiveOpacity and Opacity are stored as separate values, and neither is clamped or
            // checked against the other here.
            container.InactiveOpacity = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLinksHighlightSettings.Opacity"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLinksHighlightSettingsBuilder Opacity(double value)
        {
            container.Opacity = value;

            return this;
        }
    }
}
