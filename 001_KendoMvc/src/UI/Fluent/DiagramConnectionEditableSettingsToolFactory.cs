/*
 * Adds connection-editing tools to a caller-owned list, one new
 * DiagramConnectionEditableSettingsTool per call. Each method returns a builder over the object
 * just appended, so its settings can still be changed after it is listed.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class DiagramConnectionEditableSettingsToolFactory<TShapeModel, TConnectionModel> : IHideObjectMembers
        where TShapeModel : class
        where TConnectionModel : class
    {
        private readonly List<DiagramConnectionEditableSettingsTool> container;

        public DiagramConnectionEditableSettingsToolFactory(List<DiagramConnectionEditableSettingsTool> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Leaves Name unset, unlike Edit and Delete, so the tool's identity comes only from later
        /// builder calls.
        /// </summary>
        public virtual DiagramConnectionEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Custom()
        {
            var connectionTool = new DiagramConnectionEditableSettingsTool();

            container.Add(connectionTool);

            return new DiagramConnectionEditableSettingsToolBuilder<TShapeModel, TConnectionModel>(connectionTool);
        }

        /// <summary>
        /// Presets Name to edit before appending. Nothing here prevents a second edit entry if this
        /// is called twice.
        /// </summary>
        public virtual DiagramConnectionEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Edit()
        {
            var connectionTool = new DiagramConnectionEditableSettingsTool()
            {
                Name = "edit"
            };

            container.Add(connectionTool);

            return new DiagramConnectionEditableSettingsToolBuilder<TShapeModel, TConnectionModel>(connectionTool);
        }

        /// <summary>
        /// Same steps as Edit, with Name preset to delete.
        /// </summary>
        public virtual DiagramConnectionEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Delete()
        {
            var connectionTool = new DiagramConnectionEditableSettingsTool()
            {
                Name = "delete"
            };

            container.Add(connectionTool);

            return new DiagramConnectionEditableSettingsToolBuilder<TShapeModel, TConnectionModel>(connectionTool);
        }
    }
}
