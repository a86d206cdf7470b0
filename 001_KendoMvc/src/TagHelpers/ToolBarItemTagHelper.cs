/*
 * Describes one item of a ToolBar or FloatingToolBar tag and turns it into one entry of that
 * toolbar's items option. AddSelfToParent adds the item to whichever items collection is found in
 * context.Items, checking the ToolBar one first. Child tags can attach icon settings, buttons and
 * menu buttons. Serialize writes only the values that were set, and it wraps the click and toggle
 * handler names with CreateHandler.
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
    /// One item of a ToolBar or FloatingToolBar tag.
    /// </summary>
    [HtmlTargetElement("item", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class ToolBarItemTagHelper : TagHelperCollectionItemBase
    {
        public CommandType? Type { get; set; }

        public string Id { get; set; }

        public string Text { get; set; }

        public string Url { get; set; }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Filled by a child tag. When it is non-empty, it replaces the plain icon string in the
        /// serialized item.
        /// </summary>
        [HtmlAttributeNotBound]
        public ToolBarItemIconSettingsTagHelper IconSettings { get; set; }

        public string ImageUrl { get; set; }

        public string SpriteCssClass { get; set; }

        public bool? Togglable { get; set; }

        public bool? Selected { get; set; }

        public string Group { get; set; }

        public bool? Enable { get; set; }

        public bool? Hidden { get; set; }

        public ShowIn? ShowText { get; set; }

        public ShowIn? ShowIcon { get; set; }

        public ShowInOverflowPopup? Overflow { get; set; }

        public string Click { get; set; }

        public string Toggle { get; set; }

        public string Template { get; set; }

        [HtmlAttributeNotBound]
        public ToolBarItemButtonsTagHelper Buttons { get; set; }

        [HtmlAttributeNotBound]
        public ToolBarItemMenuButtonsTagHelper MenuButtons { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // When both collections are registered, the ToolBar one wins and the method returns
            // early. With neither present, the item is silently not added anywhere.
            if (context.Items.ContainsKey(typeof(ToolBarItemsTagHelper)))
            {
                (context.Items[typeof(ToolBarItemsTagHelper)] as ToolBarItemsTagHelper).Add(this);
                return;
            }

            if (context.Items.ContainsKey(typeof(FloatingToolBarItemsTagHelper)))
            {
                (context.Items[typeof(FloatingToolBarItemsTagHelper)] as FloatingToolBarItemsTagHelper).Add(this);
                return;
            }
        }

        public Dictionary<string, object> Serialize()
        {
            // An item with nothing set serializes to an empty dictionary.
            var settings = new Dictionary<string, object>();

            if (Type.HasValue)
            {
                settings["type"] = Type.Serialize();
            }

            if (Id.HasValue())
            {
                settings["id"] = Id;
            }

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Url.HasValue())
            {
                settings["url"] = Url;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                if (iconSettingsJson.Any())
                {
                    // This overwrites the "icon" string written just above. For example,
                    // icon="save" plus a non-empty icon settings tag sends the settings object,
                    // not "save".
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (ImageUrl.HasValue())
            {
                settings["imageUrl"] = ImageUrl;
            }

            if (SpriteCssClass.HasValue())
            {
                settings["spriteCssClass"] = SpriteCssClass;
            }

            if (Togglable.HasValue)
            {
                settings["togglable"] = Togglable;
            }

            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }

            if (Group.HasValue())
            {
                settings["group"] = Group;
            }

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            if (Hidden.HasValue)
            {
                settings["hidden"] = Hidden;
            }

            if (ShowText.HasValue)
            {
                settings["showText"] = ShowText.Serialize();
            }

            if (ShowIcon.HasValue)
            {
                settings["showIcon"] = ShowIcon.Serialize();
            }

            if (Overflow.HasValue)
            {
                settings["overflow"] = Overflow.Serialize();
            }

            // Click and Toggle are handler names, wrapped by CreateHandler rather than passed as
            // plain strings.
            if (Click.HasValue())
            {
                settings["click"] = CreateHandler(Click);
            }

            if (Toggle.HasValue())
            {
                settings["toggle"] = CreateHandler(Toggle);
            }

            if (Template.HasValue())
            {
                // The template text is passed through unchanged.
                settings["template"] = Template;
            }

            if (Buttons != null && Buttons.Any())
            {
                // Each button is serialized in the order its tag added it. A null or empty
                // collection writes no key at all.
                settings["buttons"] = Buttons.Select(item => item.Serialize()).ToList();
            }

            if (MenuButtons != null && MenuButtons.Any())
            {
                // As with Buttons, nothing is written when MenuButtons is null or has no entries.
                settings["menuButtons"] = MenuButtons.Select(item => item.Serialize()).ToList();
            }

            return settings;
        }
    }
}
