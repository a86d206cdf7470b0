using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// &lt;editable&gt; in &lt;connection-defaults&gt;: whether connections can be dragged and removed,
    /// and their editable &lt;points&gt;. Enabled is read by the connection defaults (false is
    /// written as a bare false).
    /// </summary>
    [HtmlTargetElement("editable", ParentTag = "connection-defaults", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("points")]
    [SuppressTagRendering]
    public class DiagramConnectionDefaultsEditableSettingsTagHelper : TagHelperChildBase
    {
        [HtmlAttributeNotBound]
        public DiagramConnectionDefaultsEditablePointsSettingsTagHelper Points { get; set; }

        public bool? Enabled { get; set; }

        public bool? Drag { get; set; }

        public bool? Remove { get; set; }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramConnectionDefaultsSettingsTagHelper);
            if (context.Items.ContainsKey(parentKey))
            {
                ((DiagramConnectionDefaultsSettingsTagHelper)context.Items[parentKey]).Editable = this;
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
            AddPoints(result, Points?.Serialize(), Points?.Enabled);

            return result;
        }

        /// <summary>
        /// The points' settings when they hold any; otherwise an explicit enabled="false" as a bare false.
        /// </summary>
        internal static void AddPoints<TValue>(Dictionary<string, object> result, Dictionary<string, TValue> points, bool? enabled)
        {
            if (points != null && points.Any())
            {
                result["points"] = points;
            }
            else if (enabled == false)
            {
                result["points"] = false;
            }
        }
    }
}
