namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Sets the fill of a hovered shape: the hover fill builder under the name the hover builder uses.
    /// </summary>
    public class DiagramShapeHoverFillSettingsFactory<TShapeModel, TConnectionModel> : DiagramShapeHoverFillSettingsBuilder<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        public DiagramShapeHoverFillSettingsFactory(DiagramShapeHoverFillSettings<TShapeModel, TConnectionModel> settings)
            : base(settings)
        {
        }
    }
}
