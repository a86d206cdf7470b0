/*
 * Renders a Button as a button element and builds its client options. The element's inner HTML is
 * the tag's remaining child content. ProcessAsync must capture the child content before the base
 * processing runs, because that single capture both runs the child tags and stores the text that
 * WriteHtml later puts inside the button. The Icon attribute is preferred over icon settings, and
 * a badge with no other options falls back to a plain enabled flag.
 */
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
    /// The tag helper of the Button: a button element holding the tag's content, with its icon and
    /// badge from the child tags.
    /// </summary>
    [HtmlTargetElement("kendo-button")]
    public class ButtonTagHelper : TagHelperBase
    {
        public string EndIcon { get; set; }

        /// <summary>
        /// Child content captured in ProcessAsync and written out by WriteHtml. It is null until
        /// ProcessAsync has run.
        /// </summary>
        private IHtmlContent content;

        public ButtonTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        /// <summary>
        /// Not bound from an attribute. When set, either its serialization or its Enabled flag
        /// becomes the badge option.
        /// </summary>
        [HtmlAttributeNotBound]
        public ButtonBadgeSettingsTagHelper Badge { get; set; }

        [HtmlAttributeNotBound]
        public ButtonIconSettingsTagHelper IconSettings { get; set; }

        public string Icon { get; set; }

        public bool? Enable { get; set; }

        public string IconClass { get; set; }

        public string ImageUrl { get; set; }

        public string SpriteCssClass { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public ButtonFillMode? FillMode { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        public string OnClick { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags set the icon and badge; what remains of the content is the button's text.
            content = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// A type attribute is added only when the tag has none, so the rendered button does not
        /// default to submit inside a form. An explicit type="submit" on the tag is kept.
        /// </summary>
        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var htmlAttributes = new Dictionary<string, object>();
            if (!output.Attributes.ContainsName("type"))
            {
                htmlAttributes["type"] = "button";
            }

            var tag = Generator.GenerateTag("button", ViewContext, Id, Name, htmlAttributes);
            output.TagName = "button";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Uses the captured content, so the text between the tags, for example "Save", becomes
            // the button label.
            output.Content.SetHtmlContent(content);
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Button", Serialize());
        }

        /// <summary>
        /// Click is the only event mapped, and the handler name is converted through CreateHandler.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnClick.HasValue())
            {
                events["click"] = CreateHandler(OnClick);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            // Icon wins over IconSettings: when both are set, only the string is sent and the
            // settings are not serialized.
            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }
            else if (IconSettings != null)
            {
                var icon = IconSettings.Serialize();
                if (icon.Any())
                {
                    settings["icon"] = icon;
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

            if (SpriteCssClass.HasValue())
            {
                settings["spriteCssClass"] = SpriteCssClass;
            }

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

            // A badge with no serialized keys may still carry Enabled. Example: a badge with only
            // enabled=true yields badge: true. With Enabled unset and nothing else, no badge key
            // is written.
            if (Badge != null)
            {
                var badge = Badge.Serialize();
                if (badge.Any())
                {
                    settings["badge"] = badge;
                }
                else if (Badge.Enabled.HasValue)
                {
                    settings["badge"] = Badge.Enabled;
                }
            }

            if (EndIcon.HasValue())
            {
                settings["endIcon"] = EndIcon;
            }

            return settings;
        }
    }
}
