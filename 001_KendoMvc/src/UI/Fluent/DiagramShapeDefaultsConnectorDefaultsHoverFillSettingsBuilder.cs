/*
 * Sets the color and opacity of the hover fill for default connectors, writing both into the
 * settings object passed in and returning the builder for chaining. It is created by the
 * Fill(Action) overload of the connector defaults hover builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsConnectorDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Changed in place, so no result needs to be copied back.
        /// </summary>
        private readonly DiagramShapeDefaultsConnectorDefaultsHoverFillSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsConnectorDefaultsHoverFillSettingsBuilder(DiagramShapeDefaultsConnectorDefaultsHoverFillSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeDefaultsConnectorDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }
        public DiagramShapeDefaultsConnectorDefaultsHoverFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }
    }
}
