namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;
    using Microsoft.AspNetCore.Razor.TagHelpers;

    /// <summary>
    /// How the mouse wheel changes the selection of a category axis; Enabled false turns it off. Only the options that are set are written.
    /// </summary>
    [HtmlTargetElement("mousewheel", ParentTag = "select", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ChartCategoryAxisSelectMousewheelSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(ChartCategoryAxisSelectSettingsTagHelper);

            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as ChartCategoryAxisSelectSettingsTagHelper).Mousewheel = this;
            }
        }

        /// <summary>
        /// False turns the mouse wheel off for the selection; the select tag then writes false.
        /// </summary>
        public bool Enabled { get; set; } = true;

        public bool? Reverse { get; set; }

        public string Zoom { get; set; }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            if (Reverse.HasValue)
            {
                result["reverse"] = Reverse;
            }

            if (Zoom.HasValue())
            {
                result["zoom"] = Zoom;
            }

            return result;
        }
    }
}
