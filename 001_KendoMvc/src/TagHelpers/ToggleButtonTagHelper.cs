/*
 * Renders the ToggleButton tag as a button that wraps the tag's own content, and builds the
 * ToggleButton widget's options. ProcessAsync captures the child content, which also lets a badge
 * child tag fill Badge. WriteHtml puts that content inside the button. SerializeSettings adds only
 * the options that were set, plus the badge when it has any values. The single event is toggle,
 * mapped from OnToggle.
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
    /// The tag helper of the ToggleButton: a button holding the tag's content.
    /// </summary>
    [HtmlTargetElement("kendo-togglebutton")]
    public class ToggleButtonTagHelper : TagHelperBase
    {
        [HtmlAttributeNotBound]
        public ToggleButtonBadgeSettings Badge { get; } = new ToggleButtonBadgeSettings();

        public string EndIcon { get; set; }

        public string ImageUrl { get; set; }

        public string SpriteCssClass { get; set; }

        /// <summary>
        /// Holds the rendered child content between ProcessAsync and WriteHtml.
        /// </summary>
        private IHtmlContent content;

        public ToggleButtonTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Group { get; set; }

        public bool? Selected { get; set; }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        public string IconClass { get; set; }

        public bool? Enable { get; set; }

        public ButtonSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public FillMode? FillMode { get; set; }

        public ThemeColor? ThemeColor { get; set; }

        public string OnToggle { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            content = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // The button gets its id and name from the generator, which works from Id, Name and an
            // empty attribute set.
            var tag = Generator.GenerateTag("button", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "button";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Unlike the empty-div widgets, the button keeps the tag's inner content as its label.
            output.Content.SetHtmlContent(content);
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "ToggleButton", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnToggle.HasValue())
            {
                // With no OnToggle the event dictionary stays empty.
                events["toggle"] = CreateHandler(OnToggle);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Group.HasValue())
            {
                settings["group"] = Group;
            }

            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            if (IconClass.HasValue())
            {
                settings["iconClass"] = IconClass;
            }

            if (Enable.HasValue)
            {
                settings["enable"] = Enable;
            }

            // Enum options are stored in their serialized form.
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

            if (EndIcon.HasValue())
            {
                settings["endIcon"] = EndIcon;
            }

            if (ImageUrl.HasValue())
            {
                settings["imageUrl"] = ImageUrl;
            }

            if (SpriteCssClass.HasValue())
            {
                settings["spriteCssClass"] = SpriteCssClass;
            }

            // A badge tag that set nothing yields an empty dictionary, so no badge key is sent.
            var badge = Badge.ToJson();
            if (badge.Count > 0)
            {
                settings["badge"] = badge;
            }

            return settings;
        }
    }
}
