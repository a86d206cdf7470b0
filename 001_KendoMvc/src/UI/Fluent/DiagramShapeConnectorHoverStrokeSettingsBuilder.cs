/*
 * Sets the color, dash type and width of a shape connector's hover stroke. Each value is stored on
 * the object passed in by DiagramShapeConnectorHoverSettingsBuilder.Stroke, and every method
 * returns this builder so calls chain.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class DiagramShapeConnectorHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Target of every write.
        /// </summary>
        private readonly DiagramShapeConnectorHoverStrokeSettings container;

        public DiagramShapeConnectorHoverStrokeSettingsBuilder(DiagramShapeConnectorHoverStrokeSettings settings)
        {
            container = settings;
        }

        public DiagramShapeConnectorHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramShapeConnectorHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            container.DashType = value;
            return this;
        }

        /// <summary>
        /// No validation is done here, so zero or negative widths are assigned as given.
        /// </summary>
        public DiagramShapeConnectorHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;
            return this;
        }
    }
}

#pragma warning restore 1591
