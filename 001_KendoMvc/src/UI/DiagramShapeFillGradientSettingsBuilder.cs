namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Configures the settings
    /// </summary>
    public class DiagramShapeFillGradientSettingsBuilder<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DiagramShapeFillGradientSettingsBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public DiagramShapeFillGradientSettingsBuilder(DiagramShapeFillGradientSettings<TShapeModel, TConnectionModel> settings)
        {
            // Every setter below writes straight into the gradient settings passed in.
            Guard.IsNotNull(settings, nameof(settings));

            Settings = settings;
        }

        /// <summary>
        ///  Sets the type.
        /// </summary>
        /// <param name="value">The type.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeFillGradientSettingsBuilder<TShapeModel, TConnectionModel> Type(DiagramGradientType value)
        {
            // The enum becomes its client string now, and Settings.Type holds only that string.
            Settings.Type = value.Serialize();

            return this;
        }

        /// <summary>
        ///  Sets the radius.
        /// </summary>
        /// <param name="value">The radius.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeFillGradientSettingsBuilder<TShapeModel, TConnectionModel> Radius(double value)
        {
            // Stored as given, with no range check.
            Settings.Radius = value;

            return this;
        }

        /// <summary>
        /// Configures the settings
        /// </summary>
        /// <param name="configurator">A lambda for configuring the settings.</param>
        public DiagramShapeFillGradientSettingsBuilder<TShapeModel, TConnectionModel> Stops(Action<DiagramShapeFillGradientSettingsStopFactory<TShapeModel, TConnectionModel>> configurator)
        {
            Guard.IsNotNull(configurator, nameof(configurator));

            // The factory is handed the Stops list itself, so the stops it configures are added to
            // these settings in order.
            configurator(new DiagramShapeFillGradientSettingsStopFactory<TShapeModel, TConnectionModel>(Settings.Stops));

            return this;
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>The settings.</value>
        protected DiagramShapeFillGradientSettings<TShapeModel, TConnectionModel> Settings
        {
            get;
        }
    }
}
