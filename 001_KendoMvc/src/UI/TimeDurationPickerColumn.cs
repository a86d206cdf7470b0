/*
 * Describes one column of a duration picker: the part it edits, its display format, and the range
 * and step of its values. Each setting is written only when it was given. Numeric limits go out as
 * given, so a Min of 0 is kept while an unset Max is left out.
 */
namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A column of a time duration picker: the part it edits (hours, minutes, ...), its format and range.
    /// </summary>
    public class TimeDurationPickerColumn : JsonObject
    {
        public string Name { get; set; }

        public string Format { get; set; }

        public double? Min { get; set; }

        public double? Max { get; set; }

        public double? Step { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Name.HasValue())
            {
                json["name"] = Name;
            }

            if (Format.HasValue())
            {
                json["format"] = Format;
            }

            if (Min.HasValue)
            {
                json["min"] = Min;
            }

            if (Max.HasValue)
            {
                json["max"] = Max;
            }

            if (Step.HasValue)
            {
                json["step"] = Step;
            }
        }
    }
}
