namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// A preset duration of a time duration picker, in milliseconds, with its text.
    /// </summary>
    public class TimeDurationPickerShortcut : JsonObject
    {
        public double? Value { get; set; }

        public string Text { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (Value.HasValue)
            {
                json["value"] = Value;
            }

            if (Text.HasValue())
            {
                json["text"] = Text;
            }
        }
    }
}
