namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds the tools of the diagram's edit toolbar, in the order of the calls; Name picks a predefined tool.
    /// </summary>
    public class DiagramEditableSettingsToolFactory<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        private readonly List<DiagramEditableSettingsTool<TShapeModel, TConnectionModel>> container;

        public DiagramEditableSettingsToolFactory(List<DiagramEditableSettingsTool<TShapeModel, TConnectionModel>> container)
        {
            this.container = container;
        }

        public virtual DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Add()
        {
            var tool = new DiagramEditableSettingsTool<TShapeModel, TConnectionModel>();
            container.Add(tool);
            return new DiagramEditableSettingsToolBuilder<TShapeModel, TConnectionModel>(tool);
        }
    }
}
