/*
 * Describes one diagram connection from attributes and child tags and adds itself to the enclosing
 * connections collection. Serialize writes from and to as shape ids, plus the connectors, type and
 * start cap when they are set. It adds the point list only when it has items, and each child's
 * settings only when they are not empty. Editable goes to DiagramTagHelper.AddEditable together
 * with its Enabled flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// A connection of the diagram (&lt;connection&gt; in &lt;connections&gt;): from-id/to-id name the shapes it joins.
    /// </summary>
    [HtmlTargetElement("connection", ParentTag = "connections", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("content", "end-cap", "hover", "accessibility", "from", "points", "editable")]
    [SuppressTagRendering]
    public class DiagramConnectionTagHelper : TagHelperCollectionItemBase
    {
        [HtmlAttributeNotBound]
        public DiagramConnectionContentSettingsTagHelper Content { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionEndCapSettingsTagHelper EndCap { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionHoverSettingsTagHelper Hover { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionAccessibilitySettingsTagHelper Accessibility { get; set; }

        public string FromId { get; set; }

        public string ToId { get; set; }

        public string FromConnector { get; set; }

        public string ToConnector { get; set; }

        public string Type { get; set; }

        public string StartCap { get; set; }

        /// <summary>
        /// Used only when FromId is empty.
        /// </summary>
        [HtmlAttributeNotBound]
        public DiagramConnectionFromSettingsTagHelper From { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionPointsTagHelper Points { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionEditableSettingsTagHelper Editable { get; set; }

        /// <summary>
        /// Nothing is added when no connections tag is in the context items; connections are added
        /// in document order.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type key = typeof(DiagramConnectionsTagHelper);
            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as DiagramConnectionsTagHelper).Add(this);
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            // A from-id attribute wins over a from child: with both present, the child is ignored
            // and "from" holds the id string.
            if (FromId.HasValue())
            {
                settings["from"] = FromId;
            }
            else
            {
                AddChild(settings, "from", From?.Serialize());
            }
            // Unlike from, to has no child fallback; without ToId the key is absent.
            if (ToId.HasValue())
            {
                settings["to"] = ToId;
            }
            if (FromConnector.HasValue())
            {
                settings["fromConnector"] = FromConnector;
            }
            if (ToConnector.HasValue())
            {
                settings["toConnector"] = ToConnector;
            }
            if (Type.HasValue())
            {
                settings["type"] = Type;
            }
            if (StartCap.HasValue())
            {
                settings["startCap"] = StartCap;
            }
            // An empty points tag adds no key, not an empty list.
            if (Points != null && Points.Items.Any())
            {
                settings["points"] = Points.Serialize();
            }
            AddChild(settings, "content", Content?.Serialize());
            AddChild(settings, "endCap", EndCap?.Serialize());
            AddChild(settings, "hover", Hover?.Serialize());
            AddChild(settings, "accessibility", Accessibility?.Serialize());
            // Both arguments are null when there is no editable child.
            DiagramTagHelper.AddEditable(settings, Editable?.Serialize(), Editable?.Enabled);
            return settings;
        }

        /// <summary>
        /// Drops null or empty children, so a child tag with no attributes set leaves no key
        /// behind.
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
