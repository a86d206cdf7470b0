using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyNodesFocusHighlightBorderSettings"/>
    /// </summary>
    public class SankeyNodesFocusHighlightBorderSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The node focus border object is shared with its owner and changed in place; the last
        /// call to each setter wins.
        /// </summary>
        private readonly SankeyNodesFocusHighlightBorderSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyNodesFocusHighlightBorderSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyNodesFocusHighlightBorderSettings"/> instance to configure.</param>
        public SankeyNodesFocusHighlightBorderSettingsBuilder(SankeyNodesFocusHighlightBorderSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyNodesFocusHighlightBorderSettings.Color"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyNodesFocusHighlightBorderSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyNodesFocusHighlightBorderSettings.Opacity"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyNodesFocusHighlightBorderSettingsBuilder Opacity(double value)
        {
            // The opacity is stored as given; values outside 0 to 1 are not clamped here.
            container.Opacity = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyNodesFocusHighlightBorderSettings.Width"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyNodesFocusHighlightBorderSettingsBuilder Width(double value)
        {
            // The width is stored as given, with no range check.
            container.Width = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyNodesFocusHighlightBorderSettings.DashType"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyNodesFocusHighlightBorderSettingsBuilder DashType(DashType value)
        {
            container.DashType = value;

            return this;
        }
    }
}
