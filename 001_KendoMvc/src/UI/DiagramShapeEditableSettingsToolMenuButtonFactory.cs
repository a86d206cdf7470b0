/*
 * Adds menu buttons to a shape's edit tool by appending new, empty buttons to a list the caller
 * owns and returning a builder over each one.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds the menu buttons of a shape's editing tool, in the order of the calls.
    /// </summary>
    public class DiagramShapeEditableSettingsToolMenuButtonFactory<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        private readonly List<DiagramShapeEditableSettingsToolMenuButton<TShapeModel, TConnectionModel>> container;

        public DiagramShapeEditableSettingsToolMenuButtonFactory(List<DiagramShapeEditableSettingsToolMenuButton<TShapeModel, TConnectionModel>> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Every call appends one more button, so list order is call order; the builder edits the
        /// same instance that was added.
        /// </summary>
        public virtual DiagramShapeEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Add()
        {
            var menuButton = new DiagramShapeEditableSettingsToolMenuButton<TShapeModel, TConnectionModel>();
            container.Add(menuButton);
            return new DiagramShapeEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel>(menuButton);
        }
    }
}
