using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLabelsOffsetSettings"/>
    /// </summary>
    public class SankeyLabelsOffsetSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The settings object is changed in place, so values set here are seen by the owner of the
        /// same instance.
        /// </summary>
        private readonly SankeyLabelsOffsetSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLabelsOffsetSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLabelsOffsetSettings"/> instance to configure.</param>
        public SankeyLabelsOffsetSettingsBuilder(SankeyLabelsOffsetSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLabelsOffsetSettings.Left"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLabelsOffsetSettingsBuilder Left(double value)
        {
            // The offset is stored as given, with no range check, so a negative value is passed on
            // unchanged.
            container.Left = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLabelsOffsetSettings.Top"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLabelsOffsetSettingsBuilder Top(double value)
        {
            container.Top = value;

            return this;
        }
    }
}
