namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.Extensions;
    using System.Linq.Expressions;

    /// <summary>
    /// Configures the settings
    /// </summary>
    public class DiagramShapeRotationSettingsBuilder<TShapeModel, TConnectionModel> where TShapeModel : class where TConnectionModel : class
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DiagramShapeRotationSettingsBuilder{TShapeModel, TConnectionModel}"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public DiagramShapeRotationSettingsBuilder(DiagramShapeRotationSettings<TShapeModel, TConnectionModel> settings)
        {
            // The setter below writes straight into the rotation settings passed in.
            Guard.IsNotNull(settings, nameof(settings));

            Settings = settings;
        }

        /// <summary>
        ///  Sets the angle.
        /// </summary>
        /// <param name="value">The angle.</param>
        /// <returns>The builder.</returns>
        public DiagramShapeRotationSettingsBuilder<TShapeModel, TConnectionModel> Angle(double value)
        {
            // Stored as given with no normalization, so 450 stays 450 rather than becoming 90.
            Settings.Angle = value;

            return this;
        }

        /// <summary>
        /// Gets the settings.
        /// </summary>
        /// <value>The settings.</value>
        protected DiagramShapeRotationSettings<TShapeModel, TConnectionModel> Settings
        {
            get;
        }
    }
}
