/*
 * Sets the color, dash type and width of the hover stroke for default connectors. It is created by
 * the Stroke(Action) overload of the hover settings builder and writes into the Stroke object that
 * builder passes in. Each setter returns the builder so the calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsConnectorDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        private readonly DiagramShapeDefaultsConnectorDefaultsHoverStrokeSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsConnectorDefaultsHoverStrokeSettingsBuilder(DiagramShapeDefaultsConnectorDefaultsHoverStrokeSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeDefaultsConnectorDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }
        public DiagramShapeDefaultsConnectorDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            container.DashType = value;
            return this;
        }
        /// <summary>
        /// Width is stored as given; zero or negative values are not rejected here.
        /// </summary>
        public DiagramShapeDefaultsConnectorDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;
            return this;
        }
    }
}
