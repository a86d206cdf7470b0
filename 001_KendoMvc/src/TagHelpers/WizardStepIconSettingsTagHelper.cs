using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Mvc.ModelBinding;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Matches only a self-closing &lt;icon&gt; placed directly inside &lt;wizard-step&gt;; the
    /// same tag name elsewhere is handled by other helpers.
    /// </summary>
    [HtmlTargetElement("icon", ParentTag = "wizard-step", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class WizardStepIconSettingsTagHelper : TagHelperChildBase
    {

        /// <summary>
        ///   String that identifies the icon.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        ///   Sets the visual divergence for the icon. The variant adjusts color, transparency, and surface treatment across the icon family to hierarchy and contrast.
        ///   If no variant is set the default one is applied.
        /// </summary>
        public IconVariant? Variant { get; set; }
        public WizardStepIconSettingsTagHelper()
        {
        }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is rendered first so any nested helpers run before the base
            // processing.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent step registers itself in context.Items under its own type; if no step is
            // registered, the settings are silently dropped.
            var parentType = typeof(WizardStepTagHelper);
            if (context.Items.ContainsKey(parentType))
            {
                (context.Items[parentType] as WizardStepTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var result = new Dictionary<string, object>();
            // A null or empty name is omitted, so the widget falls back to its own default icon
            // name.
            if (Name?.HasValue() == true)
            {
                result["name"] = Name;
            }
            // An unset variant is left out so the default variant applies.
            if (Variant.HasValue)
            {
                result["variant"] = Variant.Serialize();
            }
            return result;
        }
    }
}
