using System.Collections.Generic;

using Kendo.Mvc;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Describes one data column for the wizard's JSON.
    /// </summary>
    public class ChartWizardDataColumn : JsonObject
    {
        public ChartWizardDataColumn()
        {
        }

        /// <summary>
        /// //// The field of data item that provides the value.
        /// </summary>
        public string Field { get; set; }

        /// <summary>
        /// //// The data column title.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// //// The value format.
        /// </summary>
        public string Format { get; internal set; }

        /// <summary>
        /// Only non-empty field and title strings are written, so unset values leave no key in the
        /// JSON and the browser script keeps its own defaults.
        /// </summary>
        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Field.HasValue())
            {
                json["field"] = this.Field;
            }

            if (Title.HasValue())
            {
                json["title"] = this.Title;
            }
        }
    }
}
