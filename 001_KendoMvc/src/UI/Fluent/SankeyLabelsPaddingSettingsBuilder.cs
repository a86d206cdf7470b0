using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLabelsPaddingSettings"/>
    /// </summary>
    public class SankeyLabelsPaddingSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The settings object is shared with its owner and changed in place; calls may come in any
        /// order and the last value for a side wins.
        /// </summary>
        private readonly SankeyLabelsPaddingSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLabelsPaddingSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLabelsPaddingSettings"/> instance to configure.</param>
        public SankeyLabelsPaddingSettingsBuilder(SankeyLabelsPaddingSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLabelsPaddingSettings.Bottom"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLabelsPaddingSettingsBuilder Bottom(double value)
        {
            // No side depends on another, so setting one side leaves the other three exactly as
            // they were.
            container.Bottom = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLabelsPaddingSettings.Left"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLabelsPaddingSettingsBuilder Left(double value)
        {
            container.Left = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLabelsPaddingSettings.Right"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLabelsPaddingSettingsBuilder Right(double value)
        {
            container.Right = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLabelsPaddingSettings.Top"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLabelsPaddingSettingsBuilder Top(double value)
        {
            container.Top = value;

            return this;
        }
    }
}
