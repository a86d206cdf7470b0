/*
 * Sets the colour and opacity of the fill for midpoint handles on editable connection points,
 * writing into the settings object it wraps. The midpoint builder creates it around its Fill
 * settings.
 */
namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionEditablePointsMidpointFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly DiagramConnectionEditablePointsMidpointFillSettings<TShapeModel, TConnectionModel> container;

        public DiagramConnectionEditablePointsMidpointFillSettingsBuilder(DiagramConnectionEditablePointsMidpointFillSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramConnectionEditablePointsMidpointFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramConnectionEditablePointsMidpointFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            // Stored as given with no clamping here, so any range limit rests with whatever reads
            // the settings.
            container.Opacity = value;
            return this;
        }
    }
}
