/*
 * Fluent setters for the fill of resize handles under the pointer. It has the same shape as the
 * plain handles fill builder but writes into the hover settings' Fill object. That object is
 * handed in by the hover builder's Fill lambda overload.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the fill of the resize handles under the pointer.
    /// </summary>
    public class DiagramEditableResizeHandlesHoverFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Held by reference; it is the same object as the hover settings' Fill.
        /// </summary>
        private readonly DiagramEditableResizeHandlesHoverFillSettings<TShapeModel, TConnectionModel> container;

        public DiagramEditableResizeHandlesHoverFillSettingsBuilder(DiagramEditableResizeHandlesHoverFillSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramEditableResizeHandlesHoverFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramEditableResizeHandlesHoverFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            // Stored as given, with no clamping to a range in this builder.
            container.Opacity = value;
            return this;
        }
    }
}
