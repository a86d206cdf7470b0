/*
 * Fluent builder for the resize handles. Scalar setters (FillValue via Fill(string), Height,
 * Width) write straight into the handles settings. The lambda overloads each wrap one nested
 * object (Fill, Hover, Stroke) in its own builder and run the lambda at once. Hover leads to a
 * builder with the same shape, whose fill and stroke are objects separate from the ones here.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the resize handles; Fill(string) writes the color alone.
    /// </summary>
    public class DiagramEditableResizeHandlesSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// The handles settings from the parent resize builder, shared by reference.
        /// </summary>
        private readonly DiagramEditableResizeHandlesSettings<TShapeModel, TConnectionModel> container;

        public DiagramEditableResizeHandlesSettingsBuilder(DiagramEditableResizeHandlesSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramEditableResizeHandlesSettingsBuilder<TShapeModel, TConnectionModel> Fill(string value)
        {
            // Sets FillValue only; the Fill object configured by the lambda overload is a
            // different property and is not cleared.
            container.FillValue = value;
            return this;
        }

        public DiagramEditableResizeHandlesSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramEditableResizeHandlesFillSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // The lambda edits container.Fill in place through a new fill builder; calling it
            // twice applies both lambdas to the same object.
            configurator(new DiagramEditableResizeHandlesFillSettingsBuilder<TShapeModel, TConnectionModel>(container.Fill));
            return this;
        }

        public DiagramEditableResizeHandlesSettingsBuilder<TShapeModel, TConnectionModel> Height(double value)
        {
            // Stored as given; Height and Width are independent and neither is checked here.
            container.Height = value;
            return this;
        }

        public DiagramEditableResizeHandlesSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            container.Width = value;
            return this;
        }

        public DiagramEditableResizeHandlesSettingsBuilder<TShapeModel, TConnectionModel> Hover(Action<DiagramEditableResizeHandlesHoverSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Hands over container.Hover, so anything set inside this lambda lands in the hover
            // settings, not in this object's own Fill or Stroke.
            configurator(new DiagramEditableResizeHandlesHoverSettingsBuilder<TShapeModel, TConnectionModel>(container.Hover));
            return this;
        }

        public DiagramEditableResizeHandlesSettingsBuilder<TShapeModel, TConnectionModel> Stroke(Action<DiagramEditableResizeHandlesStrokeSettingsBuilder<TShapeModel, TConnectionModel>> configurator)
        {
            // Edits the non-hover Stroke object; the hover stroke is reached only through Hover.
            configurator(new DiagramEditableResizeHandlesStrokeSettingsBuilder<TShapeModel, TConnectionModel>(container.Stroke));
            return this;
        }
    }
}
