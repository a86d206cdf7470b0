/*
 * Writes the tooltip options of a Sankey chart. Plain values (append target, delay, follow-pointer
 * flag and offset) are written only when they are set. The link and node templates each have three
 * sources, checked in the same order: an element id, then a handler name, then an inline template.
 * The first source that is set decides the value. The two templates are resolved independently of
 * each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Settings set through SankeyTooltipSettingsBuilder; only what is set is written.
    /// </summary>
    public class SankeyTooltipSettings : JsonObject
    {
        public SankeyTooltipSettings()
        {
        }

        public string AppendTo { get; set; }

        public double? Delay { get; set; }

        public bool? FollowPointer { get; set; }

        public string LinkTemplate { get; set; }

        public string LinkTemplateId { get; set; }

        public string LinkTemplateHandler { get; set; }

        public string NodeTemplate { get; set; }

        public string NodeTemplateId { get; set; }

        public string NodeTemplateHandler { get; set; }

        public double? Offset { get; set; }

        protected override void Serialize(IDictionary<string, object> json)
        {
            if (AppendTo.HasValue())
            {
                json["appendTo"] = AppendTo;
            }
            if (Delay.HasValue)
            {
                json["delay"] = Delay;
            }
            // An explicit false is written; only null omits the key.
            if (FollowPointer.HasValue)
            {
                json["followPointer"] = FollowPointer;
            }
            // With LinkTemplateId "linkTpl" the value is a handler descriptor named
            // jQuery('#linkTpl').html(). Any LinkTemplateHandler or LinkTemplate that is also set
            // is then ignored.
            if (LinkTemplateId.HasValue())
            {
                json["linkTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", LinkTemplateId) };
            }
            else if (LinkTemplateHandler.HasValue())
            {
                json["linkTemplate"] = new ClientHandlerDescriptor { HandlerName = LinkTemplateHandler };
            }
            else if (LinkTemplate.HasValue())
            {
                json["linkTemplate"] = LinkTemplate;
            }
            // Resolved the same way as the link template, so the node template can come from an
            // element id while the link template comes from an inline string.
            if (NodeTemplateId.HasValue())
            {
                json["nodeTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", NodeTemplateId) };
            }
            else if (NodeTemplateHandler.HasValue())
            {
                json["nodeTemplate"] = new ClientHandlerDescriptor { HandlerName = NodeTemplateHandler };
            }
            else if (NodeTemplate.HasValue())
            {
                json["nodeTemplate"] = NodeTemplate;
            }
            if (Offset.HasValue)
            {
                json["offset"] = Offset;
            }
        }
    }
}
