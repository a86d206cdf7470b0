/*
 * Renders a kendo-dialog tag as a div that keeps the tag's inner markup, and emits a Dialog
 * initialization script. ProcessAsync first runs the child tags and captures their output in
 * content, then hands over to the base, which writes the widget. The script's options come from
 * SerializeSettings and SerializeEvents. Each of them adds a key only for an attribute that was
 * given. Actions and Messages are not bound from attributes, and each is written only when it
 * holds something.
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
    /// The tag helper of the Dialog: an element holding the tag's content.
    /// </summary>
    [HtmlTargetElement("kendo-dialog")]
    public class DialogTagHelper : TagHelperBase
    {
        /// <summary>
        /// Created with the helper and never null, so SerializeSettings only checks whether its
        /// ToJson result has any entries.
        /// </summary>
        [HtmlAttributeNotBound]
        public DialogMessagesSettings Messages { get; } = new DialogMessagesSettings();

        public string MinWidth { get; set; }

        public string MinHeight { get; set; }

        /// <summary>
        /// Child markup captured by ProcessAsync and placed inside the div by WriteHtml; it stays
        /// null until ProcessAsync has awaited the children.
        /// </summary>
        private IHtmlContent content;

        public DialogTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Title { get; set; }

        public bool? Visible { get; set; }

        public bool? Modal { get; set; }

        public bool? Closable { get; set; }

        public string ButtonLayout { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }

        public string OnOpen { get; set; }

        public string OnClose { get; set; }

        public string OnShow { get; set; }

        public string OnHide { get; set; }

        [HtmlAttributeNotBound]
        public DialogActionsTagHelper Actions { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            content = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // GenerateId runs before Id is read for the generated tag.
            GenerateId(output);
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.Content.SetHtmlContent(content);
            // MergeAttributes copies the built tag's attributes onto the output and keeps those
            // the output already has, so attributes written on the kendo-dialog tag are not
            // replaced.
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Dialog", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // A handler is added under its client event name only when its attribute has a value,
            // so with no event attributes the dictionary stays empty.
            if (OnOpen.HasValue())
            {
                events["open"] = CreateHandler(OnOpen);
            }

            if (OnClose.HasValue())
            {
                events["close"] = CreateHandler(OnClose);
            }

            if (OnShow.HasValue())
            {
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

            if (Title.HasValue())
            {
                settings["title"] = Title;
            }

            // Nullable flags are tested with HasValue, so visible=false is still written as false,
            // while an omitted attribute leaves the key out.
            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }

            if (Modal.HasValue)
            {
                settings["modal"] = Modal;
            }

            if (Closable.HasValue)
            {
                settings["closable"] = Closable;
            }

            if (ButtonLayout.HasValue())
            {
                settings["buttonLayout"] = ButtonLayout;
            }

            if (Width.HasValue())
            {
                settings["width"] = Width;
            }

            if (Height.HasValue())
            {
                settings["height"] = Height;
            }

            // Actions is null unless something assigns it, and an assigned but empty collection
            // also leaves the key out; each action serializes into its own dictionary.
            if (Actions != null && Actions.Any())
            {
                settings["actions"] = Actions.Select(item => item.Serialize()).ToList();
            }

            if (MinWidth.HasValue())
            {
                settings["minWidth"] = MinWidth;
            }

            if (MinHeight.HasValue())
            {
                settings["minHeight"] = MinHeight;
            }

            // A Messages object that serializes to nothing adds no messages key.
            var messages = Messages.ToJson();
            if (messages.Count > 0)
            {
                settings["messages"] = messages;
            }

            return settings;
        }
    }
}
