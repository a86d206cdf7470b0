/*
 * Writes how many columns a form item spans within one width range, adding only the bounds and
 * value that are set.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The columns a form item spans at a screen width range.
    /// </summary>
    public class FormItemColSpan : JsonObject
    {
        public double? MaxWidth { get; set; }

        public double? MinWidth { get; set; }

        public double? Value { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // A value of 0 is still written, since only null is checked. An all-null entry becomes
            // an empty object that FormItem still lists under colSpan.
            if (MaxWidth.HasValue)
            {
                json["maxWidth"] = MaxWidth;
            }

            if (MinWidth.HasValue)
            {
                json["minWidth"] = MinWidth;
            }

            if (Value.HasValue)
            {
                json["value"] = Value;
            }
        }
    }
}
