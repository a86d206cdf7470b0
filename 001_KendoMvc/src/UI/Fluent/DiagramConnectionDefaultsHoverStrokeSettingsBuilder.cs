/*
 * Records the hover stroke colour for diagram connection defaults. It writes straight into a
 * settings object handed in by the caller and keeps no state beyond that reference.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionDefaultsHoverStrokeSettings container;

        public DiagramConnectionDefaultsHoverStrokeSettingsBuilder(DiagramConnectionDefaultsHoverStrokeSettings settings)
        {
            container = settings;
        }

        public DiagramConnectionDefaultsHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }
    }
}
