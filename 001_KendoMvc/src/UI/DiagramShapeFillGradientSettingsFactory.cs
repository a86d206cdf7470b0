namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Configures the gradient of a shape's fill: the gradient builder over the fill's one gradient.
    /// </summary>
    public class DiagramShapeFillGradientSettingsFactory<TShapeModel, TConnectionModel> : DiagramShapeFillGradientSettingsBuilder<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        public DiagramShapeFillGradientSettingsFactory(DiagramShapeFillGradientSettings<TShapeModel, TConnectionModel> settings)
            : base(settings)
        {
        }
    }
}
