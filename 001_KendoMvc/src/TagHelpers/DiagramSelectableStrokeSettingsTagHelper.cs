/*
 * Holds the stroke color, dash type and width of a diagram's selectable tag and serializes them
 * into a dictionary. The self-closing stroke tag registers itself as the Stroke of the
 * DiagramSelectableSettingsTagHelper in context.Items. That parent's SerializeSettings nests the
 * result under "stroke" when it is not empty.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Microsoft.AspNetCore.Razor.TagHelpers;

    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    /// <summary>
    /// TagHelper that configures stroke settings for diagramselectable.
    /// </summary>
    [HtmlTargetElement("stroke", ParentTag = "selectable", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class DiagramSelectableStrokeSettingsTagHelper : TagHelperChildBase
    {
        public DiagramSelectableStrokeSettingsTagHelper()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Without a selectable parent entry in context.Items, this instance is never linked and
        /// its values do not reach any output.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(DiagramSelectableSettingsTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as DiagramSelectableSettingsTagHelper).Stroke = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        public string Color { get; set; }
        /// <summary>
        /// Gets or sets the dash type.
        /// </summary>
        public DiagramDashType? DashType { get; set; }
        /// <summary>
        /// Gets or sets the width.
        /// </summary>
        public double? Width { get; set; }

        /// <summary>
        /// Each key appears only when its value is set. For example, Color "red" and Width 2 give
        /// {"color": "red", "width": 2}, with no dashType key.
        /// </summary>
        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (Color?.HasValue() == true)
            {
                result["color"] = Color;
            }

            if (DashType.HasValue)
            {
                // The dash type goes through Serialize() rather than being stored as the enum
                // value.
                result["dashType"] = DashType.Serialize();
            }

            if (Width.HasValue)
            {
                result["width"] = Width;
            }

            return result;
        }
    }
}
