/*
 * Sets the color and opacity of the hover fill for default shape connectors.
 * DiagramShapeConnectorDefaultsHoverSettingsBuilder passes its container.Fill in here, so these
 * values end up in the connector defaults. Each setter returns this builder.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class DiagramShapeConnectorDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// The only state. Each setter writes to it, and repeated calls overwrite earlier values.
        /// </summary>
        private readonly DiagramShapeConnectorDefaultsHoverFillSettings container;

        public DiagramShapeConnectorDefaultsHoverFillSettingsBuilder(DiagramShapeConnectorDefaultsHoverFillSettings settings)
        {
            container = settings;
        }

        public DiagramShapeConnectorDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramShapeConnectorDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }
    }
}

#pragma warning restore 1591
