/*
 * Carries the popup's appendTo setting and writes it into the JSON only when it has a value.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    public class SplitButtonPopupSettings : JsonObject
    {
        public string AppendTo { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (AppendTo.HasValue())
            {
                json["appendTo"] = AppendTo;
            }
        }
    }
}
