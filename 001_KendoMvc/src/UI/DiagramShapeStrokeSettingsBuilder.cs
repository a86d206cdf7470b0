namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Linq.Expressions;

    /// <summary>
    /// Configures the settings
    /// </summary>
    public class DiagramShapeStrokeSettingsBuilder<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DiagramShapeStrokeSettingsBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public DiagramShapeStrokeSettingsBuilder(DiagramShapeStrokeSettings<TShapeModel, TConnectionModel> settings)
        {
            // Every setter below writes straight into the stroke settings passed in.
            Guard.IsNotNull(settings, nameof(settings));

            Settings = settings;
        }

        /// <summary>
        ///  Sets the color.
        /// </summary>
        /// <param name="value">The color.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeStrokeSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            Settings.Color = value;

            return this;
        }

        /// <summary>
        ///  Sets the dash type.
        /// </summary>
        /// <param name="value">The dash type.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeStrokeSettingsBuilder<TShapeModel, TConnectionModel> DashType(DiagramDashType value)
        {
            // Unlike the tool builder, the enum is stored as is and turned into a string only in
            // SerializeSettings.
            Settings.DashType = value;

            return this;
        }

        /// <summary>
        ///  Sets the width.
        /// </summary>
        /// <param name="value">The width.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeStrokeSettingsBuilder<TShapeModel, TConnectionModel> Width(double value)
        {
            // Stored as given, with no range check on the width.
            Settings.Width = value;

            return this;
        }

        /// <summary>
        ///  Sets the line cap.
        /// </summary>
        /// <param name="value">The line cap.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeStrokeSettingsBuilder<TShapeModel, TConnectionModel> LineCap(DiagramStrokeLineCap value)
        {
            // Kept as the enum; it is converted to a string only at serialization.
            Settings.LineCap = value;

            return this;
        }

        /// <summary>
        ///  Sets the line join.
        /// </summary>
        /// <param name="value">The line join.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeStrokeSettingsBuilder<TShapeModel, TConnectionModel> LineJoin(DiagramStrokeLineJoin value)
        {
            // Kept as the enum; it is converted to a string only at serialization.
            Settings.LineJoin = value;

            return this;
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>The settings.</value>
        protected DiagramShapeStrokeSettings<TShapeModel, TConnectionModel> Settings
        {
            get;
        }
    }
}
