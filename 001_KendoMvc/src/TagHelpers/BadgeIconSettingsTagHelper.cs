/*
 * Holds the name and variant of a self-closing icon element nested in a kendo-badge tag. It hands
 * itself to the enclosing badge helper through the shared context items and turns whichever values
 * are set into a key/value dictionary.
 */
using System.Collections.Generic;
using System.Text.Encodings.Web;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.ViewFeatures;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "kendo-badge", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class BadgeIconSettingsTagHelper
        : TagHelperChildBase
    {
        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        public BadgeIconSettingsTagHelper() { }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is awaited first, so nested helpers finish before base processing.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(BadgeTagHelper);

            // The lookup is keyed by the badge helper's type, and a missing entry leaves the icon
            // unattached.
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as BadgeTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A null name, or one for which HasValue is false, adds no "name" key.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            // The variant is written through its Serialize extension only when set: Variant set
            // and Name null gives a dictionary with just "variant".
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
