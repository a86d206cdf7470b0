using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLinksFocusHighlightBorderSettings"/>
    /// </summary>
    public class SankeyLinksFocusHighlightBorderSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The link focus border object is shared with its owner and changed in place; the last
        /// call to each setter wins.
        /// </summary>
        private readonly SankeyLinksFocusHighlightBorderSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLinksFocusHighlightBorderSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLinksFocusHighlightBorderSettings"/> instance to configure.</param>
        public SankeyLinksFocusHighlightBorderSettingsBuilder(SankeyLinksFocusHighlightBorderSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLinksFocusHighlightBorderSettings.Color"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLinksFocusHighlightBorderSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLinksFocusHighlightBorderSettings.Opacity"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLinksFocusHighlightBorderSettingsBuilder Opacity(double value)
        {
            // The opacity is stored as given; values outside 0 to 1 are not clamped here.
            container.Opacity = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLinksFocusHighlightBorderSettings.Width"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLinksFocusHighlightBorderSettingsBuilder Width(double value)
        {
            // The width is stored as given, with no range check.
            container.Width = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLinksFocusHighlightBorderSettings.DashType"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLinksFocusHighlightBorderSettingsBuilder DashType(DashType value)
        {
            container.DashType = value;

            return this;
        }
    }
}
