using System;

namespace Kendo.Mvc.UI.Fluent
{
    public class SankeyDataSettingsLinkBuilder : IHideObjectMembers
    {
        private readonly SankeyDataSettingsLink container;

        /// <summary>
        /// Holds the link created by the factory, so setters change the entry already stored in the
        /// list.
        /// </summary>
        public SankeyDataSettingsLinkBuilder(SankeyDataSettingsLink settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the color of all links.
        /// </summary>
        /// <param name="value">The color value.</param>
        public SankeyDataSettingsLinkBuilder Color(string value)
        {
            // Color and ColorType are separate settings; setting one does not clear the other.
            container.Color = value;

            return this;
        }

        /// <summary>
        /// Specifies settings for highlighting the links when hovering over them.
        /// </summary>
        /// <param name="configurator">The configurator.</param>
        public SankeyDataSettingsLinkBuilder Highlight(Action<SankeyDataLinkHighlightSettingsBuilder> configurator)
        {
            // The highlight builder is handed container.Highlight and runs at once. A null action
            // throws.
            configurator(new SankeyDataLinkHighlightSettingsBuilder(container.Highlight));

            return this;
        }

        /// <summary>
        /// Specifies the opacity of the links.
        /// </summary>
        /// <param name="value">The opacity value.</param>
        public SankeyDataSettingsLinkBuilder Opacity(double value)
        {
            // Not range-checked; the value is stored as given.
            container.Opacity = value;

            return this;
        }

        /// <summary>
        /// The property name in the data items that contains the IDs of the source node (the node that comes before the link).
        /// </summary>
        /// <param name="value">The sourceId value.</param>
        public SankeyDataSettingsLinkBuilder SourceId(double value)
        {
            // SourceId and TargetId are set independently. Nothing here checks that they match
            // existing nodes.
            container.SourceId = value;

            return this;
        }

        /// <summary>
        /// The property name in the data items that contains the IDs of the target node (the node that comes after the link).
        /// </summary>
        /// <param name="value">The targetId value.</param>
        public SankeyDataSettingsLinkBuilder TargetId(double value)
        {
            container.TargetId = value;

            return this;
        }

        /// <summary>
        /// Specifies the width of the links, which corresponds to their weight.
        /// </summary>
        /// <param name="value">The thickness value.</param>
        public SankeyDataSettingsLinkBuilder Value(double value)
        {
            // Larger values give thicker links, since width follows weight. Zero or negative
            // values are not rejected here.
            container.Value = value;

            return this;
        }

        /// <summary>
        /// Specifies the color of the link.
        /// </summary>
        /// <param name="value">The colorType value.</param>
        public SankeyDataSettingsLinkBuilder ColorType(LinkColorType value)
        {
            container.ColorType = value;

            return this;
        }
    }
}
