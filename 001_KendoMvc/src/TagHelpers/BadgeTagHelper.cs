/*
 * Renders the Badge widget as an empty span and builds its Badge initialization script from
 * SerializeSettings. ProcessAsync processes the child content first, so a nested icon settings tag
 * is handled before serialization. Options are written only when set. The icon and the template
 * each have several sources, resolved by the order of checks in SerializeSettings, and the widget
 * exposes no events.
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
    /// The tag helper of the Badge: a span and its client options.
    /// </summary>
    [HtmlTargetElement("kendo-badge")]
    public class BadgeTagHelper : TagHelperBase
    {
        /// <summary>
        /// Template is sent as literal markup, TemplateId as a jQuery lookup of an element, and
        /// TemplateHandler as a client handler built by CreateHandler.
        /// </summary>
        public string Template { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public BadgeTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Text { get; set; }

        public double? Max { get; set; }

        public BadgeAlign? Align { get; set; }

        public BadgePosition? Position { get; set; }

        public BadgeColor? ThemeColor { get; set; }

        public BadgeFill? FillMode { get; set; }

        public BadgeSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public bool? CutoutBorder { get; set; }

        public bool? Visible { get; set; }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        [HtmlAttributeNotBound]
        public BadgeIconSettingsTagHelper IconSettings { get; set; }


        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // A span rather than a div; content is cleared so that child tag output is not emitted
            // inside it.
            var tag = Generator.GenerateTag("span", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "span";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Badge", Serialize());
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

            if (Max.HasValue)
            {
                settings["max"] = Max;
            }

            // Align, Position, ThemeColor, FillMode, Size and Rounded go through Serialize()
            // rather than being stored as enum values.
            if (Align.HasValue)
            {
                settings["align"] = Align.Serialize();
            }

            if (Position.HasValue)
            {
                settings["position"] = Position.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Serialize();
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Serialize();
            }

            if (CutoutBorder.HasValue)
            {
                settings["cutoutBorder"] = CutoutBorder;
            }

            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            // Checked after Icon, so a settings object with entries replaces the plain icon name
            // under "icon"; an empty one leaves Icon in place.
            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                if (iconSettingsJson.Any())
                {
                    settings["icon"] = iconSettingsJson;
                }
            }

            // The template id wins over the handler, the handler over the inline template.
            if (TemplateId.HasValue())
            {
                // For TemplateId "badgeTpl", the option becomes a handler descriptor whose text is
                // jQuery('#badgeTpl').html(), an expression that yields that element's HTML on the
                // client.
                settings["template"] = new ClientHandlerDescriptor { HandlerName = string.Format("jQuery('#{0}').html()", TemplateId) };
            }
            else if (TemplateHandler.HasValue())
            {
                // TemplateHandler is turned into a client handler by CreateHandler, the same call
                // used for event handlers.
                settings["template"] = CreateHandler(TemplateHandler);
            }
            else if (Template.HasValue())
            {
                settings["template"] = Template;
            }

            return settings;
        }
    }
}
