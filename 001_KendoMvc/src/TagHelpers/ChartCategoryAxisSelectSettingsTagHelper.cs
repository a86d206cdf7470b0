/*
 * Holds the select settings (from, to, min, max and a nested mousewheel element) of one category
 * axis item and turns them into a dictionary for the chart's options. AddSelfToParent attaches
 * this instance as Select on the enclosing ChartCategoryAxisTagHelper found in context.Items, and
 * a child mousewheel tag sets the Mousewheel property. Serialize builds on SerializeSettings and
 * then applies the disabled-mousewheel override.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("select", ParentTag = "category-axis-item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("mousewheel")]
    [SuppressTagRendering]
    public class ChartCategoryAxisSelectSettingsTagHelper : TagHelperChildBase
    {
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Does nothing when no ChartCategoryAxisTagHelper is registered in context.Items, so the
        /// settings are then not attached to any axis.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagType = typeof(ChartCategoryAxisTagHelper);

            if (context.Items.ContainsKey(parentTagType))
            {
                (context.Items[parentTagType] as ChartCategoryAxisTagHelper).Select = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var result = SerializeSettings();

            // A disabled mousewheel replaces whatever nested dictionary SerializeSettings stored
            // under "mousewheel" with a plain false.
            if (Mousewheel != null && !Mousewheel.Enabled)
            {
                result["mousewheel"] = false;
            }

            return result;
        }

        /// <summary>
        /// From, Max, Min and To are untyped, so whatever value is bound is stored as it is; null
        /// leaves the key out.
        /// </summary>
        public object From { get; set; }

        public object Max { get; set; }

        public object Min { get; set; }

        [HtmlAttributeNotBound]
        public ChartCategoryAxisSelectMousewheelSettingsTagHelper Mousewheel { get; set; }

        public object To { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            if (From != null)
            {
                result["from"] = From;
            }

            if (Max != null)
            {
                result["max"] = Max;
            }

            if (Min != null)
            {
                result["min"] = Min;
            }

            if (Mousewheel != null)
            {
                var mousewheelSettings = Mousewheel.Serialize();
                if (mousewheelSettings.Any())
                {
                    result["mousewheel"] = mousewheelSettings;
                }
            }

            if (To != null)
            {
                result["to"] = To;
            }
            return result;
        }
    }
}
