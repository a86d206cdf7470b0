/*
 * Fluent builder for resize handles under the pointer. Fill has two overloads that write to
 * different properties: the string one sets FillValue, and the lambda one edits the separate Fill
 * object through a fill builder. Stroke hands the hover Stroke object to its own builder. Lambdas
 * run once, immediately, against objects owned by the hover settings.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the resize handles under the pointer; Fill(string) writes the color alone.
    /// </summary>
    public class DiagramEditableResizeHandlesHoverSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Hover settings shared by reference with the parent resize-handles builder.
        /// </summary>
        private readonly DiagramEditableResizeHandlesHoverSettings<TShapeModel, TConnectionModel> container;

        public DiagramEditableResizeHandlesHoverSettingsBuilder(DiagramEditableResizeHandlesHoverSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramEditableResizeHandlesHoverSettingsBuilder<TShapeModel, TConnectionModel> Fill(string value)
        {
            // Writes FillValue only and leaves the Fill object untouched, so both overloads can
            // end up set on one settings object.
            container.FillValue = value;
            return this;
        }

        public DiagramEditableResizeHandlesHoverSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramEditableResizeHandlesHoverFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Edits container.Fill in place; FillValue is left as it was.
            configurator(new DiagramEditableResizeHandlesHoverFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }

        public DiagramEditableResizeHandlesHoverSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramEditableResizeHandlesHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Same immediate-lambda pattern, acting on the hover Stroke object.
            configurator(new DiagramEditableResizeHandlesHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }
    }
}
