namespace Kendo.Mvc.UI
{
    using System;
    using System.Collections.Generic;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// The texts of the start and end labels of a date range picker.
    /// </summary>
    public class DateRangePickerMessagesSettings : JsonObject
    {
        public string StartLabel { get; set; }

        public string EndLabel { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (StartLabel.HasValue())
            {
                json["startLabel"] = StartLabel;
            }

            if (EndLabel.HasValue())
            {
                json["endLabel"] = EndLabel;
            }
        }
    }
}
