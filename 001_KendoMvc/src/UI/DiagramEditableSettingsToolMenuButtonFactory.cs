namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds the menu buttons of a tool of the diagram's toolbar, in the order of the calls.
    /// </summary>
    public class DiagramEditableSettingsToolMenuButtonFactory<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        private readonly List<DiagramEditableSettingsToolMenuButton<TShapeModel, TConnectionModel>> container;

        public DiagramEditableSettingsToolMenuButtonFactory(List<DiagramEditableSettingsToolMenuButton<TShapeModel, TConnectionModel>> container)
        {
            this.container = container;
        }

        public virtual DiagramEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Add()
        {
            var menuButton = new DiagramEditableSettingsToolMenuButton<TShapeModel, TConnectionModel>();
            container.Add(menuButton);
            return new DiagramEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel>(menuButton);
        }
    }
}
