using Kendo.Mvc.UI;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the border for the labels.
    /// </summary>
    public class ArcGaugeScaleLabelsBorderSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Setters mutate the passed settings in place, so the border options reach whatever object
        /// the caller handed in.
        /// </summary>
        private readonly ArcGaugeScaleLabelsBorderSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ArcGaugeScaleLabelsBorderSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public ArcGaugeScaleLabelsBorderSettingsBuilder(ArcGaugeScaleLabelsBorderSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the color of the border. Accepts a valid CSS color string, including hex and rgb.
        /// </summary>
        public ArcGaugeScaleLabelsBorderSettingsBuilder Color(string value)
        {
            // The color string is stored unchecked; an invalid CSS color is not rejected here.
            container.Color = value;
            return this;
        }

        /// <summary>
        /// Sets the opacity (0,1) of the border.
        /// </summary>
        public ArcGaugeScaleLabelsBorderSettingsBuilder Opacity(double value)
        {
            // No clamping is done, so values outside 0 to 1 are kept as given.
            container.Opacity = value;
            return this;
        }

        /// <summary>
        /// Sets the width in pixels of the border.
        /// </summary>
        public ArcGaugeScaleLabelsBorderSettingsBuilder Width(double value)
        {
            // Negative or zero widths are stored as given; nothing here guards the range.
            container.Width = value;
            return this;
        }
        /// <summary>
        /// Sets the dash type of the border.
        /// </summary>
        public ArcGaugeScaleLabelsBorderSettingsBuilder DashType(DashType value)
        {
            container.DashType = value;
            return this;
        }
    }

}
