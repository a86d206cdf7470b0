/*
 * Appends tool entries to a list it shares with the editable settings and returns a builder for
 * each new entry. Edit, Delete and Custom all go through Add and differ only in the initial name.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Adds the tools of the default connection edit toolbar.
    /// </summary>
    public class DiagramConnectionDefaultsEditableSettingsToolFactory<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// This is the caller's list, not a copy; entries are added in call order.
        /// </summary>
        private readonly List<DiagramConnectionDefaultsEditableSettingsTool> container;

        public DiagramConnectionDefaultsEditableSettingsToolFactory(List<DiagramConnectionDefaultsEditableSettingsTool> container)
        {
            this.container = container;
        }

        /// <summary>
        /// The tool starts with a null name, so it gets a name only if Name is called on the
        /// returned builder.
        /// </summary>
        public virtual DiagramConnectionDefaultsEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Custom()
        {
            return Add(null);
        }

        public virtual DiagramConnectionDefaultsEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Edit()
        {
            return Add("edit");
        }

        public virtual DiagramConnectionDefaultsEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Delete()
        {
            return Add("delete");
        }

        /// <summary>
        /// Nothing stops duplicates: calling Edit() twice adds two entries named "edit".
        /// </summary>
        private DiagramConnectionDefaultsEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Add(string name)
        {
            var tool = new DiagramConnectionDefaultsEditableSettingsTool { Name = name };
            container.Add(tool);
            return new DiagramConnectionDefaultsEditableSettingsToolBuilder<TShapeModel, TConnectionModel>(tool);
        }
    }
}
