using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Represents the client-side (JSON) serialization of the Content virtual setting.
    /// </summary>
    public class MultiColumnComboBoxVirtualSettings
    {
        /// <summary>
        /// Processes the specified value.
        /// </summary>
        /// <returns>Serialized representation of the Content virtual setting.</returns>
        public Dictionary<string, object> Serialize()
        {
            // Public entry point. Subclasses change the output by overriding SerializeSettings.
            return SerializeSettings();
        }

        /// <summary>Gets or sets the value for virtual.itemHeight.
        ///
        /// Specifies the height of the items displayed by the ComboBox's popup list.
        /// </summary>
        /// <value>The virtual itemHeight.</value>
        public double? ItemHeight { get; set; }

        /// <summary>Gets or sets the value for virtual.mapValueTo.
        ///
        /// Indicates which property of the objects in the data set represents the value.
        /// </summary>
        /// <value>The virtual mapValueTo.</value>
        public string MapValueTo { get; set; }

        /// <summary>Gets or sets the value for virtual.valueMapper.
        ///
        /// Specifies the function to map a valueKey to the index of the item in the data source. The function expects a single parameter: a valueKey. valueMapper is used for filling the missing data item when using virtualization.</summary>
        /// <value>virtual.valueMapper.</value>
        public ClientHandlerDescriptor ValueMapper { get; set; }

        /// <summary>Gets or sets the value for virtual.enabled.
        ///
        /// Determines whether MultiColumnComboBox is going to render the items virtually. This option is useful when working with large data sources/JSON files.</summary>
        /// <value>virtual.enabled.</value>
        public bool? Enabled { get; set; }

        /// <summary>Gets or sets the <see cref="Kendo.Mvc.UI.MultiColumnComboBox">Kendo.Mvc.UI.MultiColumnComboBox</see> instance.</summary>
        /// <value>The target <see cref="Kendo.Mvc.UI.MultiColumnComboBox">Kendo.Mvc.UI.MultiColumnComboBox</see>.</value>
        public MultiColumnComboBox MultiColumnComboBox { get; set; }

        /// <summary>
        /// Serializes the Content virtual settings.
        /// </summary>
        /// <returns>Serialized representation of the Content virtual setting.</returns>
        protected virtual Dictionary<string, object> SerializeSettings()
        {

            // Only options that have a value are written. With nothing set, the result is an empty
            // dictionary.
            var json = new Dictionary<string, object>();

           // The item height is passed through as given. Zero or negative values are not rejected
           // here.
           if (ItemHeight.HasValue) {
               json["itemHeight"] = ItemHeight;
            }

            // A null field name is left out, so the client falls back to its own value mapping.
            if (MapValueTo?.HasValue() == true) {
                json["mapValueTo"] = MapValueTo;
            }

            // A null mapper counts as unset because of the false fallback, and the key is omitted.
            if (ValueMapper?.HasValue() ?? false) {
                json["valueMapper"] = ValueMapper;
            }

            return json;
        }
    }
}
