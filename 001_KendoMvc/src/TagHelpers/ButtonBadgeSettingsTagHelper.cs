using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Razor.TagHelpers;

using Kendo.Mvc.UI;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper for <see cref="BadgeSettings"/>.
    /// </summary>
    [HtmlTargetElement("badge", ParentTag = "kendo-button", TagStructure = TagStructure.NormalOrSelfClosing)]
    [RestrictChildren("badge-template", "button-badge-icon")]
    [SuppressTagRendering]
    public class ButtonBadgeSettingsTagHelper : TagHelperChildBase, ITemplateComponent
    {
        /// <summary>
        /// Must match the child tag allowed in RestrictChildren. SerializeTemplates looks up
        /// Templates under this key.
        /// </summary>
        private const string TemplateName = "badge-template";

        /// <summary>
        /// The collection of Templates.
        /// </summary>
        [HtmlAttributeNotBound]
        public IDictionary<string, string> Templates
        {
            get;
        } = new Dictionary<string, string>();

        /// <summary>
        /// The constructor of the tag helper.
        /// </summary>
        public ButtonBadgeSettingsTagHelper()
        {
        }

        /// <summary>
        /// Asynchronously executes the TagHelper with the given context and output.
        /// </summary>
        /// <param name="context">Contains information associated with the current TagHelper.</param>
        /// <param name="output">A stateful HTML element used to generate an HTML tag.</param>
        public override async System.Threading.Tasks.Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            Type contextType = typeof(ButtonTagHelper);
            // Attaches only when the enclosing kendo-button registered itself in context.Items
            // under its type. Otherwise the badge settings are never seen by the button.
            if (context.Items.ContainsKey(contextType))
            {
                (context.Items[contextType] as ButtonTagHelper).Badge = this;
            }
        }

        /// <summary>
        /// Serializes the tag helper to dictionary.
        /// </summary>
        public Dictionary<string, object> Serialize()
        {
            return SerializeSettings();
        }

        /// <summary>
        /// Whether the Badge is rendered.
        /// </summary>
        public bool? Enabled { get; set; }

        /// <summary>
        /// The align of the Badge.
        /// </summary>
        public BadgeAlign? Align { get; set; }

        /// <summary>
        /// If set to true, the Badge border fills the gap between the component and the Badge.
        /// </summary>
        public bool? CutoutBorder { get; set; }

        /// <summary>
        /// Indicates whether the rendering of the text of the Badge will be encoded.
        /// </summary>
        public bool? Encoded { get; set; }

        /// <summary>
        /// The fill mode of the Badge.
        /// </summary>
        public BadgeFill? FillMode { get; set; }

        /// <summary>
        /// The name of the font icon or the string of an inline SVG that will be rendered in the Badge.
        /// </summary>
        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// The configuration of the icon in the Badge.
        /// </summary>
        [HtmlAttributeNotBound]
        public ButtonBadgeIconSettingsTagHelper IconSettings { get; set; }

        /// <summary>
        /// Specifies the maximum value allowed for the content to be rendered in the Badge. Valid only for text based content.
        /// </summary>
        public double? Max { get; set; }

        /// <summary>
        /// The alignment of the Badge.
        /// </summary>
        public BadgePosition? Position { get; set; }

        /// <summary>
        /// The rounded property of the Badge.
        /// </summary>
        public Rounded? Rounded { get; set; }

        /// <summary>
        /// The size of the Badge.
        /// </summary>
        public BadgeSize? Size { get; set; }

        /// <summary>
        /// The template of the Badge.
        /// </summary>
        public string Template { get; set; }

        /// <summary>
        /// The id of an inline template.
        /// </summary>
        public string TemplateId { get; set; }

        /// <summary>
        /// The template view of the Badge.
        /// </summary>
        public IHtmlContent TemplateView
        {
            get => null;
            // The getter always returns null, so the view is kept only as the Template string. A
            // later Template assignment overwrites it.
            set => Template = value.PartialViewToString();
        }

        /// <summary>
        /// The name of the client handler that is to be called in order to provide the template.
        /// </summary>
        public string TemplateHandler { get; set; }

        /// <summary>
        /// The text of the Badge to be rendered.
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// The theme color of the Badge.
        /// </summary>
        public BadgeColor? ThemeColor { get; set; }

        /// <summary>
        /// Whether the Badge is visible.
        /// </summary>
        public bool? Visible { get; set; }

        internal Dictionary<string, object> SerializeSettings()
        {
            // Only properties that were set become keys, so unset ones are left out of the options
            // entirely.
            var settings = new Dictionary<string, object>();

            if (Align.HasValue)
            {
                // Enum values go through Serialize to get their client form. Booleans and Max are
                // stored as they are.
                settings["align"] = Align.Serialize();
            }
            if (CutoutBorder.HasValue)
            {
                settings["cutoutBorder"] = CutoutBorder;
            }
            if (Encoded.HasValue)
            {
                settings["encoded"] = Encoded;
            }
            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Serialize();
            }
            // A non-empty Icon string wins. IconSettings is used only when there is no such
            // string, and it adds no icon key when it serializes to nothing.
            if (Icon?.HasValue() == true)
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings is not null)
            {
                var icons = IconSettings.Serialize();
                if (icons.Any())
                {
                    settings["icon"] = icons;
                }
            }
            if (Max.HasValue)
            {
                settings["max"] = Max;
            }
            if (Position.HasValue)
            {
                settings["position"] = Position.Serialize();
            }
            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Serialize();
            }
            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }
            // Template sources exclude each other, in the order TemplateId, Template,
            // TemplateHandler. Only the first non-empty one is emitted. With TemplateId "tpl", the
            // client reads the HTML of the element selected by IdPrefix followed by "tpl".
            if (!String.IsNullOrEmpty(TemplateId))
            {
                settings["template"] = new ClientHandlerDescriptor { HandlerName = $"jQuery('{IdPrefix}{TemplateId}').html()" };
            }
            else if (!String.IsNullOrEmpty(Template))
            {
                settings["template"] = Template;
            }
            else if (!String.IsNullOrEmpty(TemplateHandler))
            {
                // The handler name is emitted as client code, not as a quoted string.
                settings["template"] = new ClientHandlerDescriptor { HandlerName = TemplateHandler };
            }
            // A null Text adds no key.
            if (Text?.HasValue() == true)
            {
                settings["text"] = Text;
            }
            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }
            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }

            return settings;
        }

        public Dictionary<string, object> SerializeTemplates()
        {
            var templates = new Dictionary<string, object>();

            // The stored badge-template value becomes a client handler name rather than a plain
            // string. It uses the same "template" key that SerializeSettings may also write.
            if (Templates.TryGetValue(TemplateName, out var value))
            {
                templates["template"] = new ClientHandlerDescriptor { HandlerName = value };
            }

            return templates;
        }
    }
}
