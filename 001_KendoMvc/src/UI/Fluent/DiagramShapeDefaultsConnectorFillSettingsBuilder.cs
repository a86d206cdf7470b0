/*
 * Sets the color and opacity of a default connector's fill by writing them into the settings
 * object passed to the constructor. Each setter returns the builder, so the two calls can chain in
 * either order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsConnectorFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// The caller's object, modified in place.
        /// </summary>
        private readonly DiagramShapeDefaultsConnectorFillSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsConnectorFillSettingsBuilder(DiagramShapeDefaultsConnectorFillSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeDefaultsConnectorFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }
        public DiagramShapeDefaultsConnectorFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }
    }
}
