/*
 * Carries the options of a chip's remove icon from a child remove-icon tag to the parent chip.
 * While processing, it finds the enclosing ChipTagHelper in the shared context items and assigns
 * itself to RemoveIconSettings, separate from the IconSettings slot that the icon tag fills.
 * Serialize returns only a Name that passes HasValue and a non-null Variant, keyed as name and
 * variant.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("remove-icon", ParentTag = "kendo-chip", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChipRemoveIconSettingsTagHelper : TagHelperChildBase
    {
        public ChipRemoveIconSettingsTagHelper()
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
            var parentKey = typeof(ChipTagHelper);

            // Without an enclosing kendo-chip the type key is absent, so the remove-icon settings
            // are discarded silently.
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as ChipTagHelper).RemoveIconSettings = this;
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

            // For example, with only Name set to "x", the result is { name: "x" } and variant is
            // absent.
            if (Name.HasValue())
            {
                settings["name"] = Name;
            }

            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
