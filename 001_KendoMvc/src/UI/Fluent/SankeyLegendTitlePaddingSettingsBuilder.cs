using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLegendTitlePaddingSettings"/>
    /// </summary>
    public class SankeyLegendTitlePaddingSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The title padding object belongs to the legend title and is changed in place, so nothing
        /// needs copying back.
        /// </summary>
        private readonly SankeyLegendTitlePaddingSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLegendTitlePaddingSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLegendTitlePaddingSettings"/> instance to configure.</param>
        public SankeyLegendTitlePaddingSettingsBuilder(SankeyLegendTitlePaddingSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitlePaddingSettings.Bottom"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitlePaddingSettingsBuilder Bottom(double value)
        {
            // Each side is set on its own; sides never set keep their current value.
            container.Bottom = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitlePaddingSettings.Left"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitlePaddingSettingsBuilder Left(double value)
        {
            container.Left = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitlePaddingSettings.Right"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitlePaddingSettingsBuilder Right(double value)
        {
            container.Right = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitlePaddingSettings.Top"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitlePaddingSettingsBuilder Top(double value)
        {
            container.Top = value;

            return this;
        }
    }
}
