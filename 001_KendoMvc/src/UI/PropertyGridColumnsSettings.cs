/*
 * Groups the field and value column settings of the property grid. Each one is written as a nested
 * object only when it produces keys. For example, setting only the value column's Width to 200
 * gives {"valueColumn": {"width": 200}}. The grid then drops the whole "columns" key when neither
 * column has any options set.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The columns of the property grid. Each option is written only when it is set.
    /// </summary>
    public class PropertyGridColumnsSettings : JsonObject
    {
        public PropertyGridColumnsSettings()
        {
            // Both columns start non-null, so Serialize can call ToJson on each one without a
            // check.
            FieldColumn = new PropertyGridColumnsFieldColumnSettings();
            ValueColumn = new PropertyGridColumnsValueColumnSettings();
        }

        public PropertyGridColumnsFieldColumnSettings FieldColumn { get; set; }

        public PropertyGridColumnsValueColumnSettings ValueColumn { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            var fieldColumn = FieldColumn.ToJson();
            // An unset column yields an empty dictionary and is left out rather than written as
            // {}.
            if (fieldColumn.Any())
            {
                json["fieldColumn"] = fieldColumn;
            }

            var valueColumn = ValueColumn.ToJson();
            if (valueColumn.Any())
            {
                json["valueColumn"] = valueColumn;
            }
        }
    }
}
