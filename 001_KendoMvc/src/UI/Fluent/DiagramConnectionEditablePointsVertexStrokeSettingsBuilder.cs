/*
 * Sets stroke colour and width for vertex handles of editable connection points. Each value is
 * assigned into the wrapped settings object, and this builder is returned so the two calls can be
 * chained.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionEditablePointsVertexStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionEditablePointsVertexStrokeSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionEditablePointsVertexStrokeSettingsBuilder(DiagramConnectionEditablePointsVertexStrokeSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionEditablePointsVertexStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramConnectionEditablePointsVertexStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            // No range check is made here, so zero or negative widths are stored as given.
            container.Width = value;
            return this;
        }
    }
}
