/*
 * Collects the diagram's default connection options from attributes and from the editable, content
 * and accessibility child tags. It attaches itself as ConnectionDefaults of the enclosing diagram
 * tag. Serialize puts in only the options that were set and the children that produced settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The defaults of the diagram's connections (&lt;connection-defaults&gt; in &lt;kendo-diagram&gt;).
    /// </summary>
    [HtmlTargetElement("connection-defaults", ParentTag = "kendo-diagram", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("editable", "content", "accessibility")]
    [SuppressTagRendering]
    public class DiagramConnectionDefaultsSettingsTagHelper : TagHelperChildBase
    {
        public string Type { get; set; }

        public string StartCap { get; set; }

        public string EndCap { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionDefaultsEditableSettingsTagHelper Editable { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionDefaultsContentSettingsTagHelper Content { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionDefaultsAccessibilitySettingsTagHelper Accessibility { get; set; }

        public bool? Selectable { get; set; }

        /// <summary>
        /// Nothing is attached when no diagram tag is in the context items.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(DiagramTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as DiagramTagHelper).ConnectionDefaults = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Type.HasValue())
            {
                settings["type"] = Type;
            }
            if (StartCap.HasValue())
            {
                settings["startCap"] = StartCap;
            }
            if (EndCap.HasValue())
            {
                settings["endCap"] = EndCap;
            }
            // Both arguments are null when there is no editable child; AddEditable gets the
            // child's settings and its separately held Enabled flag.
            DiagramTagHelper.AddEditable(settings, Editable?.Serialize(), Editable?.Enabled);
            AddChild(settings, "content", Content?.Serialize());
            AddChild(settings, "accessibility", Accessibility?.Serialize());
            // Written whenever the attribute was given, so an explicit false is kept.
            if (Selectable.HasValue)
            {
                settings["selectable"] = Selectable;
            }
            return settings;
        }

        /// <summary>
        /// Skips a null child or one with no settings, so an empty content tag adds no key.
        /// </summary>
        private static void AddChild(Dictionary<string, object> settings, string key, IDictionary<string, object> child)
        {
            if (child != null && child.Any())
            {
                settings[key] = child;
            }
        }
    }
}
