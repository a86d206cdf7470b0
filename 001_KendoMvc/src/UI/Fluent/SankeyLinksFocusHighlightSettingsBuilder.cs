using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLinksFocusHighlightSettings"/>
    /// </summary>
    public class SankeyLinksFocusHighlightSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Only the border can be configured from this builder; it works on the same Border object
        /// the settings hold.
        /// </summary>
        private readonly SankeyLinksFocusHighlightSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLinksFocusHighlightSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLinksFocusHighlightSettings"/> instance to configure.</param>
        public SankeyLinksFocusHighlightSettingsBuilder(SankeyLinksFocusHighlightSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// The configurator runs at once against container.Border; repeated calls edit the same
        /// object, and a null delegate throws.
        /// </summary>
        public SankeyLinksFocusHighlightSettingsBuilder Border(Action<SankeyLinksFocusHighlightBorderSettingsBuilder> configurator)
        {
            configurator(new SankeyLinksFocusHighlightBorderSettingsBuilder(container.Border));

            return this;
        }
    }
}
