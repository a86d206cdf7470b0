/*
 * Sets stroke colour and width for midpoint handles of editable connection points. Each value is
 * assigned straight into the wrapped settings object, and the same builder is returned for
 * chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionEditablePointsMidpointStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionEditablePointsMidpointStrokeSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionEditablePointsMidpointStrokeSettingsBuilder(DiagramConnectionEditablePointsMidpointStrokeSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionEditablePointsMidpointStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramConnectionEditablePointsMidpointStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            // Width is taken as given, so zero or negative values are not rejected here. A later
            // call replaces an earlier one.
            container.Width = value;
            return this;
        }
    }
}
