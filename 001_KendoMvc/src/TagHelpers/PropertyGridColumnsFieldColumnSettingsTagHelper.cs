/*
 * Captures the optional width of a property grid's field column from a self-closing field-column
 * tag and hands itself to the enclosing columns helper, which later asks it for a settings
 * dictionary. The dictionary holds a "width" entry only when Width was set, so an unset width
 * gives an empty dictionary that the columns helper leaves out.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("field-column", ParentTag = "columns", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class PropertyGridColumnsFieldColumnSettingsTagHelper
        : TagHelperChildBase
    {
        public double? Width { get; set; }

        public PropertyGridColumnsFieldColumnSettingsTagHelper()
            : base()
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Assigns rather than appends, so a second field-column in the same columns tag replaces
        /// the first; with no columns helper in context.Items, nothing is attached.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parent = typeof(PropertyGridColumnsSettingsTagHelper);

            if (context.Items.ContainsKey(parent))
            {
                (context.Items[parent] as PropertyGridColumnsSettingsTagHelper).FieldColumn = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var resultDictionary = new Dictionary<string, object>();

            if (this.Width.HasValue)
            {
                resultDictionary["width"] = this.Width;
            }

            return resultDictionary;
        }
    }
}
