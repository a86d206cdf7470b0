/*
 * Collects the name and variant of a Scheduler resource icon from an icon element nested in a
 * resource element, and attaches itself to the enclosing resource tag helper. During Init it
 * registers with the context, then assigns itself as the parent's IconSettings. Rendering is
 * suppressed, so only the dictionary built by SerializeSettings carries its data.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Microsoft.AspNetCore.Razor.TagHelpers;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for the Resource Icon settings in the Scheduler Resource component. Corresponds to the
    /// resources[*].icon schema in Kendo-UI Scheduler widget.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "resource", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class SchedulerResourceIconSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>Sets the name property on the TagHelper.</summary>
        public string Name { get; set; }

        /// <summary>Sets the variant property on the TagHelper.</summary>
        public IconVariant? Variant { get; set; }

        public SchedulerResourceIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            this.AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited before base processing so nested content is evaluated
            // first.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentType = typeof(SchedulerResourceTagHelper);

            // Without a registered resource tag helper in the context, these settings are not
            // attached.
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as SchedulerResourceTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var json = new Dictionary<string, object>();

            // A null or valueless name leaves out the key instead of writing null.
            if (Name?.HasValue() == true)
            {
                json["name"] = Name;
            }
            // An unset variant likewise adds no key.
            if (Variant.HasValue)
            {
                json["variant"] = Variant.Serialize();
            }

            return json;
        }
    }
}
