/*
 * Sets the default fill color and opacity for connectors within the shape defaults. Both values
 * are assigned to the given settings object, and each setter returns the builder for chaining.
 * Opacity is stored as passed, with no clamp to any range.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramShapeDefaultsConnectorDefaultsFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// The caller's settings instance, changed in place.
        /// </summary>
        private readonly DiagramShapeDefaultsConnectorDefaultsFillSettings<TShapeModel, TConnectionModel> container;
        public DiagramShapeDefaultsConnectorDefaultsFillSettingsBuilder(DiagramShapeDefaultsConnectorDefaultsFillSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }
        public DiagramShapeDefaultsConnectorDefaultsFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }
        public DiagramShapeDefaultsConnectorDefaultsFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }
    }
}
