using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent API for configuring <see cref="SankeyLabelsStrokeSettings"/>
    /// </summary>
    public class SankeyLabelsStrokeSettingsBuilder : IHideObjectMembers
    {
        /// <summary>
        /// The settings object is changed in place; nothing is validated, so strings such as colors
        /// or line joins are stored exactly as written.
        /// </summary>
        private readonly SankeyLabelsStrokeSettings container;

        /// <summary>
        ///  Initializes a new instance of the <see cref="SankeyLabelsStrokeSettingsBuilder" /> class.
        /// </summary>
        /// <param name="settings">The <see cref="SankeyLabelsStrokeSettings"/> instance to configure.</param>
        public SankeyLabelsStrokeSettingsBuilder(SankeyLabelsStrokeSettings settings)
        {
            container = settings;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLabelsStrokeSettings.Color"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLabelsStrokeSettingsBuilder Color(string value)
        {
            container.Color = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLabelsStrokeSettings.LineJoin"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLabelsStrokeSettingsBuilder LineJoin(string value)
        {
            // LineJoin is a free string, not an enum, so a misspelled value passes through here
            // without error.
            container.LineJoin = value;

            return this;
        }
        /// <summary>
        /// Sets the <see cref="SankeyLabelsStrokeSettings.Width"/> property value.
        /// </summary>
        /// <param name="value">The value to set.</param>
        public SankeyLabelsStrokeSettingsBuilder Width(double value)
        {
            container.Width = value;

            return this;
        }
    }
}
