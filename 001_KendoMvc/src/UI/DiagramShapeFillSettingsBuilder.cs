namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Configures the settings
    /// </summary>
    public class DiagramShapeFillSettingsBuilder<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DiagramShapeFillSettingsBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public DiagramShapeFillSettingsBuilder(DiagramShapeFillSettings<TShapeModel, TConnectionModel> settings)
        {
            // Every setter below writes straight into the fill settings passed in.
            Guard.IsNotNull(settings, nameof(settings));

            Settings = settings;
        }

        /// <summary>
        ///  Sets the color.
        /// </summary>
        /// <param name="value">The color.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeFillSettingsBuilder<TShapeModel, TConnectionModel> Color(string value)
        {
            Settings.Color = value;

            return this;
        }

        /// <summary>
        ///  Sets the opacity.
        /// </summary>
        /// <param name="value">The opacity.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeFillSettingsBuilder<TShapeModel, TConnectionModel> Opacity(double value)
        {
            // Not clamped here; the property comment expects 0 to 1.
            Settings.Opacity = value;

            return this;
        }

        /// <summary>
        /// Configures the settings
        /// </summary>
        /// <param name="configurator">A lambda for configuring the settings.</param>
        public DiagramShapeFillSettingsBuilder<TShapeModel, TConnectionModel> Gradient(Action<DiagramShapeFillGradientSettingsFactory<TShapeModel, TConnectionModel>> configurator)
        {
            Guard.IsNotNull(configurator, nameof(configurator));

            // Gradient is a get-only object that always exists, so repeated calls keep configuring
            // the same gradient in place.
            configurator(new DiagramShapeFillGradientSettingsFactory<TShapeModel, TConnectionModel>(Settings.Gradient));

            return this;
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>The settings.</value>
        protected DiagramShapeFillSettings<TShapeModel, TConnectionModel> Settings
        {
            get;
        }
    }
}
