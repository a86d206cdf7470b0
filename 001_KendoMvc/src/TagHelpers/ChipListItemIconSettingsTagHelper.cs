/*
 * Carries the icon options of a chip list item from a child icon tag nested in an item tag. While
 * processing, it finds the enclosing ChipListItemTagHelper in the shared context items and stores
 * itself as that item's IconSettings, to be serialized by the item. Only a Name that passes
 * HasValue and a non-null Variant appear in the result, under name and variant.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "item", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChipListItemIconSettingsTagHelper : TagHelperChildBase
    {
        public ChipListItemIconSettingsTagHelper()
        {
        }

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
            var parentKey = typeof(ChipListItemTagHelper);

            // The item helper is keyed by its type. If the icon tag sits under an item tag that
            // did not register one, nothing is attached.
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as ChipListItemTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name { get; set; }

        public Kendo.Mvc.IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings() {
            var settings = new Dictionary<string, object>();

            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            // A null Variant omits the key; a set value is converted through its Serialize
            // extension.
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
