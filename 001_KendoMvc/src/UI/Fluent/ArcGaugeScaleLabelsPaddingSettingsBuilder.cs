using Kendo.Mvc.UI;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// ArcGaugeScaleLabelsPaddingSettingsBuilder.
    /// </summary>
    public class ArcGaugeScaleLabelsPaddingSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Each side is written separately; sides never set keep whatever the settings object
        /// already holds.
        /// </summary>
        private readonly ArcGaugeScaleLabelsPaddingSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ArcGaugeScaleLabelsPaddingSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public ArcGaugeScaleLabelsPaddingSettingsBuilder(ArcGaugeScaleLabelsPaddingSettings settings)
        {
            // The settings object is kept by reference, so padding set here changes the caller's
            // instance directly.
            container = settings;
        }

        /// <summary>
        /// Specifies the padding of the labels from the top.
        /// </summary>
        /// <param name="value">The <see cref="double"/> value for the padding, defaults to 2 pixels.</param>
        public ArcGaugeScaleLabelsPaddingSettingsBuilder Top(double value)
        {
            // The value is stored without validation, so negative or non-finite doubles pass
            // through.
            container.Top = value;
            return this;
        }

        /// <summary>
        /// Specifies the padding of the labels from the bottom.
        /// </summary>
        /// <param name="value">The <see cref="double"/> value for the padding, defaults to 2 pixels.</param>
        public ArcGaugeScaleLabelsPaddingSettingsBuilder Bottom(double value)
        {
            container.Bottom = value;
            return this;
        }

        /// <summary>
        /// Specifies the padding of the labels from the left.
        /// </summary>
        /// <param name="value">The <see cref="double"/> value for the padding, defaults to 2 pixels.</param>
        public ArcGaugeScaleLabelsPaddingSettingsBuilder Left(double value)
        {
            container.Left = value;
            return this;
        }

        /// <summary>
        /// Specifies the padding of the labels from the right.
        /// </summary>
        /// <param name="value">The <see cref="double"/> value for the padding, defaults to 2 pixels.</param>
        public ArcGaugeScaleLabelsPaddingSettingsBuilder Right(double value)
        {
            container.Right = value;
            return this;
        }

    }
}
