using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class SankeyDataSettingsBuilder : IHideObjectMembers
    {
        private readonly SankeyDataSettings container;
        /// <summary>
        /// Holds the data settings by reference. The factories below wrap its Links and Nodes
        /// lists.
        /// </summary>
        public SankeyDataSettingsBuilder(SankeyDataSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The configuration of the parameters for retrieving the link's source and target from each item in the data source.
        /// </summary>
        /// <param name="configurator"></param>
        public SankeyDataSettingsBuilder Links(Action<SankeyDataSettingsLinkFactory> configurator)
        {
            // Links added in the action are appended to container.Links in call order. Entries
            // already in the list are kept.
            configurator(new SankeyDataSettingsLinkFactory(container.Links));

            return this;
        }

        /// <summary>
        /// Specifies the configuration for nodes source.
        /// </summary>
        /// <param name="configurator"></param>
        public SankeyDataSettingsBuilder Nodes(Action<SankeyDataSettingsNodeFactory> configurator)
        {
            configurator(new SankeyDataSettingsNodeFactory(container.Nodes));

            return this;
        }
    }
}
