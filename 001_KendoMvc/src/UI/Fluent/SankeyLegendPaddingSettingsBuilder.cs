using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLegendPaddingSettings"/>
    /// </summary>
    public class SankeyLegendPaddingSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The legend padding object is shared with its owner and changed in place; the last call
        /// to each side wins.
        /// </summary>
        private readonly SankeyLegendPaddingSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLegendPaddingSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLegendPaddingSettings"/> instance to configure.</param>
        public SankeyLegendPaddingSettingsBuilder(SankeyLegendPaddingSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendPaddingSettings.Bottom"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendPaddingSettingsBuilder Bottom(double value)
        {
            // The sides are independent, so setting one never resets the others.
            container.Bottom = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendPaddingSettings.Left"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendPaddingSettingsBuilder Left(double value)
        {
            container.Left = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendPaddingSettings.Right"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendPaddingSettingsBuilder Right(double value)
        {
            container.Right = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLegendPaddingSettings.Top"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLegendPaddingSettingsBuilder Top(double value)
        {
            container.Top = value;

            return this;
        }
    }
}
