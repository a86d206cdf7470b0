/*
 * Adds tool buttons to a list owned by the caller. Each Add call creates an empty
 * DiagramConnectionEditableSettingsToolButton, appends it and returns a builder over that same
 * object, so later builder calls change the list entry in place.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionEditableSettingsToolButtonFactory<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly List<DiagramConnectionEditableSettingsToolButton> container;

        public DiagramConnectionEditableSettingsToolButtonFactory(List<DiagramConnectionEditableSettingsToolButton> container)
        {
            this.container = container;
        }

        public virtual DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel> Add()
        {
            var toolButton = new DiagramConnectionEditableSettingsToolButton();
            container.Add(toolButton);
            return new DiagramConnectionEditableSettingsToolButtonBuilder<TShapeModel, TConnectionModel>(toolButton);
        }
    }
}
