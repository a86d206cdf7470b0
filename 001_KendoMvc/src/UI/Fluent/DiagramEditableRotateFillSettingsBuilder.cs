/*
 * Fluent setters for the fill of the rotation thumb. Color and Opacity write into the Fill object
 * passed in by the rotate builder, and each returns this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets the fill of the rotation thumb.
    /// </summary>
    public class DiagramEditableRotateFillSettingsBuilder<TShapeModel, TConnectionModel> : IHideObjectMembers where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Shared with the rotate settings' Fill object.
        /// </summary>
        private readonly DiagramEditableRotateFillSettings<TShapeModel, TConnectionModel> container;

        public DiagramEditableRotateFillSettingsBuilder(DiagramEditableRotateFillSettings<TShapeModel, TConnectionModel> settings)
        {
            container = settings;
        }

        public DiagramEditableRotateFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            container.Color = value;
            return this;
        }

        public DiagramEditableRotateFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            // Stored as given, with no clamping in this builder.
            container.Opacity = value;
            return this;
        }
    }
}
