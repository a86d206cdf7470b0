/*
 * Renders a kendo-window tag as a div that wraps the tag's own rendered child content, and builds
 * the client Window script from its attributes. ProcessAsync captures the child content into the
 * content field before the base processing, and WriteHtml writes it back as the div's content.
 * SerializeSettings and SerializeEvents supply the options and handlers that
 * GetInitializationScript passes to the initializer.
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
    /// The tag helper of the Window: an element holding the tag's content.
    /// </summary>
    [HtmlTargetElement("kendo-window")]
    public class WindowTagHelper : TagHelperBase
    {
        public string Actions { get; set; }

        public string ContentUrl { get; set; }

        /// <summary>
        /// Holds the rendered child markup between ProcessAsync and WriteHtml. It is null until
        /// ProcessAsync has run, so WriteHtml depends on that order.
        /// </summary>
        private IHtmlContent content;

        public WindowTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Title { get; set; }

        public bool? Visible { get; set; }

        public bool? Modal { get; set; }

        public bool? Draggable { get; set; }

        public bool? Resizable { get; set; }

        public bool? Pinned { get; set; }

        public bool? Iframe { get; set; }

        public string Width { get; set; }

        public string Height { get; set; }

        public string AppendTo { get; set; }

        public string OnOpen { get; set; }

        public string OnClose { get; set; }

        public string OnActivate { get; set; }

        public string OnResize { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            content = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Unlike the TreeView and Upload tags, which clear their content, the window keeps its
            // body markup inside the div.
            output.Content.SetHtmlContent(content);
            output.MergeAttributes(tag);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Window", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            // Only handlers given as attributes are written, each wrapped by CreateHandler.
            if (OnOpen.HasValue())
            {
                events["open"] = CreateHandler(OnOpen);
            }

            if (OnClose.HasValue())
            {
                events["close"] = CreateHandler(OnClose);
            }

            if (OnActivate.HasValue())
            {
                events["activate"] = CreateHandler(OnActivate);
            }

            if (OnResize.HasValue())
            {
                events["resize"] = CreateHandler(OnResize);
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

            // An explicit false is written; an unset flag leaves its key out.
            if (Visible.HasValue)
            {
                settings["visible"] = Visible;
            }

            if (Modal.HasValue)
            {
                settings["modal"] = Modal;
            }

            if (Draggable.HasValue)
            {
                settings["draggable"] = Draggable;
            }

            if (Resizable.HasValue)
            {
                settings["resizable"] = Resizable;
            }

            if (Pinned.HasValue)
            {
                settings["pinned"] = Pinned;
            }

            if (Iframe.HasValue)
            {
                settings["iframe"] = Iframe;
            }

            // Width and Height are strings and go out unchanged, so a value such as 50% or 400px
            // is passed exactly as written.
            if (Width.HasValue())
            {
                settings["width"] = Width;
            }

            if (Height.HasValue())
            {
                settings["height"] = Height;
            }

            if (AppendTo.HasValue())
            {
                settings["appendTo"] = AppendTo;
            }

            // The action names, space or comma separated, as Html.Kendo().Window().Actions(...) takes them.
            if (Actions.HasValue())
            {
                // For example, "minimize, maximize,close" splits into minimize, maximize and
                // close. The empty piece between the comma and the space is dropped by
                // RemoveEmptyEntries.
                settings["actions"] = Actions.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }

            if (ContentUrl.HasValue())
            {
                // The content URL is written under the content key as a plain string.
                settings["content"] = ContentUrl;
            }

            return settings;
        }
    }
}
