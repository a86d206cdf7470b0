/*
 * Carries the split button's label suffix text and writes it as labelSuffix only when it has a
 * value.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class SplitButtonMessagesSettings : JsonObject
    {
        public string LabelSuffix { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (LabelSuffix.HasValue())
            {
                json["labelSuffix"] = LabelSuffix;
            }
        }
    }
}
