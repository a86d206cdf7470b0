/*
 * Renders a floating action button as an empty button element and builds its client initialization
 * from its attributes plus the settings that child tags hand over, namely Items and AlignOffset.
 * SerializeSettings starts from the base settings and adds only the options that are set.
 * SerializeEvents maps the three event attributes to client handlers separately.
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
    /// The tag helper of the FloatingActionButton: a button, its client options and its items.
    /// </summary>
    [HtmlTargetElement("kendo-floatingactionbutton")]
    public class FloatingActionButtonTagHelper : TagHelperBase
    {
        /// <summary>
        /// Created together with the helper and never replaced. The align-offset child tag writes
        /// into it, and it is serialized only when ToJson returns entries.
        /// </summary>
        [HtmlAttributeNotBound]
        public FloatingActionButtonAlignOffset AlignOffset { get; } = new FloatingActionButtonAlignOffset();

        /// <summary>
        /// Written as "appendTo" only when it is non-empty.
        /// </summary>
        public string AppendTo { get; set; }

        public FillMode? FillMode { get; set; }

        public FloatingActionButtonTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Text { get; set; }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        /// <summary>
        /// Not bound from an attribute. When present and non-empty, its serialization replaces the
        /// plain Icon under the "icon" key.
        /// </summary>
        [HtmlAttributeNotBound]
        public FloatingActionButtonIconSettingsTagHelper IconSettings { get; set; }

        public string Align { get; set; }

        public FloatingActionButtonPositionMode? PositionMode { get; set; }

        public FloatingActionButtonSize? Size { get; set; }

        public FloatingActionButtonRounded? Rounded { get; set; }

        public FloatingActionButtonThemeColor? ThemeColor { get; set; }

        public bool? Enabled { get; set; }

        public bool? Visible { get; set; }

        /// <summary>
        /// Set by a nested items tag when it registers. Stays null without one.
        /// </summary>
        [HtmlAttributeNotBound]
        public FloatingActionButtonItemsTagHelper Items { get; set; }

        /// <summary>
        /// Client function name, wrapped by CreateHandler under "click" in SerializeEvents.
        /// </summary>
        public string OnClick { get; set; }

        public string OnExpand { get; set; }

        public string OnCollapse { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // The generator receives the Id, the Name and an empty attribute dictionary.
            var tag = Generator.GenerateTag("button", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "button";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Clearing the content drops the child tags' output, since those tags only carry
            // settings.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "FloatingActionButton", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // Only events with a handler name are included; with none set, the dictionary is
            // empty.
            var events = new Dictionary<string, object>();

            if (OnClick.HasValue())
            {
                events["click"] = CreateHandler(OnClick);
            }

            if (OnExpand.HasValue())
            {
                events["expand"] = CreateHandler(OnExpand);
            }

            if (OnCollapse.HasValue())
            {
                events["collapse"] = CreateHandler(OnCollapse);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // The base settings come first, so any key written below overwrites a base entry with
            // the same name.
            var settings = base.SerializeSettings();

            if (Text.HasValue())
            {
                settings["text"] = Text;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            if (IconSettings != null)
            {
                // Assigned after the plain icon under the same key, so non-empty settings win over
                // the Icon attribute.
                var iconSettingsJson = IconSettings.Serialize();
                if (iconSettingsJson.Any())
                {
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (Align.HasValue())
            {
                settings["align"] = Align;
            }

            if (PositionMode.HasValue)
            {
                // Enum options are converted through the Serialize extension before being stored.
                settings["positionMode"] = PositionMode.Serialize();
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }

            if (Rounded.HasValue)
            {
                settings["rounded"] = Rounded.Serialize();
            }

            if (ThemeColor.HasValue)
            {
                settings["themeColor"] = ThemeColor.Serialize();
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }

            // An items tag with no items adds no "items" key.
            if (Items != null && Items.Any())
            {
                // ToList runs each item's Serialize right away, rather than when the list is
                // enumerated.
                settings["items"] = Items.Select(item => item.Serialize()).ToList();
            }

            if (AppendTo.HasValue())
            {
                settings["appendTo"] = AppendTo;
            }

            if (FillMode.HasValue)
            {
                settings["fillMode"] = FillMode.Serialize();
            }

            // ToJson is called every time, but an offset with no entries adds no key.
            var alignOffset = AlignOffset.ToJson();
            if (alignOffset.Count > 0)
            {
                settings["alignOffset"] = alignOffset;
            }

            return settings;
        }
    }
}
