using System.Collections.Generic;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the factory used for instantiating <see cref="SankeyDataSettingsNode">Node</see> instances.
    /// </summary>
    public class SankeyDataSettingsNodeFactory : IHideObjectMembers
    {
        /// <summary>
        /// The list is shared with the caller, not copied, so each Add() lands in the chart's own
        /// node collection.
        /// </summary>
        private readonly List<SankeyDataSettingsNode> container;

        /// <summary>
        /// Initializes a new instance of the <see cref="SankeyDataSettingsNodeFactory"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public SankeyDataSettingsNodeFactory(List<SankeyDataSettingsNode> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Adds a new <see cref="SankeyDataSettingsNode">Node</see> instance to configure.
        /// </summary>
        public virtual SankeyDataSettingsNodeBuilder Add()
        {
            var node = new SankeyDataSettingsNode();

            // The node joins the list before it is configured, so calling Add() and never using
            // the builder still leaves an empty node in the data.
            container.Add(node);

            // The builder wraps the same node object, so later fluent calls change the entry
            // already stored in the list.
            return new SankeyDataSettingsNodeBuilder(node);
        }
    }
}
