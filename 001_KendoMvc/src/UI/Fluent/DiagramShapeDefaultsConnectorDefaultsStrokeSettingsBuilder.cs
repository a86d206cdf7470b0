/*
 * Sets the color, dash type and width of the default connector stroke. It writes into the Stroke
 * object that the connector defaults builder hands over in its Stroke(Action) overload, and each
 * setter returns this builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsConnectorDefaultsStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// The same instance as the parent's Stroke member, so writes need no copy back; repeated
        /// calls overwrite earlier values.
        /// </summary>
        private readonly DiagramShapeDefaultsConnectorDefaultsStrokeSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsConnectorDefaultsStrokeSettingsBuilder(DiagramShapeDefaultsConnectorDefaultsStrokeSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeDefaultsConnectorDefaultsStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }
        public DiagramShapeDefaultsConnectorDefaultsStrokeSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            container.DashType = value;
            return this;
        }
        public DiagramShapeDefaultsConnectorDefaultsStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;
            return this;
        }
    }
}
