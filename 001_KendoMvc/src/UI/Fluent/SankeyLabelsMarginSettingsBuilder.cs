using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLabelsMarginSettings"/>
    /// </summary>
    public class SankeyLabelsMarginSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The settings object is supplied by the caller and changed in place, so the chart sees
        /// every value without a copy step.
        /// </summary>
        private readonly SankeyLabelsMarginSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLabelsMarginSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLabelsMarginSettings"/> instance to configure.</param>
        public SankeyLabelsMarginSettingsBuilder(SankeyLabelsMarginSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLabelsMarginSettings.Left"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLabelsMarginSettingsBuilder Left(double value)
        {
            // Only Left and Right can be set through this builder; other margin sides are not
            // exposed here.
            container.Left = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLabelsMarginSettings.Right"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLabelsMarginSettingsBuilder Right(double value)
        {
            container.Right = value;

            return this;
        }
    }
}
