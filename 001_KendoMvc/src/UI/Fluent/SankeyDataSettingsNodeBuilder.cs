using System;
using Kendo.Mvc;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    ///<summary>
    /// Fluent interface for configuring the settings of a Sankey data node.
    ///</summary>
    public class SankeyDataSettingsNodeBuilder: IHideObjectMembers
    {
        /// <summary>
        /// Holds the caller's settings object by reference, so every method writes straight into it
        /// rather than into a copy.
        /// </summary>
        private readonly SankeyDataSettingsNode container;

        /// <summary>
        /// A null settings object is not rejected here; it only fails on the first method that
        /// touches it.
        /// </summary>
        public SankeyDataSettingsNodeBuilder(SankeyDataSettingsNode settings)
        {
            container = settings;
        }
        #region Methods

        /// <summary>
        /// Sets the color property
        /// </summary>
        public SankeyDataSettingsNodeBuilder Color(string value)
        {
            container.Color = value;
            return this;
        }

        public SankeyDataSettingsNodeBuilder Label(Action<SankeyDataNodeLabelSettingsBuilder> configurator)
        {
            // Reuses the existing Label object, so a second call adds to earlier label settings
            // instead of replacing them.
            configurator(new SankeyDataNodeLabelSettingsBuilder(container.Label));
            return this;
        }

        public SankeyDataSettingsNodeBuilder Offset(Action<SankeyDataNodeOffsetSettingsBuilder> configurator)
        {
            configurator(new SankeyDataNodeOffsetSettingsBuilder(container.Offset));
            return this;
        }

        /// <summary>
        /// Sets the opacity of the node.
        /// </summary>
        public SankeyDataSettingsNodeBuilder Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }

        /// <summary>
        /// Sets the padding of the node.
        /// </summary>
        public SankeyDataSettingsNodeBuilder Padding(double value)
        {
            container.Padding = value;
            return this;
        }

        /// <summary>
        /// Sets the width of the node.<br/><br/>
        /// <strong>Accepted values:</strong> any numeric value
        /// </summary>
        public SankeyDataSettingsNodeBuilder Width(double value)
        {
            container.Width = value;
            return this;
        }

        /// <summary>
        /// Sets the alignment of the node.
        /// </summary>
        public SankeyDataSettingsNodeBuilder Align(NodesAlign value)
        {
            container.Align = value;
            return this;
        }

        /// <summary>
        /// Stored as given with no type check, so any object can serve as the identifier.
        /// </summary>
        public SankeyDataSettingsNodeBuilder Id(object value)
        {
            container.Id = value;
            return this;
        }

        #endregion
    }
}
