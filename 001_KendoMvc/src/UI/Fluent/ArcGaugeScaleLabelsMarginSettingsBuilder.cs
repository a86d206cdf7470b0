using Kendo.Mvc.UI;

namespace Kendo.Mvc.UI.Fluent
{
      /// <summary>
    /// ArcGaugeScaleLabelsMarginSettingsBuilder.
    /// </summary>
    public class ArcGaugeScaleLabelsMarginSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Each side is set independently and the others are left untouched, so calling only Top
        /// keeps the other margins at their defaults.
        /// </summary>
        private readonly ArcGaugeScaleLabelsMarginSettings container;

        /// <summary>
        /// Initializes a new instance of the <see cref="ArcGaugeScaleLabelsMarginSettingsBuilder"/> class.
        /// </summary>
        /// <param name="settings">The settings.</param>
        public ArcGaugeScaleLabelsMarginSettingsBuilder(ArcGaugeScaleLabelsMarginSettings settings)
        {
            // The settings object is shared with the caller, so changes here are visible through
            // it.
            container = settings;
        }

        /// <summary>
        /// Specifies the top margin of the label. By default the margin is 2.
        /// </summary>
        public ArcGaugeScaleLabelsMarginSettingsBuilder Top(double value)
        {
            // Any double is accepted, including negative values; no range check is made.
            container.Top = value;
            return this;
        }

        /// <summary>
        /// Specifies the bottom margin of the label. By default the margin is 2.
        /// </summary>
        public ArcGaugeScaleLabelsMarginSettingsBuilder Bottom(double value)
        {
            container.Bottom = value;
            return this;
        }

        /// <summary>
        /// Specifies the left margin of the label. By default the margin is 2.
        /// </summary>
        public ArcGaugeScaleLabelsMarginSettingsBuilder Left(double value)
        {
            container.Left = value;
            return this;
        }
        /// <summary>
        /// Specifies the right margin of the label. By default the margin is 2.
        /// </summary>
        public ArcGaugeScaleLabelsMarginSettingsBuilder Right(double value)
        {
            container.Right = value;
            return this;
        }
    }
}
