namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System;
    using System.Linq.Expressions;

    /// <summary>
    /// Configures the settings
    /// </summary>
    public class DiagramShapeHoverSettingsBuilder<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DiagramShapeHoverSettingsBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public DiagramShapeHoverSettingsBuilder(DiagramShapeHoverSettings<TShapeModel, TConnectionModel> settings)
        {
            // Every setter below writes straight into the hover settings passed in.
            Guard.IsNotNull(settings, nameof(settings));

            Settings = settings;
        }

        /// <summary>
        ///  Sets the fill.
        /// </summary>
        /// <param name="value">The fill.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeHoverSettingsBuilder<TShapeModel, TConnectionModel> Fill(string value)
        {
            // The plain string form of "fill". When it is set it is serialized in place of
            // anything configured through the Fill(configurator) overload, whatever the call
            // order.
            Settings.FillValue = value;

            return this;
        }

        /// <summary>
        /// Configures the settings
        /// </summary>
        /// <param name="configurator">A lambda for configuring the settings.</param>
        public DiagramShapeHoverSettingsBuilder<TShapeModel, TConnectionModel> Fill(Action<DiagramShapeHoverFillSettingsFactory<TShapeModel, TConnectionModel>> configurator)
        {
            Guard.IsNotNull(configurator, nameof(configurator));

            // Configures the object form of "fill", which is ignored at serialization whenever a
            // string fill has been set.
            configurator(new DiagramShapeHoverFillSettingsFactory<TShapeModel, TConnectionModel>(Settings.Fill));

            return this;
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>The settings.</value>
        protected DiagramShapeHoverSettings<TShapeModel, TConnectionModel> Settings
        {
            get;
        }
    }
}
