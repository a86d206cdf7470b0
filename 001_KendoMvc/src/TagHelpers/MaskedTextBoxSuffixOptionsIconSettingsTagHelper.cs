/*
 * Collects an icon's name and variant from a self-closing tag nested in a suffix-options element,
 * without rendering the tag itself. Init registers the helper in the context, and AddSelfToParent
 * attaches it as the parent's IconSettings so the parent can later serialize it.
 */
namespace Kendo.Mvc.TagHelpers
{
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Html;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor.TagHelpers;
    using Kendo.Mvc.Extensions;
    using Kendo.Mvc.UI;

    [HtmlTargetElement("maskedtextbox-suffix-options-icon", ParentTag = "suffix-options", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class MaskedTextBoxSuffixOptionsIconSettingsTagHelper : TagHelperChildBase
    {
        public MaskedTextBoxSuffixOptionsIconSettingsTagHelper() { }

        public override void Init(TagHelperContext context)
        {
            this.AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting child content first lets any nested tag helpers run before base processing.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentTagHelper = typeof(MaskedTextBoxSuffixOptionsSettingsTagHelper);

            // The parent is found under its type key in context.Items; if it is not there, these
            // settings are left unattached.
            if (context.Items.ContainsKey(parentTagHelper))
            {
                (context.Items[parentTagHelper] as MaskedTextBoxSuffixOptionsSettingsTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
                return this.SerializeSettings();
        }

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();

            // A null name is skipped, as is any name that HasValue rejects.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }

            // An unset variant is omitted, so with neither property set the result is an empty
            // dictionary.
            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }

            return result;
        }
    }
}
