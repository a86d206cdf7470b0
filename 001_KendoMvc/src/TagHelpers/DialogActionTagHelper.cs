/*
 * Turns one action element inside a dialog's actions into the dictionary for one dialog button.
 * The action adds itself to the enclosing actions collection. Serialize writes only the options
 * that were set: text and CSS class as strings, and the action through CreateHandler. The icon is
 * written as a name or as the settings of an icon child. Size, rounding, fill mode and theme color
 * go through their Serialize extensions.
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
    /// One action button of a Dialog tag.
    /// </summary>
    [HtmlTargetElement("action", ParentTag = "actions", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class DialogActionTagHelper : TagHelperCollectionItemBase
    {
        public string Text { get; set; }

        public string Action { get; set; }

        public bool? Primary { get; set; }

        public string CssClass { get; set; }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Not bound from an attribute; when it serializes to a non-empty dictionary, that
        /// dictionary replaces the icon attribute's value.
        /// </summary>
        [HtmlAttributeNotBound]
        public DialogActionIconSettingsTagHelper IconSettings { get; set; }

        public string IconClass { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Only defers to the base processing.
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // The actions collection is looked up by type; an action outside a registered actions
            // element is not added.
            if (context.Items.ContainsKey(typeof(DialogActionsTagHelper)))
            {
                (context.Items[typeof(DialogActionsTagHelper)] as DialogActionsTagHelper).Add(this);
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

            if (Action.HasValue())
            {
                // The attribute goes through CreateHandler, so it is written as a handler rather
                // than as the plain string.
                settings["action"] = CreateHandler(Action);
            }

            if (Primary.HasValue)
            {
                settings["primary"] = Primary;
            }

            if (CssClass.HasValue())
            {
                settings["cssClass"] = CssClass;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            // Runs after the icon string. With both icon="..." and non-empty icon settings, the
            // key "icon" ends up holding the settings dictionary; empty settings leave the string
            // in place.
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

            // The nullable enum options go through the Serialize extension instead of being stored
            // as raw enum values.
            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Serialize();
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            return settings;
        }
    }
}
