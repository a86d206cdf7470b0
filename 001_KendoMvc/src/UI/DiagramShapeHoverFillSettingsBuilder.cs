namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Linq.Expressions;

    /// <summary>
    /// Configures the settings
    /// </summary>
    public class DiagramShapeHoverFillSettingsBuilder<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DiagramShapeHoverFillSettingsBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public DiagramShapeHoverFillSettingsBuilder(DiagramShapeHoverFillSettings<TShapeModel, TConnectionModel> settings)
        {
            // Every setter below writes straight into the hover fill settings passed in.
            Guard.IsNotNull(settings, nameof(settings));

            Settings = settings;
        }

        /// <summary>
        ///  Sets the color.
        /// </summary>
        /// <param name="value">The color.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeHoverFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            // Stored as given; "color" is written only if HasValue reports a value.
            Settings.Color = value;

            return this;
        }

        /// <summary>
        ///  Sets the opacity.
        /// </summary>
        /// <param name="value">The opacity.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeHoverFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            // Not clamped here; the property comment expects 0 to 1.
            Settings.Opacity = value;

            return this;
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>The settings.</value>
        protected DiagramShapeHoverFillSettings<TShapeModel, TConnectionModel> Settings
        {
            get;
        }
    }
}
