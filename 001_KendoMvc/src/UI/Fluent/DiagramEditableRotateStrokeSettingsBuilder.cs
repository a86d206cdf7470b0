/*
 * Fluent setters for the stroke of the rotation thumb. Color and Width write into the Stroke
 * object handed in by the rotate builder, and each returns this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the stroke of the rotation thumb.
    /// </summary>
    public class DiagramEditableRotateStrokeSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Shared by reference with the rotate settings' Stroke.
        /// </summary>
        private readonly DiagramEditableRotateStrokeSettings<TShapeModel, TConnectionModel> container;

        public DiagramEditableRotateStrokeSettingsBuilder(DiagramEditableRotateStrokeSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramEditableRotateStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramEditableRotateStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            // Stored as given; this builder does no range check.
            container.Width = value;
            return this;
        }
    }
}
