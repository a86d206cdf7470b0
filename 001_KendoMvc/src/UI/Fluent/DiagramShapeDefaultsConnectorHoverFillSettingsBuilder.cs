/*
 * Sets the hover fill color and opacity for default connectors, storing each value as given in the
 * constructor's settings object. The Fill(Action) overload of the connector hover builder creates
 * it around that builder's Fill object.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsConnectorHoverFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Writes go straight to this shared instance.
        /// </summary>
        private readonly DiagramShapeDefaultsConnectorHoverFillSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsConnectorHoverFillSettingsBuilder(DiagramShapeDefaultsConnectorHoverFillSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeDefaultsConnectorHoverFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }
        public DiagramShapeDefaultsConnectorHoverFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }
    }
}
