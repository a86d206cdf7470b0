/*
 * Adds tools to a shape's edit toolbar. Each method creates a tool, appends it to a list the
 * caller passes in and returns a builder over that tool for further options. The named methods fix
 * the tool's name; Custom leaves it null.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Adds the tools of a shape's edit toolbar: the predefined ones by name, or a custom one.
    /// </summary>
    public class DiagramShapeEditableSettingsToolFactory<TShapeModel, TConnectionModel>
        where TShapeModel : class
        where TConnectionModel : class
    {
        /// <summary>
        /// Shared with its owner, so tools added here appear there directly; it must not be null,
        /// since Add is called on it.
        /// </summary>
        private readonly List<DiagramShapeEditableSettingsTool<TShapeModel, TConnectionModel>> container;

        public DiagramShapeEditableSettingsToolFactory(List<DiagramShapeEditableSettingsTool<TShapeModel, TConnectionModel>> container)
        {
            this.container = container;
        }

        public virtual DiagramShapeEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Custom()
        {
            return Add(null);
        }

        public virtual DiagramShapeEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Edit()
        {
            return Add("edit");
        }

        public virtual DiagramShapeEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Delete()
        {
            return Add("delete");
        }

        public virtual DiagramShapeEditableSettingsToolBuilder<TShapeModel, TConnectionModel> RotateClockwise()
        {
            return Add("rotateClockwise");
        }

        public virtual DiagramShapeEditableSettingsToolBuilder<TShapeModel, TConnectionModel> RotateAnticlockwise()
        {
            return Add("rotateAnticlockwise");
        }

        /// <summary>
        /// No duplicate check: calling Edit twice appends two tools named edit. The builder wraps
        /// the same object that sits in the list, so what it sets lands in that list entry.
        /// </summary>
        private DiagramShapeEditableSettingsToolBuilder<TShapeModel, TConnectionModel> Add(string name)
        {
            var tool = new DiagramShapeEditableSettingsTool<TShapeModel, TConnectionModel> { Name = name };
            container.Add(tool);
            return new DiagramShapeEditableSettingsToolBuilder<TShapeModel, TConnectionModel>(tool);
        }
    }
}
