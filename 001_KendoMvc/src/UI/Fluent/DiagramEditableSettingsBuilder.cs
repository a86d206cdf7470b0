/*
 * Top-level fluent builder for the diagram's editing options. Each method hands one nested part of
 * the editable settings (Resize, Rotate or Tools) to its own builder or factory and runs the
 * caller's lambda on it immediately. Every change therefore lands in the single settings object
 * given to the constructor. The methods are independent and can be called in any order.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the editing options of the diagram: resizing, rotating and the tools of its toolbar.
    /// </summary>
    public class DiagramEditableSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// The diagram's editable settings, held by reference.
        /// </summary>
        private readonly DiagramEditableSettings<TShapeModel, TConnectionModel> container;

        public DiagramEditableSettingsBuilder(DiagramEditableSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramEditableSettingsBuilder<TShapeModel, TConnectionModel> Resize(Action<DiagramEditableResizeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Runs the lambda against container.Resize; calling Resize twice applies both lambdas
            // to the same object.
            configurator(new DiagramEditableResizeSettingsBuilder<TShapeModel, TConnectionModel>(container.Resize));
            return this;
        }

        public DiagramEditableSettingsBuilder<TShapeModel, TConnectionModel> Rotate(Action<DiagramEditableRotateSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Runs the lambda against container.Rotate in place.
            configurator(new DiagramEditableRotateSettingsBuilder<TShapeModel, TConnectionModel>(container.Rotate));
            return this;
        }

        public DiagramEditableSettingsBuilder<TShapeModel, TConnectionModel> Tools(Action<DiagramShapeEditableSettingsToolFactory<TShapeModel, TConnectionModel>> configurator)
        {
            // Uses the shape tool factory, not the connection one, over container.Tools, so the
            // tools set here are shape edit tools.
            configurator(new DiagramShapeEditableSettingsToolFactory<TShapeModel, TConnectionModel>(container.Tools));
            return this;
        }
    }
}
