/*
 * Sets the color, dash style and width of a shape connector's stroke by writing each value
 * straight into a settings object passed in by the caller; every setter returns this builder so
 * the calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeConnectorStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// The caller's own settings object, not a copy, so each write lands there and a later call
        /// replaces an earlier value for the same property.
        /// </summary>
        private readonly DiagramShapeConnectorStrokeSettings container;
        public DiagramShapeConnectorStrokeSettingsBuilder(DiagramShapeConnectorStrokeSettings settings)
        {
            container = settings;
        }
        public DiagramShapeConnectorStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }
        public DiagramShapeConnectorStrokeSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            container.DashType = value;
            return this;
        }
        public DiagramShapeConnectorStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;
            return this;
        }
    }
}
