/*
 * Adds menu buttons to a list supplied by the caller. Add appends a fresh
 * DiagramConnectionEditableSettingsToolMenuButton and returns a builder over it, so each call
 * yields one more entry and the builder edits that entry directly.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionEditableSettingsToolMenuButtonFactory<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly List<DiagramConnectionEditableSettingsToolMenuButton> container;

        public DiagramConnectionEditableSettingsToolMenuButtonFactory(List<DiagramConnectionEditableSettingsToolMenuButton> container)
        {
            this.container = container;
        }

        public virtual DiagramConnectionEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel> Add()
        {
            var toolMenuButton = new DiagramConnectionEditableSettingsToolMenuButton();
            container.Add(toolMenuButton);
            return new DiagramConnectionEditableSettingsToolMenuButtonBuilder<TShapeModel, TConnectionModel>(toolMenuButton);
        }
    }
}
