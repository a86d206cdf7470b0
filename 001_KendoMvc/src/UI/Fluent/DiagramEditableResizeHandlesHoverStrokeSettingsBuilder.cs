/*
 * Fluent setters for the stroke of resize handles under the pointer. Color, DashType and Width
 * each write into the hover Stroke object given to the constructor and return this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the stroke of the resize handles under the pointer.
    /// </summary>
    public class DiagramEditableResizeHandlesHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// The hover settings' Stroke object, held by reference.
        /// </summary>
        private readonly DiagramEditableResizeHandlesHoverStrokeSettings<TShapeModel, TConnectionModel> container;

        public DiagramEditableResizeHandlesHoverStrokeSettingsBuilder(DiagramEditableResizeHandlesHoverStrokeSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramEditableResizeHandlesHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramEditableResizeHandlesHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            // Enum-typed, so only DiagramDashType values can be set.
            container.DashType = value;
            return this;
        }

        public DiagramEditableResizeHandlesHoverStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            // Stored as given; this builder does no range check.
            container.Width = value;
            return this;
        }
    }
}
