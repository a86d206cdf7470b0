/*
 * Sets the color, dash type and width of the default connector stroke by assigning each value to
 * the settings object passed in. Each setter returns this builder for chaining. Values that are
 * not set keep whatever the settings object already held.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsConnectorStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// A reference to the caller's settings, so the builder holds no state of its own.
        /// </summary>
        private readonly DiagramShapeDefaultsConnectorStrokeSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsConnectorStrokeSettingsBuilder(DiagramShapeDefaultsConnectorStrokeSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeDefaultsConnectorStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }
        public DiagramShapeDefaultsConnectorStrokeSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            container.DashType = value;
            return this;
        }
        public DiagramShapeDefaultsConnectorStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;
            return this;
        }
    }
}
