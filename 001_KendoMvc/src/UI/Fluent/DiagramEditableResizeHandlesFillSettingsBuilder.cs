/*
 * Fluent setters for the fill of the resize handles. Color and Opacity write into the settings
 * object handed in by the parent resize-handles builder, and each returns this builder so the two
 * can chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the fill of the resize handles.
    /// </summary>
    public class DiagramEditableResizeHandlesFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Shared with the parent's Fill object, so changes here are seen there.
        /// </summary>
        private readonly DiagramEditableResizeHandlesFillSettings<TShapeModel, TConnectionModel> container;

        public DiagramEditableResizeHandlesFillSettingsBuilder(DiagramEditableResizeHandlesFillSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramEditableResizeHandlesFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramEditableResizeHandlesFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            // Stored as given; this builder does not clamp opacity to any range.
            container.Opacity = value;
            return this;
        }
    }
}
