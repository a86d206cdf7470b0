using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;

using Microsoft.AspNetCore.Razor.TagHelpers;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// Represents a TagHelper that defines the action buttons of the <see cref="ChatTagHelper"/>.
    /// </summary>
    [HtmlTargetElement("action-button", ParentTag = "kendo-chat", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("chat-action-button-icon", "chat-action-button-loading-icon")]
    [SuppressTagRendering]
    public class ChatActionButtonSettingsTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChatActionButtonSettingsTagHelper" /> class.
        /// </summary>
        public ChatActionButtonSettingsTagHelper()
        {
        }

        /// <inheritdoc />
        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The base registers this helper in the context before its children run; they look
            // it up there by type to attach their settings.
            await base.ProcessAsync(context, output);
        }

        /// <inheritdoc />
        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type type = typeof(ChatTagHelper);

            // Outside a kendo-chat tag the parent is not found and the button settings are
            // dropped; a second action-button replaces the first, since only one is held.
            if (context.Items.ContainsKey(type))
            {
                (context.Items[type] as ChatTagHelper).ActionButton = this;
            }
        }

        /// <summary>
        /// Returns a dictionary of all tag helper settings and their values.
        /// Returns an empty dictionary if there are no settings.
        /// </summary>
        /// <returns>Dictionary</returns>
        public Dictionary<string, object> Serialize()
        {
            return this.SerializeSettings();
        }

        /// <summary>
        /// A property that maps to the icon attribute of the element.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;action-button icon="settings-gear" /&gt;
        /// </code>
        /// or as nested component
        /// <code>
        /// &lt;action-button&gt;
        ///    &lt;chat-action-button-icon name="Settings" /&gt;
        /// &lt;/action-button&gt;
        /// </code>
        /// </example>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// A property that describes the icon inside the tag helper.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;action-button&gt;
        ///    &lt;chat-action-button-icon name="Settings" /&gt;
        /// &lt;/action-button&gt;
        /// </code>
        /// </example>
        [HtmlAttributeNotBound]
        public ChatActionButtonIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// A property that maps to the text attribute of the element.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;action-button text="Generate" /&gt;
        /// </code>
        /// </example>
        public string Text { get; set; }

        /// <summary>
        /// A property that maps to the loadingIcon attribute of the element.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;action-button loading-icon="sync-01" /&gt;
        /// </code>
        /// or as nested component
        /// <code>
        /// &lt;action-button&gt;
        ///    &lt;chat-action-button-loading-icon name="sync-01" /&gt;
        /// &lt;/action-button&gt;
        /// </code>
        /// </example>
        [HtmlAttributeName("loading-icon")]
        public string LoadingIcon { get; set; }

        /// <summary>
        /// A property that describes the loading icon inside the tag helper.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;action-button&gt;
        ///    &lt;chat-action-button-loading-icon name="sync-01" /&gt;
        /// &lt;/action-button&gt;
        /// </code>
        /// </example>
        [HtmlAttributeNotBound]
        public ChatActionButtonLoadingIconSettingsTagHelper LoadingIconSettings { get; set; }

        /// <summary>
        /// A property that maps to the loadingText attribute of the component.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;action-button loading-text="Generating" /&gt;
        /// </code>
        /// </example>
        public string LoadingText { get; set; }

        /// <summary>
        /// A property that maps to the fillMode attribute of the component.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;action-button fill-mode="flat" /&gt;
        /// </code>
        /// </example>
        public ButtonFillMode? FillMode { get; set; }

        /// <summary>
        /// A property that maps to the rounded attribute of the component.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;action-button rounded="small" /&gt;
        /// </code>
        /// </example>
        public Rounded? Rounded { get; set; }

        /// <summary>
        /// A property that maps to the size attribute of the component.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;action-button size="medium" /&gt;
        /// </code>
        /// </example>
        public ComponentSize? Size { get; set; }

        /// <summary>
        /// A property that maps to the themeColor attribute of the component.
        /// </summary>
        /// <example>
        /// <code>
        /// &lt;action-button theme-color="primary" /&gt;
        /// </code>
        /// </example>
        public ThemeColor? ThemeColor { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            var settings = new Dictionary<string, object>();

            // A non-empty icon attribute wins over a nested chat-action-button-icon, whose
            // settings are then ignored. For example, icon="a" and a nested name="b" give "icon":
            // "a".
            if (this.Icon?.HasValue() == true)
            {
                settings["icon"] = this.Icon;
            }
            else if (this.IconSettings != null)
            {
                Dictionary<string, object> iconSettings = this.IconSettings.Serialize();

                // A nested icon with no name and no variant gives an empty dictionary, which is
                // skipped so that no empty icon object reaches the widget.
                if (iconSettings.Any())
                {
                    // The same icon key holds either a plain string or a dictionary, depending on
                    // how the icon was given in the markup.
                    settings["icon"] = iconSettings;
                }
            }

            if (this.Text?.HasValue() == true)
            {
                settings["text"] = this.Text;
            }

            // A non-empty loading-icon attribute wins over a nested
            // chat-action-button-loading-icon, whose settings are then ignored.
            if (this.LoadingIcon?.HasValue() == true)
            {
                settings["loadingIcon"] = this.LoadingIcon;
            }
            else if (this.LoadingIconSettings != null)
            {
                Dictionary<string, object> loadingIconSettings = this.LoadingIconSettings.Serialize();

                // An empty loading-icon dictionary is skipped so that no empty object reaches the
                // widget.
                if (loadingIconSettings.Any())
                {
                    settings["loadingIcon"] = loadingIconSettings;
                }
            }

            if (this.LoadingText?.HasValue() == true)
            {
                settings["loadingText"] = this.LoadingText;
            }

            // Enum-backed settings are written only when set, and each one is serialized into the
            // widget's own option value.
            if (this.FillMode != null)
            {
                settings["fillMode"] = this.FillMode.Serialize();
            }

            if (this.Rounded != null)
            {
                settings["rounded"] = this.Rounded.Serialize();
            }

            if (this.Size != null)
            {
                settings["size"] = this.Size.Serialize();
            }

            if (this.ThemeColor != null)
            {
                settings["themeColor"] = this.ThemeColor.Serialize();
            }

            // The keys use the widget's camelCase option names, and the result is empty when no
            // attribute or nested icon was given.
            return settings;
        }
    }
}
