using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLegendMarginSettings"/>
    /// </summary>
    public class SankeyLegendMarginSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The legend margin object is shared with its owner and changed in place; the last call to
        /// each side wins.
        /// </summary>
        private readonly SankeyLegendMarginSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLegendMarginSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLegendMarginSettings"/> instance to configure.</param>
        public SankeyLegendMarginSettingsBuilder(SankeyLegendMarginSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendMarginSettings.Bottom"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendMarginSettingsBuilder Bottom(double value)
        {
            // The sides are independent, so setting one never resets the others.
            container.Bottom = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendMarginSettings.Left"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendMarginSettingsBuilder Left(double value)
        {
            container.Left = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendMarginSettings.Right"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendMarginSettingsBuilder Right(double value)
        {
            container.Right = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendMarginSettings.Top"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendMarginSettingsBuilder Top(double value)
        {
            container.Top = value;

            return this;
        }
    }
}
