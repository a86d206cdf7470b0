/*
 * Fluent builder for the rotation thumb. Enabled writes a bool into the rotate settings. Fill and
 * Stroke each hand one nested object to its own builder and run the caller's lambda on it at once.
 * The rotate settings come from the parent editable builder and are changed in place.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the rotation thumb of shapes; Enabled(false) writes "rotate": false.
    /// </summary>
    public class DiagramEditableRotateSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Rotate settings, held by reference.
        /// </summary>
        private readonly DiagramEditableRotateSettings<TShapeModel, TConnectionModel> container;

        public DiagramEditableRotateSettingsBuilder(DiagramEditableRotateSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramEditableRotateSettingsBuilder<TShapeModel, TConnectionModel> Enabled(bool value)
        {
            // Only flips this flag; any Fill or Stroke already set stays on the object.
            container.Enabled = value;
            return this;
        }

        public DiagramEditableRotateSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramEditableRotateFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The lambda edits container.Fill in place; repeated calls act on the same object.
            configurator(new DiagramEditableRotateFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }

        public DiagramEditableRotateSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramEditableRotateStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Same pattern for container.Stroke, whose builder offers Color and Width but no
            // DashType.
            configurator(new DiagramEditableRotateStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }
    }
}
