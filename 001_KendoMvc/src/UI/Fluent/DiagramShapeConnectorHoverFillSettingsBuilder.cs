/*
 * Sets the color and opacity of a shape connector's hover fill.
 * DiagramShapeConnectorHoverSettingsBuilder.Fill hands its container.Fill to this builder, so
 * these values land in the connector's hover settings.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class DiagramShapeConnectorHoverFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// The only state. Repeated calls overwrite the stored value.
        /// </summary>
        private readonly DiagramShapeConnectorHoverFillSettings container;

        public DiagramShapeConnectorHoverFillSettingsBuilder(DiagramShapeConnectorHoverFillSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The color string is assigned without any format check here.
        /// </summary>
        public DiagramShapeConnectorHoverFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramShapeConnectorHoverFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }
    }
}

#pragma warning restore 1591
