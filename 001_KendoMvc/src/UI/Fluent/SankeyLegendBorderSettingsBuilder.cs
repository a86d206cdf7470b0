using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLegendBorderSettings"/>
    /// </summary>
    public class SankeyLegendBorderSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The legend border object is shared with its owner and changed in place; the last call to
        /// each setter wins.
        /// </summary>
        private readonly SankeyLegendBorderSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLegendBorderSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLegendBorderSettings"/> instance to configure.</param>
        public SankeyLegendBorderSettingsBuilder(SankeyLegendBorderSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendBorderSettings.Color"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendBorderSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendBorderSettings.Width"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendBorderSettingsBuilder Width(double value)
        {
            // The width is stored as given; zero or negative values are not rejected here.
            container.Width = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendBorderSettings.DashType"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendBorderSettingsBuilder DashType(DashType value)
        {
            container.DashType = value;

            return this;
        }
    }
}
