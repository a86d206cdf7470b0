/*
 * Collects one popover action button from an action tag and writes its client settings. The tag
 * adds itself to the actions tag found in the context items, and the popover later serializes each
 * collected action. Serialize writes only the attributes that have values. Click becomes a client
 * handler, and icon settings from a child tag take the place of a plain icon string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One action button of a Popover tag.
    /// </summary>
    [HtmlTargetElement("action", ParentTag = "actions", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class PopoverActionTagHelper : TagHelperCollectionItemBase
    {
        public string Text { get; set; }

        public string Click { get; set; }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        [HtmlAttributeNotBound]
        public PopoverActionIconSettingsTagHelper IconSettings { get; set; }

        public string IconClass { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without an enclosing actions tag in the context items, the action is not attached
            // and is never serialized.
            if (context.Items.ContainsKey(typeof(PopoverActionsTagHelper)))
            {
                (context.Items[typeof(PopoverActionsTagHelper)] as PopoverActionsTagHelper).Add(this);
                return;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            var settings = new Dictionary<string, object>();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Click.HasValue())
            {
                // Click names a client function, so it is written as a handler rather than as a
                // string.
                settings["click"] = CreateHandler(Click);
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            // These settings are written after the string icon under the same key, so they replace
            // it. For example, icon="x" together with non-empty icon settings ends with icon set
            // to the settings object. Icon settings that serialize to nothing keep the string.
            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                if (iconSettingsJson.Any())
                {
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (IconClass.HasValue())
            {
                settings["iconClass"] = IconClass;
            }

            return settings;
        }
    }
}
