/*
 * Renders the Avatar widget as an empty div and builds its Avatar initialization script from
 * SerializeSettings. ProcessAsync processes the child content before the base pipeline, so a
 * nested icon settings tag is handled before serialization. Each option reaches the client options
 * only when it was set, and enums pass through Serialize(). The widget has no events, so
 * SerializeEvents returns an empty dictionary.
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
    /// The tag helper of the Avatar: an element and its client options.
    /// </summary>
    [HtmlTargetElement("kendo-avatar")]
    public class AvatarTagHelper : TagHelperBase
    {
        /// <summary>
        /// ClassName and Style are written as the client className and style options, not as HTML
        /// attributes of the div.
        /// </summary>
        public string ClassName { get; set; }

        public string Style { get; set; }

        public AvatarTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Text { get; set; }

        public string Image { get; set; }

        public string Alt { get; set; }

        public AvatarType? Type { get; set; }

        public bool? Border { get; set; }

        public AvatarFillMode? FillMode { get; set; }

        public AvatarThemeColor? ThemeColor { get; set; }

        public Rounded? Rounded { get; set; }

        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Icon and IconSettings share the "icon" key; the order of checks in SerializeSettings
        /// decides which one wins.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        [HtmlAttributeNotBound]
        public AvatarIconSettingsTagHelper IconSettings { get; set; }


        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Content is cleared so that child tag output does not land inside the div.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Avatar", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();


            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Image.HasValue())
            {
                settings["image"] = Image;
            }

            if (Alt.HasValue())
            {
                settings["alt"] = Alt;
            }

            // Type, FillMode, ThemeColor, Rounded and Size go through Serialize() instead of being
            // stored as enum values.
            if (Type.HasValue)
            {
                settings["type"] = Type.Serialize();
            }

            if (Border.HasValue)
            {
                settings["border"] = Border;
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Serialize();
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            // IconSettings is checked after Icon, so a non-empty icon settings object replaces the
            // plain icon name. For example, icon="user" plus a settings tag with entries yields
            // the settings dictionary under "icon", while an empty settings tag keeps "user".
            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                if (iconSettingsJson.Any())
                {
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (ClassName.HasValue())
            {
                settings["className"] = ClassName;
            }

            if (Style.HasValue())
            {
                settings["style"] = Style;
            }

            return settings;
        }
    }
}
