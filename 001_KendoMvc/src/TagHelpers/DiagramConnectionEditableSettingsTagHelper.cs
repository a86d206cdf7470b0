/*
 * Holds the options of a single connection's editable child and attaches itself as Editable of the
 * enclosing connection tag. Serialize writes drag and remove when set, plus the tool list and the
 * points settings, while Enabled is left for the connection to pass on.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;editable&gt; in a diagram &lt;connection&gt;: its edit &lt;tools&gt; and editable &lt;points&gt;.
    /// Enabled is read by the connection (false is written as a bare false).
    /// </summary>
    [HtmlTargetElement("editable", ParentTag = "connection", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("tools", "points")]
    [SuppressTagRendering]
    public class DiagramConnectionEditableSettingsTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public DiagramConnectionEditableSettingsToolsTagHelper Tools { get; set; }

        [HtmlAttributeNotBound]
        public DiagramConnectionEditablePointsSettingsTagHelper Points { get; set; }

        public bool? Enabled { get; set; }

        public bool? Drag { get; set; }

        public bool? Remove { get; set; }

        /// <summary>
        /// Nothing attaches when no connection tag is in the context items.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramConnectionTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                ((DiagramConnectionTagHelper)context.Items[parentKey]).Editable = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Drag.HasValue)
            {
                result["drag"] = Drag;
            }
            if (Remove.HasValue)
            {
                result["remove"] = Remove;
            }
            // Each tool is serialized in document order; a tools tag with no tools adds no key.
            if (Tools != null && Tools.Tools.Any())
            {
                result["tools"] = Tools.Tools.Select(tool => tool.Serialize()).ToList();
            }
            // Reuses the connection defaults' rule: the points settings when there are any,
            // otherwise a bare false for enabled="false", otherwise nothing.
            DiagramConnectionDefaultsEditableSettingsTagHelper.AddPoints(result, Points?.Serialize(), Points?.Enabled);

            return result;
        }
    }
}
