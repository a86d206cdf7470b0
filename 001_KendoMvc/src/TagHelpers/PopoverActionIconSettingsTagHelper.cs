/*
 * Holds the name and variant of an icon tag nested in an action tag, attaches itself to the
 * enclosing popover action tag helper through the shared context items, and turns its values into
 * a dictionary when serialized.
 */
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("icon", ParentTag = "action", TagStructure = TagStructure.WithoutEndTag)]
    [SuppressTagRendering]
    public class PopoverActionIconSettingsTagHelper : TagHelperChildBase
    {
        #region Properties

        public string Name { get; set; }

        public IconVariant? Variant { get; set; }

        #endregion

        #region Methods

        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);

            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Child content is processed before the base processing runs, so nested tags take
            // effect first.
            await output.GetChildContentAsync();

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The parent is looked up by its type as the key; if no such entry exists, this icon
            // is not attached anywhere.
            var key = typeof(PopoverActionTagHelper);

            if (context.Items.ContainsKey(key))
            {
                (context.Items[key] as PopoverActionTagHelper).IconSettings = this;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // Name is stored only when non-null and HasValue accepts it; with neither property
            // set, an empty dictionary is returned.
            if (Name?.HasValue() == true)
            {
                settings["name"] = Name;
            }

            if (Variant != null)
            {
                settings["variant"] = Variant.Serialize();
            }

            return settings;
        }

        #endregion
    }
}
