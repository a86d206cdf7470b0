/*
 * Holds the labels options of an arc gauge scale. The labels tag sets itself as the Labels of the
 * enclosing ArcGaugeScaleSettingsTagHelper. Serialize turns the options that were set into a
 * dictionary keyed by the client option names.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// Labels of the arc gauge scale. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("labels", ParentTag = "scale", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ArcGaugeScaleLabelsSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ArcGaugeScaleSettingsTagHelper);

            // Without an enclosing scale tag in the context, the labels are not attached. A
            // repeated labels tag replaces the earlier one.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ArcGaugeScaleSettingsTagHelper).Labels = this;
            }
        }

        public string Background { get; set; }

        public string Color { get; set; }

        public string Font { get; set; }

        public string Format { get; set; }

        public string Template { get; set; }

        public bool? Visible { get; set; }

        public ArcGaugeScaleLabelsPosition? Position { get; set; }

        /// <summary>
        /// Strings are written when they have a value, and nullable options when non-null.
        /// Visible=false is written as false, while an unset Visible is omitted.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Background.HasValue())
            {
                result["background"] = Background;
            }

            if (Color.HasValue())
            {
                result["color"] = Color;
            }

            if (Font.HasValue())
            {
                result["font"] = Font;
            }

            if (Format.HasValue())
            {
                result["format"] = Format;
            }

            if (Template.HasValue())
            {
                // Template is written as a plain string, not as a handler reference.
                result["template"] = Template;
            }

            if (Visible.HasValue)
            {
                result["visible"] = Visible;
            }

            if (Position.HasValue)
            {
                // Position goes through its enum Serialize extension rather than being stored as
                // the enum value.
                result["position"] = Position.Serialize();
            }

            return result;
        }
    }
}
