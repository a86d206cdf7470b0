/*
 * Renders a kendo-chip as an empty span and builds the script that turns it into a Chip widget
 * with the options given on the tag. IconSettings and RemoveIconSettings are not bound from
 * attributes. ProcessAsync waits for the child content first, so anything child tags set there is
 * in place before serialization. Plain attributes map one to one onto client options, each written
 * only when it has a value. Click, select and remove handlers are emitted separately as events.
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
    /// The tag helper of the Chip: a span and its client options.
    /// </summary>
    [HtmlTargetElement("kendo-chip")]
    public class ChipTagHelper : TagHelperBase
    {
        public string IconClass { get; set; }

        public string AvatarClass { get; set; }

        public string RemoveIconClass { get; set; }

        public bool? Selectable { get; set; }

        public ChipTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Label { get; set; }

        public bool? Selected { get; set; }

        public bool? Removable { get; set; }

        public bool? Enabled { get; set; }

        [HtmlAttributeName("icon")]
        public string Icon { get; set; }

        [HtmlAttributeNotBound]
        public ChipIconSettingsTagHelper IconSettings { get; set; }

        public string RemoveIcon { get; set; }

        [HtmlAttributeNotBound]
        public ChipRemoveIconSettingsTagHelper RemoveIconSettings { get; set; }

        public ComponentSize? Size { get; set; }

        public Rounded? Rounded { get; set; }

        public ChipFillMode? FillMode { get; set; }

        public ChipThemeColor? ThemeColor { get; set; }

        public string OnClick { get; set; }

        public string OnSelect { get; set; }

        public string OnRemove { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // Sets the id before GenerateTag uses it for the span.
            GenerateId(output);
            var tag = Generator.GenerateTag("span", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "span";
            output.TagMode = TagMode.StartTagAndEndTag;
            // The span is left empty; the chip's label, icons and state reach the client only
            // through the serialized options.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Chip", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Unset or empty handler attributes add nothing, so with no handlers the events
            // dictionary is empty.
            if (OnClick.HasValue())
            {
                events["click"] = CreateHandler(OnClick);
            }

            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }

            if (OnRemove.HasValue())
            {
                events["remove"] = CreateHandler(OnRemove);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Options are added on top of the base settings. A key set twice keeps the later
            // value, which only happens for the two icon pairs below.
            var settings = base.SerializeSettings();

            if (Label.HasValue())
            {
                settings["label"] = Label;
            }

            if (Selected.HasValue)
            {
                settings["selected"] = Selected;
            }

            if (Removable.HasValue)
            {
                settings["removable"] = Removable;
            }

            if (Enabled.HasValue)
            {
                settings["enabled"] = Enabled;
            }

            if (Icon.HasValue())
            {
                settings["icon"] = Icon;
            }

            // Written after Icon, so a non-empty settings dictionary replaces the icon string
            // under "icon". If the settings serialize to nothing, the string, if any, stays.
            if (IconSettings != null)
            {
                var iconSettingsJson = IconSettings.Serialize();
                if (iconSettingsJson.Any())
                {
                    settings["icon"] = iconSettingsJson;
                }
            }

            if (RemoveIcon.HasValue())
            {
                settings["removeIcon"] = RemoveIcon;
            }

            // The same overwrite rule applies to "removeIcon": RemoveIcon="close" plus remove-icon
            // settings yielding one entry leaves that dictionary, not "close".
            if (RemoveIconSettings != null)
            {
                var removeIconSettingsJson = RemoveIconSettings.Serialize();
                if (removeIconSettingsJson.Any())
                {
                    settings["removeIcon"] = removeIconSettingsJson;
                }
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

            if (IconClass.HasValue())
            {
                settings["iconClass"] = IconClass;
            }

            if (AvatarClass.HasValue())
            {
                settings["avatarClass"] = AvatarClass;
            }

            if (RemoveIconClass.HasValue())
            {
                settings["removeIconClass"] = RemoveIconClass;
            }

            // A plain flag here, unlike the ChipList's enum mode, so selectable="false" is written
            // as false.
            if (Selectable.HasValue)
            {
                settings["selectable"] = Selectable;
            }

            return settings;
        }
    }
}
