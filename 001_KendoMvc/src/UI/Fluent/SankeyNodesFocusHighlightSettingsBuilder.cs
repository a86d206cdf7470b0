using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyNodesFocusHighlightSettings"/>
    /// </summary>
    public class SankeyNodesFocusHighlightSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Only the border can be configured from this builder; it works on the same Border object
        /// the settings hold.
        /// </summary>
        private readonly SankeyNodesFocusHighlightSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyNodesFocusHighlightSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyNodesFocusHighlightSettings"/> instance to configure.</param>
        public SankeyNodesFocusHighlightSettingsBuilder(SankeyNodesFocusHighlightSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// The configurator runs at once against container.Border; repeated calls edit the same
        /// object, and a null delegate throws.
        /// </summary>
        public SankeyNodesFocusHighlightSettingsBuilder Border(Action<SankeyNodesFocusHighlightBorderSettingsBuilder> configurator)
        {
            configurator(new SankeyNodesFocusHighlightBorderSettingsBuilder(container.Border));

            return this;
        }
    }
}
