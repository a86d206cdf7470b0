/*
 * Holds the name and variant of an icon nested in a tabstrip item action and attaches itself to
 * the enclosing action tag helper, which it finds in the shared context items under that helper's
 * type. Init registers this instance in the context, and ProcessAsync renders any children before
 * base processing. Serialize turns only the set values into a dictionary.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Microsoft.AspNetCore.Html;
    using Kendo.Mvc.Extensions;

    [HtmlTargetElement("icon", ParentTag = "tabstrip-item-action", TagStructure = TagStructure.WithoutEndTag), SuppressTagRendering]
    public class TabStripItemActionIconSettingsTagHelper : TagHelperChildBase
    {
        public TabStripItemActionIconSettingsTagHelper() { }

        public string Name { get; set; }

        public string Variant { get; set; }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagHelperType = typeof(TabStripItemActionTagHelper);

            // If no TabStripItemActionTagHelper is stored under its type key, the icon is not
            // attached anywhere and nothing is reported.
            if (context.Items.ContainsKey(parentTagHelperType))
            {
                var parentTagHelper = context.Items[parentTagHelperType] as TabStripItemActionTagHelper;
                // This assignment replaces any earlier icon, so if one action holds two icon tags,
                // the last one processed wins.
                parentTagHelper.IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var result = new Dictionary<string, object>();

            // A key is written only when its value is non-null and passes HasValue; for example,
            // Name "x" with Variant null yields just {"name": "x"}.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            if (Variant?.HasValue() == true)
            {
                result["variant"] = Variant;
            }

            return result;
        }
    }
}
