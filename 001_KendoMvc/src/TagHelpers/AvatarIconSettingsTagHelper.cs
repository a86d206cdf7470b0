/*
 * Holds the name and variant of a self-closing icon element nested in a kendo-avatar tag. It
 * registers itself with the enclosing avatar helper through the shared context items and turns
 * whichever values are set into a key/value dictionary.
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
    [HtmlTargetElement("icon", ParentTag = "kendo-avatar", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class AvatarIconSettingsTagHelper
        : TagHelperChildBase
    {
        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        public AvatarIconSettingsTagHelper() { }

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Awaiting child content before base processing lets any nested helpers run first.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentKey = typeof(AvatarTagHelper);

            // If no avatar is stored in the items, the icon is not attached.
            if (context.Items.ContainsKey(parentKey))
            {
                (context.Items[parentKey] as AvatarTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A name is written only when it is non-null and HasValue reports true: Name "user"
            // with no Variant gives {"name": "user"}.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            // Unset keys are omitted, so a helper with nothing set yields an empty dictionary.
            if (Variant.HasValue)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }
    }
}
