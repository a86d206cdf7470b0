/*
 * Sets the color and opacity of a shape connector's fill by writing to the settings object from
 * the constructor. Each method returns this builder for chaining.
 */
#pragma warning disable 1591

namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    public class DiagramShapeConnectorFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramShapeConnectorFillSettings container;

        public DiagramShapeConnectorFillSettingsBuilder(DiagramShapeConnectorFillSettings settings)
        {
            container = settings;
        }

        public DiagramShapeConnectorFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        /// <summary>
        /// Opacity is assigned with no check here. Any range limit is left to the code that reads
        /// it.
        /// </summary>
        public DiagramShapeConnectorFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }
    }
}

#pragma warning restore 1591
