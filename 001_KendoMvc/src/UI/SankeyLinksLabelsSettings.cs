/*
 * Writes at most one "ariaTemplate" entry for link labels, choosing among three sources in a fixed
 * order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyLinksLabelsSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyLinksLabelsSettings : JsonObject
    {
        public SankeyLinksLabelsSettings()
        {
        }

        public string AriaTemplate { get; set; }

        public string AriaTemplateId { get; set; }

        public string AriaTemplateHandler { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            // The template id wins over a handler name, which wins over an inline template. With
            // AriaTemplateId = "linkTpl", the entry becomes a handler descriptor whose HandlerName
            // is jQuery('#linkTpl').html(), and the other two properties are ignored.
            if (AriaTemplateId.HasValue())
            {
                json["ariaTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", AriaTemplateId) };
            }
            else if (AriaTemplateHandler.HasValue())
            {
                json["ariaTemplate"] = new ClientHandlerDescriptor { HandlerName = AriaTemplateHandler };
            }
            else if (AriaTemplate.HasValue())
            {
                json["ariaTemplate"] = AriaTemplate;
            }
        }
    }
}
