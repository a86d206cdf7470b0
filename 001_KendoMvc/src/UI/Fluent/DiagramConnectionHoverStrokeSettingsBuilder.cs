/*
 * Builder over the hover stroke settings of a connection. Its one method, Color, stores the string
 * on the object passed in and returns the builder for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionHoverStrokeSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionHoverStrokeSettingsBuilder(DiagramConnectionHoverStrokeSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;

            return this;
        }
    }
}
