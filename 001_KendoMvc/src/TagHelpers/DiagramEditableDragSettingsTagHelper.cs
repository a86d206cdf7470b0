using System.Collections.Generic;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;drag&gt; in the diagram's &lt;editable&gt;: dragging of shapes. Enabled is read by the
    /// editable parent (false is written as a bare false); snap-size gives "snap": {"size": n}.
    /// </summary>
    [HtmlTargetElement("drag", ParentTag = "editable", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class DiagramEditableDragSettingsTagHelper : TagHelperChildBase
    {
        public bool? Enabled { get; set; }

        public double? SnapSize { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramEditableSettingsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                ((DiagramEditableSettingsTagHelper)context.Items[parentKey]).Drag = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (SnapSize.HasValue)
            {
                result["snap"] = new Dictionary<string, object> { ["size"] = SnapSize };
            }

            return result;
        }
    }
}
