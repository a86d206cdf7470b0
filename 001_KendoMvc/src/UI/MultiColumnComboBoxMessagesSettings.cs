using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the client-side (JSON) serialization of the Content messages setting.
    /// </summary>
    public class MultiColumnComboBoxMessagesSettings
    {
        /// <summary>
        /// Processes the specified value.
        /// </summary>
        /// <returns>Serialized representation of the Content messages setting.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Public entry point. Subclasses change the output by overriding SerializeSettings.
            return SerializeSettings();
        }

        /// <summary>Gets or sets the value for messages.clear.
        ///
        /// Specifies the title of the clear button, displayed on hover.</summary>
        /// <value>messages.clear.</value>
        public string Clear { get; set; }

        /// <summary>Gets or sets the value for messages.noData.
        ///
        /// Specifies the text displayed when there are no items in the popup.</summary>
        /// <value>messages.noData.</value>
        public string NoData { get; set; }

        /// <summary>Gets or sets the <see cref="Kendo.Mvc.UI.MultiColumnComboBox">Kendo.Mvc.UI.MultiColumnComboBox</see> instance.</summary>
        /// <value>The target <see cref="Kendo.Mvc.UI.MultiColumnComboBox">Kendo.Mvc.UI.MultiColumnComboBox</see>.</value>
        public MultiColumnComboBox MultiColumnComboBox { get; set; }

        /// <summary>
        /// Serializes the Content messages settings.
        /// </summary>
        /// <returns>Serialized representation of the Content messages setting.</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {

            // Each message is added on its own, so setting one never forces the other to be
            // written.
            var json = new Dictionary<string, object>();

            // A null message is left out, so the widget keeps its own default text.
            if (Clear?.HasValue() == true) {
                json["clear"] = Clear;
            }

            // Same rule as clear: a null value means the key is omitted.
            if (NoData?.HasValue() == true) {
                json["noData"] = NoData;
            }

            return json;
        }
    }
}
