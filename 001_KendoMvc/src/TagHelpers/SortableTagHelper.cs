/*
 * Sets up a Sortable on an element already on the page. The tag writes no element of its own; only
 * an initialization script that targets Selector. SerializeSettings adds each set option onto the
 * base settings, and SerializeEvents maps the On* attributes to the widget's event names. A string
 * option is written only when HasValue() is true, and a nullable option only when it holds a
 * value. Hint and Placeholder go through CreateHandler, so they are written as handlers rather
 * than plain strings.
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
    /// The tag helper of the Sortable: no element of its own, set up on the element named by its name.
    /// </summary>
    [HtmlTargetElement("kendo-sortable")]
    public class SortableTagHelper : TagHelperBase
    {
        public bool? AutoScroll { get; set; }

        /// <summary>
        /// Taken as handler text; SerializeSettings passes it through CreateHandler rather than
        /// writing it as a string.
        /// </summary>
        public string Hint { get; set; }

        public string Placeholder { get; set; }

        public SortableTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Filter { get; set; }

        public string Handler { get; set; }

        public string Ignore { get; set; }

        public string ConnectWith { get; set; }

        public string ContainerSelector { get; set; }

        /// <summary>
        /// A string, not a bool: it is written to the "disabled" option exactly as given.
        /// </summary>
        public string Disabled { get; set; }

        public string Cursor { get; set; }

        public bool? HoldToDrag { get; set; }

        public SortableAxis? Axis { get; set; }

        public string OnStart { get; set; }

        public string OnMove { get; set; }

        public string OnEnd { get; set; }

        public string OnChange { get; set; }

        public string OnCancel { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags run first, so their settings are in place when the widget is written.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // The id is generated before the tag is removed, so Selector has something to target
            // in the script.
            GenerateId(output);
            // No element of its own: the widget is set up on an element already on the page.
            output.TagName = null;
            // The child content is cleared so nothing inside the tag reaches the page.
            output.Content.Clear();
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "Sortable", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            // Holds keys only for handlers that are set; with no On* attributes the dictionary
            // stays empty.
            var events = new Dictionary<string, object>();

            if (OnStart.HasValue())
            {
                events["start"] = CreateHandler(OnStart);
            }

            if (OnMove.HasValue())
            {
                events["move"] = CreateHandler(OnMove);
            }

            if (OnEnd.HasValue())
            {
                events["end"] = CreateHandler(OnEnd);
            }

            if (OnChange.HasValue())
            {
                events["change"] = CreateHandler(OnChange);
            }

            if (OnCancel.HasValue())
            {
                events["cancel"] = CreateHandler(OnCancel);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Starts from the base settings. An option set below replaces a base entry with the
            // same key.
            var settings = base.SerializeSettings();

            if (Filter.HasValue())
            {
                settings["filter"] = Filter;
            }

            if (Handler.HasValue())
            {
                settings["handler"] = Handler;
            }

            if (Ignore.HasValue())
            {
                settings["ignore"] = Ignore;
            }

            if (ConnectWith.HasValue())
            {
                settings["connectWith"] = ConnectWith;
            }

            if (ContainerSelector.HasValue())
            {
                settings["containerSelector"] = ContainerSelector;
            }

            if (Disabled.HasValue())
            {
                settings["disabled"] = Disabled;
            }

            if (Cursor.HasValue())
            {
                settings["cursor"] = Cursor;
            }

            if (HoldToDrag.HasValue)
            {
                settings["holdToDrag"] = HoldToDrag;
            }

            if (Axis.HasValue)
            {
                // The enum is converted with its Serialize() extension, not written as a raw enum
                // value.
                settings["axis"] = Axis.Serialize();
            }

            if (AutoScroll.HasValue)
            {
                settings["autoScroll"] = AutoScroll;
            }

            if (Hint.HasValue())
            {
                // Passed through CreateHandler like the events, so the hint is written as a
                // handler rather than a string.
                settings["hint"] = CreateHandler(Hint);
            }

            if (Placeholder.HasValue())
            {
                settings["placeholder"] = CreateHandler(Placeholder);
            }

            return settings;
        }
    }
}
