/*
 * Captures the optional width of a property grid's value column from a self-closing value-column
 * tag and registers itself as the ValueColumn of the enclosing columns helper. Its dictionary
 * holds "width" only when Width was set; an empty result is dropped by the columns helper, so an
 * unset width adds nothing to the columns settings.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("value-column", ParentTag = "columns", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class PropertyGridColumnsValueColumnSettingsTagHelper
        : TagHelperChildBase
    {
        public double? Width { get; set; }

        public PropertyGridColumnsValueColumnSettingsTagHelper()
            : base()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(PropertyGridColumnsSettingsTagHelper);

            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as PropertyGridColumnsSettingsTagHelper).ValueColumn = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var resultDictionary = new Dictionary<string, object>();

            // A width of 0 still has a value and is written as 0; only null is skipped.
            if (this.Width.HasValue)
            {
                resultDictionary["width"] = this.Width;
            }

            return resultDictionary;
        }
    }
}
