using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLegendLabelsPaddingSettings"/>
    /// </summary>
    public class SankeyLegendLabelsPaddingSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The padding object belongs to the legend labels settings and is changed in place, so no
        /// value has to be copied back afterwards.
        /// </summary>
        private readonly SankeyLegendLabelsPaddingSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLegendLabelsPaddingSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLegendLabelsPaddingSettings"/> instance to configure.</param>
        public SankeyLegendLabelsPaddingSettingsBuilder(SankeyLegendLabelsPaddingSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendLabelsPaddingSettings.Bottom"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendLabelsPaddingSettingsBuilder Bottom(double value)
        {
            // Each side is set on its own; sides never set keep whatever value the settings object
            // already had.
            container.Bottom = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendLabelsPaddingSettings.Left"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendLabelsPaddingSettingsBuilder Left(double value)
        {
            container.Left = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendLabelsPaddingSettings.Right"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendLabelsPaddingSettingsBuilder Right(double value)
        {
            container.Right = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendLabelsPaddingSettings.Top"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendLabelsPaddingSettingsBuilder Top(double value)
        {
            container.Top = value;

            return this;
        }
    }
}
