using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLabelsBorderSettings"/>
    /// </summary>
    public class SankeyLabelsBorderSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Each setter writes straight into this shared settings object and returns the builder; a
        /// later call to the same setter overwrites an earlier one.
        /// </summary>
        private readonly SankeyLabelsBorderSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLabelsBorderSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLabelsBorderSettings"/> instance to configure.</param>
        public SankeyLabelsBorderSettingsBuilder(SankeyLabelsBorderSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLabelsBorderSettings.Color"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLabelsBorderSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLabelsBorderSettings.Width"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLabelsBorderSettingsBuilder Width(double value)
        {
            // The width is stored as given; zero and negative values are not checked here.
            container.Width = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLabelsBorderSettings.DashType"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLabelsBorderSettingsBuilder DashType(DashType value)
        {
            // The enum value is stored as is; how it is written out is decided where the settings
            // are serialized.
            container.DashType = value;

            return this;
        }
    }
}
