using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyMessagesSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyMessagesSettings : JsonObject
    {
        public SankeyMessagesSettings()
        {
        }

        public string TooltipUnits { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (TooltipUnits.HasValue())
            {
                json["tooltipUnits"] = TooltipUnits;
            }
        }
    }
}
