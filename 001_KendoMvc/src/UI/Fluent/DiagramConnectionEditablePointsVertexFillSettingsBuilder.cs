/*
 * Sets the colour and opacity of the fill for vertex handles on editable connection points by
 * assigning into the wrapped settings object. The vertex builder constructs it around its Fill
 * settings and hands it to the caller's delegate.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionEditablePointsVertexFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionEditablePointsVertexFillSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionEditablePointsVertexFillSettingsBuilder(DiagramConnectionEditablePointsVertexFillSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionEditablePointsVertexFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            // A later call replaces the colour, and the string is stored unparsed.
            container.Color = value;
            return this;
        }

        public DiagramConnectionEditablePointsVertexFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            container.Opacity = value;
            return this;
        }
    }
}
