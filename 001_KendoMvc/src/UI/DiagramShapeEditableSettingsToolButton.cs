namespace Kendo.Mvc.UI
{
    /// <summary>
    /// A button of a shape's edit tool: the diagram tool button under the name the shape tool uses.
    /// </summary>
    public class DiagramShapeEditableSettingsToolButton<TShapeModel, TConnectionModel> : DiagramEditableSettingsToolButton<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
    }
}
