/*
 * Renders the kendo-notification tag as an empty span that carries the generated id and name, plus
 * a script that starts a Notification widget on that span. ProcessAsync first awaits the child
 * content so that nested setting tags can store their values on this instance, and only then calls
 * the base ProcessAsync, which the overrides below serve. An option reaches the settings only when
 * it was given: nullable values need HasValue and strings need the HasValue() extension, so an
 * absent attribute leaves its key out.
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
    /// The tag helper of the Notification.
    /// </summary>
    [HtmlTargetElement("kendo-notification")]
    public partial class NotificationTagHelper : TagHelperBase
    {
        public string Width { get; set; }

        public string Height { get; set; }

        public NotificationTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public NotificationStackingSettings? Stacking { get; set; }

        public int? AutoHideAfter { get; set; }

        public int? AllowHideAfter { get; set; }

        public bool? Button { get; set; }

        public bool? HideOnClick { get; set; }

        public string AppendTo { get; set; }

        public string OnShow { get; set; }

        public string OnHide { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var tag = Generator.GenerateTag("span", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "span";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Clearing the content keeps anything the nested setting tags produced out of the
            // span, so the span stays empty.
            output.Content.Clear();
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            // The element's Selector and the serialized options go to the Initializer under the
            // widget name "Notification".
            return Initializer.Initialize(Selector, "Notification", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnShow.HasValue())
            {
                // Only handlers that were named are written, so an unset OnShow leaves no "show"
                // key.
                events["show"] = CreateHandler(OnShow);
            }

            if (OnHide.HasValue())
            {
                events["hide"] = CreateHandler(OnHide);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (Stacking.HasValue)
            {
                settings["stacking"] = Stacking.Serialize();
            }

            if (AutoHideAfter.HasValue)
            {
                settings["autoHideAfter"] = AutoHideAfter;
            }

            if (AllowHideAfter.HasValue)
            {
                settings["allowHideAfter"] = AllowHideAfter;
            }

            if (Button.HasValue)
            {
                // A false value is still written; only a null Button is left out.
                settings["button"] = Button;
            }

            if (HideOnClick.HasValue)
            {
                settings["hideOnClick"] = HideOnClick;
            }

            if (AppendTo.HasValue())
            {
                settings["appendTo"] = AppendTo;
            }

            // Child settings are merged after the attribute options, so a child key with the same
            // name overwrites them. Width and height are written afterwards, so they win over any
            // child key with those names.
            SerializeChildren(settings);

            if (Width.HasValue())
            {
                settings["width"] = Width;
            }

            if (Height.HasValue())
            {
                settings["height"] = Height;
            }

            return settings;
        }

        /// <summary>
        /// Writes the settings of the child tags (animation, position, templates), whose tag helpers
        /// come in with the file that holds them.
        /// </summary>
        partial void SerializeChildren(Dictionary<string, object> settings);
    }
}
