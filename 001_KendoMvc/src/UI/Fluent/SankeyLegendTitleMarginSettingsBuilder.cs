using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLegendTitleMarginSettings"/>
    /// </summary>
    public class SankeyLegendTitleMarginSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The title margin object belongs to the legend title and is changed in place, so nothing
        /// needs copying back.
        /// </summary>
        private readonly SankeyLegendTitleMarginSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLegendTitleMarginSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLegendTitleMarginSettings"/> instance to configure.</param>
        public SankeyLegendTitleMarginSettingsBuilder(SankeyLegendTitleMarginSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitleMarginSettings.Bottom"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitleMarginSettingsBuilder Bottom(double value)
        {
            // Each side is set on its own; sides never set keep their current value.
            container.Bottom = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitleMarginSettings.Left"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitleMarginSettingsBuilder Left(double value)
        {
            container.Left = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitleMarginSettings.Right"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitleMarginSettingsBuilder Right(double value)
        {
            container.Right = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitleMarginSettings.Top"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitleMarginSettingsBuilder Top(double value)
        {
            container.Top = value;

            return this;
        }
    }
}
