/*
 * Renders a kendo-dropdownbutton tag as a button that holds the tag's inner markup, and emits a
 * DropDownButton initialization script. ProcessAsync runs the children first, so the items,
 * messages and popup tags can fill Items, Messages and Popup before the base writes the widget.
 * SerializeSettings then turns the attributes and those child-filled settings into options, adding
 * a key only for a value that was given. SerializeEvents maps the click, open and close attributes
 * to handlers.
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
    /// The tag helper of the DropDownButton: a button holding the tag's content, and its items.
    /// </summary>
    [HtmlTargetElement("kendo-dropdownbutton")]
    public class DropDownButtonTagHelper : TagHelperBase
    {
        /// <summary>
        /// Exists from construction. The popup child writes AppendTo into it, and it reaches the
        /// options only if ToJson yields entries.
        /// </summary>
        [HtmlAttributeNotBound]
        public DropDownButtonPopupSettings Popup { get; } = new DropDownButtonPopupSettings();

        /// <summary>
        /// Inline template text, used only when neither ItemTemplateId nor ItemTemplateHandler is
        /// set.
        /// </summary>
        public string ItemTemplate { get; set; }

        public string ItemTemplateId { get; set; }

        public string ItemTemplateHandler { get; set; }

        /// <summary>
        /// Filled by the messages child tag and written only when its ToJson result has entries.
        /// </summary>
        [HtmlAttributeNotBound]
        public DropDownButtonMessagesSettings Messages { get; } = new DropDownButtonMessagesSettings();

        public string EndIcon { get; set; }

        public string SpriteCssClass { get; set; }

        private IHtmlContent content;

        public DropDownButtonTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public bool? Enabled { get; set; }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Not bound from attributes; when it serializes to anything, it replaces the icon string.
        /// </summary>
        [HtmlAttributeNotBound]
        public DropDownButtonIconSettingsTagHelper IconSettings { get; set; }

        public string IconClass { get; set; }

        public string ImageUrl { get; set; }

        public bool? ShowArrowButton { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        /// <summary>
        /// Set as a whole by the items child; null when the tag has none.
        /// </summary>
        [HtmlAttributeNotBound]
        public DropDownButtonItemsTagHelper Items { get; set; }

        public string OnClick { get; set; }

        public string OnOpen { get; set; }

        public string OnClose { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            content = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // The widget is built on a button element, and the captured child markup becomes that
            // button's content.
            var tag = Generator.GenerateTag("button", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "button";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.SetHtmlContent(content);
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "DropDownButton", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnClick.HasValue())
            {
                events["click"] = CreateHandler(OnClick);
            }

            if (OnOpen.HasValue())
            {
                events["open"] = CreateHandler(OnOpen);
            }

            if (OnClose.HasValue())
            {
                events["close"] = CreateHandler(OnClose);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            // Runs after Icon, so a non-empty IconSettings wins: icon="gear" plus one icon setting
            // ends with the settings dictionary under icon.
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

            if (ImageUrl.HasValue())
            {
                settings["imageUrl"] = ImageUrl;
            }

            if (ShowArrowButton.HasValue)
            {
                settings["showArrowButton"] = ShowArrowButton;
            }

            if (Size.HasValue)
            {
                // The enum options go through Serialize(), and its result, not the enum itself,
                // becomes the option value.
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

            // Items is null without an items child and may be empty with one; either way the key
            // is left out.
            if (Items != null && Items.Any())
            {
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            if (EndIcon.HasValue())
            {
                settings["endIcon"] = EndIcon;
            }

            if (SpriteCssClass.HasValue())
            {
                settings["spriteCssClass"] = SpriteCssClass;
            }

            var messages = Messages.ToJson();
            if (messages.Count > 0)
            {
                settings["messages"] = messages;
            }

            // The template id wins over the handler, the handler over the inline template.
            if (ItemTemplateId.HasValue())
            {
                // With ItemTemplateId "itemTpl", the option is the expression
                // jQuery('#itemTpl').html(), so jQuery reads the template text from that page
                // element when the script runs.
                settings["itemTemplate"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", ItemTemplateId) };
            }
            else if (ItemTemplateHandler.HasValue())
            {
                settings["itemTemplate"] = CreateHandler(ItemTemplateHandler);
            }
            else if (ItemTemplate.HasValue())
            {
                settings["itemTemplate"] = ItemTemplate;
            }

            // Popup is never null, so only a non-empty ToJson result adds the popup key.
            var popup = Popup.ToJson();
            if (popup.Count > 0)
            {
                settings["popup"] = popup;
            }

            return settings;
        }
    }
}
