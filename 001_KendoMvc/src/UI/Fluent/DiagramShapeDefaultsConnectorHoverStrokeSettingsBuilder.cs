/*
 * Sets the color, dash type and width of the hover stroke for default connectors. It writes into
 * the Stroke object handed over by the connector hover builder, and each setter returns this
 * builder so the calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsConnectorHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        private readonly DiagramShapeDefaultsConnectorHoverStrokeSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsConnectorHoverStrokeSettingsBuilder(DiagramShapeDefaultsConnectorHoverStrokeSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeDefaultsConnectorHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }
        /// <summary>
        /// Color is stored as any string with no format check, while DashType takes a
        /// DiagramDashType value.
        /// </summary>
        public DiagramShapeDefaultsConnectorHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            container.DashType = value;
            return this;
        }
        public DiagramShapeDefaultsConnectorHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;
            return this;
        }
    }
}
