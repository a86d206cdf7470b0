/*
 * Fluent setters for the stroke of the resize handles outside hover. Color, DashType and Width
 * write into the Stroke object passed in by the handles builder, and each returns this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the stroke of the resize handles.
    /// </summary>
    public class DiagramEditableResizeHandlesStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Shared by reference with the handles settings' Stroke.
        /// </summary>
        private readonly DiagramEditableResizeHandlesStrokeSettings<TShapeModel, TConnectionModel> container;

        public DiagramEditableResizeHandlesStrokeSettingsBuilder(DiagramEditableResizeHandlesStrokeSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramEditableResizeHandlesStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramEditableResizeHandlesStrokeSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            // Enum-typed, so free-form dash strings cannot be set here.
            container.DashType = value;
            return this;
        }

        public DiagramEditableResizeHandlesStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            // Stored as given, with no range check.
            container.Width = value;
            return this;
        }
    }
}
