using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLegendLabelsMarginSettings"/>
    /// </summary>
    public class SankeyLegendLabelsMarginSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The margin object belongs to the legend labels settings and is changed in place, so no
        /// value has to be copied back afterwards.
        /// </summary>
        private readonly SankeyLegendLabelsMarginSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLegendLabelsMarginSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLegendLabelsMarginSettings"/> instance to configure.</param>
        public SankeyLegendLabelsMarginSettingsBuilder(SankeyLegendLabelsMarginSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendLabelsMarginSettings.Bottom"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendLabelsMarginSettingsBuilder Bottom(double value)
        {
            // Each side is set on its own; sides never set keep whatever value the settings object
            // already had.
            container.Bottom = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendLabelsMarginSettings.Left"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendLabelsMarginSettingsBuilder Left(double value)
        {
            container.Left = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendLabelsMarginSettings.Right"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendLabelsMarginSettingsBuilder Right(double value)
        {
            container.Right = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendLabelsMarginSettings.Top"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendLabelsMarginSettingsBuilder Top(double value)
        {
            container.Top = value;

            return this;
        }
    }
}
