using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLegendTitleBorderSettings"/>
    /// </summary>
    public class SankeyLegendTitleBorderSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The title border object is shared with the legend title settings and changed in place;
        /// the last call to each setter wins.
        /// </summary>
        private readonly SankeyLegendTitleBorderSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLegendTitleBorderSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLegendTitleBorderSettings"/> instance to configure.</param>
        public SankeyLegendTitleBorderSettingsBuilder(SankeyLegendTitleBorderSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitleBorderSettings.Color"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitleBorderSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitleBorderSettings.Width"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitleBorderSettingsBuilder Width(double value)
        {
            // The width is stored as given, with no range check.
            container.Width = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendTitleBorderSettings.DashType"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendTitleBorderSettingsBuilder DashType(DashType value)
        {
            container.DashType = value;

            return this;
        }
    }
}
