namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Linq.Expressions;

    /// <summary>
    /// Configures the settings
    /// </summary>
    public class DiagramShapeFillGradientSettingsStopBuilder<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DiagramShapeFillGradientSettingsStopBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public DiagramShapeFillGradientSettingsStopBuilder(DiagramShapeFillGradientSettingsStop<TShapeModel, TConnectionModel> settings)
        {
            // Every setter below writes straight into the stop instance passed in.
            Guard.IsNotNull(settings, nameof(settings));

            Settings = settings;
        }

        /// <summary>
        ///  Sets the offset.
        /// </summary>
        /// <param name="value">The offset.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeFillGradientSettingsStopBuilder<TShapeModel, TConnectionModel> Offset(double value)
        {
            // No range check here; Offset is nullable, so 0 is still sent as an explicit value.
            Settings.Offset = value;

            return this;
        }

        /// <summary>
        ///  Sets the color.
        /// </summary>
        /// <param name="value">The color.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeFillGradientSettingsStopBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            // If no color is set, no "color" key is written for this stop.
            Settings.Color = value;

            return this;
        }

        /// <summary>
        ///  Sets the opacity.
        /// </summary>
        /// <param name="value">The opacity.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeFillGradientSettingsStopBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            // Not clamped here; the property comment expects a value from 0 to 1.
            Settings.Opacity = value;

            return this;
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>The settings.</value>
        protected DiagramShapeFillGradientSettingsStop<TShapeModel, TConnectionModel> Settings
        {
            get;
        }
    }
}
