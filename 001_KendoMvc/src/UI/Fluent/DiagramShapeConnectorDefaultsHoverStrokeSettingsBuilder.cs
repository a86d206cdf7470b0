/*
 * Sets the color, dash type and width of the hover stroke for default shape connectors. Each
 * argument is stored on the settings object passed to the constructor, and each method returns
 * this builder so calls chain.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class DiagramShapeConnectorDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Target of every write. The builder keeps no other state.
        /// </summary>
        private readonly DiagramShapeConnectorDefaultsHoverStrokeSettings container;

        public DiagramShapeConnectorDefaultsHoverStrokeSettingsBuilder(DiagramShapeConnectorDefaultsHoverStrokeSettings settings)
        {
            container = settings;
        }

        public DiagramShapeConnectorDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        /// <summary>
        /// The parameter is the DiagramDashType enum, so only its members, or an integer cast to
        /// it, can reach the settings.
        /// </summary>
        public DiagramShapeConnectorDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            container.DashType = value;
            return this;
        }

        public DiagramShapeConnectorDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;
            return this;
        }
    }
}

#pragma warning restore 1591
