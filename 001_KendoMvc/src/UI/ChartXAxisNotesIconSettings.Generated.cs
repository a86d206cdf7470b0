/*
 * Serializes an x-axis note icon: background, border, size, type and visibility. The border lives
 * in its own settings object. Its dictionary is nested under "border" only when it contains at
 * least one entry, so the output stays free of empty objects. Scalar properties are added only
 * when set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI
{
     /// <summary>
     /// Represents the settings for configuring <see cref="ChartXAxisNotesIconSettings{T}"/>.
     /// </summary>
    public class ChartXAxisNotesIconSettings<T> where T : class
    {
        /// <summary>
        /// Serializes the settings.
        /// </summary>
        /// <returns>The serialized settings.</returns>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Background { get; set; }

        public double? Size { get; set; }

        public string Type { get; set; }

        public bool? Visible { get; set; }

        public Chart<T> Chart
        {
            get;
            set;
        }

        protected virtual Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Background?.HasValue() == true)
            {
                result["background"] = this.Background;
            }

            // Border is created with the instance and cannot be replaced, so this call never sees
            // a null Border.
            var border = Border.Serialize();
            // An empty border dictionary means no border option was set; skipping it keeps
            // "border" out of the result.
            if (border.Any())
            {
                result["border"] = border;
            }

            if (Size.HasValue)
            {
                result["size"] = this.Size;
            }

            // Type is a plain string copied as is when it is non-null and its HasValue() extension
            // returns true.
            if (Type?.HasValue() == true)
            {
                result["type"] = this.Type;
            }

            if (Visible.HasValue)
            {
                result["visible"] = this.Visible;
            }

            return result;
        }
        /// <summary>
        /// Callers configure the border by setting properties on this single instance; it is
        /// serialized as part of this object.
        /// </summary>
        public ChartXAxisNotesIconBorderSettings<T> Border { get; } = new ChartXAxisNotesIconBorderSettings<T>();
    }
}
