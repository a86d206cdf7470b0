/*
 * Configures Sankey node settings fluently. The scalar methods assign one value each.
 * FocusHighlight, Labels and Offset each wrap the matching child settings object in a new child
 * builder, run the caller's delegate on it right away, and then return this builder so the chain
 * can continue.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    public  class SankeyNodesSettingsBuilder : IHideObjectMembers
    {
        private readonly SankeyNodesSettings container;

        public SankeyNodesSettingsBuilder(SankeyNodesSettings settings)
        {
            container = settings;
        }

        public SankeyNodesSettingsBuilder FocusHighlight(Action<SankeyNodesFocusHighlightSettingsBuilder> configurator)
        {
            // The delegate runs before this method returns. A null configurator throws
            // NullReferenceException when it is invoked.
            configurator(new SankeyNodesFocusHighlightSettingsBuilder(container.FocusHighlight));
            return this;
        }

        public SankeyNodesSettingsBuilder Labels(Action<SankeyNodesLabelsSettingsBuilder> configurator)
        {
            configurator(new SankeyNodesLabelsSettingsBuilder(container.Labels));
            return this;
        }

        public SankeyNodesSettingsBuilder Offset(Action<SankeyNodesOffsetSettingsBuilder> configurator)
        {
            configurator(new SankeyNodesOffsetSettingsBuilder(container.Offset));
            return this;
        }

        public SankeyNodesSettingsBuilder Padding(double value)
        {
            container.Padding = value;

            return this;
        }

        public SankeyNodesSettingsBuilder Width(double value)
        {
            container.Width = value;

            return this;
        }

        public SankeyNodesSettingsBuilder Align(NodesAlign value)
        {
            container.Align = value;

            return this;
        }
    }
}
