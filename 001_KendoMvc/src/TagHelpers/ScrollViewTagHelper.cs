/*
 * Renders a ScrollView as a div that wraps the pages produced by its scrollview-item children,
 * plus an initialization script. ProcessAsync first renders the children into the pages field; the
 * messages child also fills Messages at that point. The base ProcessAsync then calls WriteHtml,
 * which places those pages inside the div, and builds the script from the settings and events,
 * each added only when set.
 */
using Kendo.Mvc.UI;
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Rendering;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the ScrollView: an element holding one page per scrollview-item.
    /// </summary>
    [HtmlTargetElement("kendo-scrollview")]
    [RestrictChildren("scrollview-item", "messages")]
    public class ScrollViewTagHelper : TagHelperBase
    {
        /// <summary>
        /// Get-only and created with the tag helper, so the messages child always has an object to
        /// write into.
        /// </summary>
        [HtmlAttributeNotBound]
        public ScrollViewMessagesSettings Messages { get; } = new ScrollViewMessagesSettings();

        /// <summary>
        /// Holds the rendered children between ProcessAsync and WriteHtml.
        /// </summary>
        private IHtmlContent pages;

        public ScrollViewTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public bool? EnablePager { get; set; }

        public string ContentHeight { get; set; }

        public int? Duration { get; set; }

        public string OnChange { get; set; }

        public string OnRefresh { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // This must complete before the base call: WriteHtml reads pages, and the messages
            // child must have run before the settings are serialized.
            pages = await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            // GenerateTag builds a div carrying the id and name. MergeAttributes then copies its
            // attributes onto the output element.
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            output.MergeAttributes(tag);
            // Unlike the scheduler and skeleton tags, the child content is kept here, because the
            // pages are the widget's content.
            output.Content.SetHtmlContent(pages);
        }

        protected override string GetInitializationScript()
        {
            return Initializer.Initialize(Selector, "ScrollView", Serialize());
        }

        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnChange.HasValue())
            {
                // Each event is registered only when a handler name is given; with neither set,
                // the events dictionary stays empty.
                events["change"] = CreateHandler(OnChange);
            }

            if (OnRefresh.HasValue())
            {
                events["refresh"] = CreateHandler(OnRefresh);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            var settings = base.SerializeSettings();

            if (EnablePager.HasValue)
            {
                settings["enablePager"] = EnablePager;
            }

            if (ContentHeight.HasValue())
            {
                settings["contentHeight"] = ContentHeight;
            }

            if (Duration.HasValue)
            {
                settings["duration"] = Duration;
            }

            // An empty result from ToJson means no label was set, so "messages" is left out.
            var messages = Messages.ToJson();
            if (messages.Count > 0)
            {
                settings["messages"] = messages;
            }

            return settings;
        }
    }
}
