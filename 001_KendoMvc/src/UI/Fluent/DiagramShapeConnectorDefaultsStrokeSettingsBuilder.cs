/*
 * Sets the color, dash type and width on the stroke of default shape connectors.
 * DiagramShapeConnectorDefaultsSettingsBuilder.Stroke passes its container.Stroke here, so these
 * values end up inside the connector defaults.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class DiagramShapeConnectorDefaultsStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Each setter writes to this object and returns the builder, so chained calls all target
        /// it.
        /// </summary>
        private readonly DiagramShapeConnectorDefaultsStrokeSettings container;

        public DiagramShapeConnectorDefaultsStrokeSettingsBuilder(DiagramShapeConnectorDefaultsStrokeSettings settings)
        {
            container = settings;
        }

        public DiagramShapeConnectorDefaultsStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramShapeConnectorDefaultsStrokeSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            container.DashType = value;
            return this;
        }

        /// <summary>
        /// Width can be any double. No range check is done before it is assigned.
        /// </summary>
        public DiagramShapeConnectorDefaultsStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;
            return this;
        }
    }
}

#pragma warning restore 1591
