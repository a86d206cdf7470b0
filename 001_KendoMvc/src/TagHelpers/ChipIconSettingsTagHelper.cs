/*
 * Carries the icon options of a kendo-chip from a child icon tag to the parent chip. While
 * processing, it finds the enclosing ChipTagHelper in the shared context items and assigns itself
 * to IconSettings, where the parent can call Serialize. Only a Name that passes HasValue and a
 * non-null Variant are written, under the keys name and variant.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "kendo-chip", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class ChipIconSettingsTagHelper : TagHelperChildBase
    {
        public ChipIconSettingsTagHelper()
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

            // Outside a kendo-chip the parent key is missing, and the icon settings are dropped
            // without error.
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as ChipTagHelper).IconSettings = this;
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

            // Variant is nullable, so an unset attribute leaves variant out instead of sending a
            // default enum value.
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
