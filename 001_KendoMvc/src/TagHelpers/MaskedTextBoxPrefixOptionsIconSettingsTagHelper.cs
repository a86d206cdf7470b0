/*
 * Lets a self-closing icon element inside a masked text box's prefix options describe an icon by
 * name and variant, and attaches itself to the enclosing prefix-options tag helper. Init registers
 * it in the context, child content renders before base processing, and serialization emits only
 * the properties that were set.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for <see cref="MaskedTextBoxPrefixOptionsIconSettings" />.
    /// </summary>
    [HtmlTargetElement("maskedtextbox-prefix-options-icon", ParentTag = "prefix-options", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MaskedTextBoxPrefixOptionsIconSettingsTagHelper : TagHelperChildBase
    {
        public MaskedTextBoxPrefixOptionsIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting the child content first lets nested content execute before base processing.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is found in context.Items by its type; if no such entry exists, these
            // settings are never attached.
            var parentKey = typeof(MaskedTextBoxPrefixOptionsSettingsTagHelper);

            if (context.Items.ContainsKey(parentKey))
            {
                var parentTagHelper = context.Items[parentKey] as MaskedTextBoxPrefixOptionsSettingsTagHelper;
                parentTagHelper.IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();


            // A null Name is skipped, as is any the HasValue extension rejects; with no Variant
            // either, the result is empty.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }
    }
}
