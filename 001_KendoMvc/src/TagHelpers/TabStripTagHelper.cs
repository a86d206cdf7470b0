/*
 * Renders the kendo-tabstrip tag as a div wrapping the markup of its child tags, followed by the
 * TabStrip initialization script. ProcessAsync first renders the children, during which each
 * tabstrip-item adds itself to Items, and keeps their output in a field. The base class then calls
 * WriteHtml, which places that output inside the div, and builds the script from the serialized
 * events, templates and settings. Content URLs come from the bind-to items when they are given,
 * otherwise from the collected tabs.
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
    /// The tag helper of the TabStrip: an element holding the list of tabs and one content element per tab.
    /// </summary>
    [HtmlTargetElement("kendo-tabstrip")]
    [RestrictChildren("items", "popup-animation")]
    public class TabStripTagHelper : TagHelperBase
    {
        /// <summary>
        /// The rendered child content, kept from ProcessAsync until WriteHtml runs inside the base
        /// call.
        /// </summary>
        private IHtmlContent tabs;

        public TabStripTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string TabPosition { get; set; }

        public TabStripTabAlignment? TabAlignment { get; set; }

        public bool? Collapsible { get; set; }

        public bool? Navigatable { get; set; }

        public bool? Scrollable { get; set; }

        public ComponentSize? Size { get; set; }

        /// <summary>
        /// Where the tabs' icons go when a tab does not say.
        /// </summary>
        public IconPosition? IconPosition { get; set; }

        /// <summary>
        /// Tabs made from these items instead of the nested tabstrip-item tags.
        /// </summary>
        public IEnumerable<TabStripItemBase> BindTo { get; set; }

        public string OnSelect { get; set; }

        public string OnActivate { get; set; }

        public string OnShow { get; set; }

        public string OnContentLoad { get; set; }

        public string OnError { get; set; }

        [HtmlAttributeNotBound]
        public TabStripAnimationSettingsTagHelper Animation { get; set; }

        /// <summary>
        /// Filled by tabstrip-item tags during their Init, in markup order; this class reads it for
        /// the content URLs.
        /// </summary>
        [HtmlAttributeNotBound]
        public List<TabStripItemTagHelper> Items { get; } = new List<TabStripItemTagHelper>();

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child tags write the list of tabs and their contents.
            tabs = await output.GetChildContentAsync();
            // The base call asks for the child content again and gets the cached result, then
            // calls WriteHtml and writes or defers the script; tabs must be set before this call
            // because WriteHtml reads it.
            await base.ProcessAsync(context, output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            // Id comes from the tag's id attribute or else from the sanitized Name. The script's
            // Selector is built from it, and the base class makes the script only after WriteHtml.
            GenerateId(output);
            var tag = Generator.GenerateTag("div", ViewContext, Id, Name, new Dictionary<string, object>());
            output.TagName = "div";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Copies the attributes of the generated div onto the output element.
            output.MergeAttributes(tag);
            output.Content.SetHtmlContent(tabs);
        }

        protected override string GetInitializationScript()
        {
            // Selector is "#" plus Id, so a tabstrip named tabs with no id attribute is
            // initialized on "#tabs".
            return Initializer.Initialize(Selector, "TabStrip", Serialize());
        }

        /// <summary>
        /// Adds only the handlers that were given, under the client event names; each one is
        /// written as script rather than as a string.
        /// </summary>
        protected override Dictionary<string, object> SerializeEvents()
        {
            var events = new Dictionary<string, object>();

            if (OnSelect.HasValue())
            {
                events["select"] = CreateHandler(OnSelect);
            }

            if (OnActivate.HasValue())
            {
                events["activate"] = CreateHandler(OnActivate);
            }

            if (OnShow.HasValue())
            {
                events["show"] = CreateHandler(OnShow);
            }

            if (OnContentLoad.HasValue())
            {
                events["contentLoad"] = CreateHandler(OnContentLoad);
            }

            if (OnError.HasValue())
            {
                events["error"] = CreateHandler(OnError);
            }

            return events;
        }

        protected override Dictionary<string, object> SerializeSettings()
        {
            // Starts from the dictionary of events and templates; the widget's own settings are
            // added to that same dictionary.
            var settings = base.SerializeSettings();

            if (TabPosition.HasValue())
            {
                settings["tabPosition"] = TabPosition;
            }

            if (TabAlignment.HasValue)
            {
                settings["tabAlignment"] = TabAlignment.Serialize();
            }

            if (Collapsible.HasValue)
            {
                settings["collapsible"] = Collapsible;
            }

            if (Navigatable.HasValue)
            {
                settings["navigatable"] = Navigatable;
            }

            if (Size.HasValue)
            {
                settings["size"] = Size.Serialize();
            }

            // Only an explicit false is written, as an object with enabled set to false; true or
            // unset leaves the client default.
            if (Scrollable == false)
            {
                settings["scrollable"] = new Dictionary<string, object> { ["enabled"] = false };
            }

            if (Animation != null)
            {
                var animation = Animation.Serialize();
                // A disabled animation is sent as plain false, whatever else was set; otherwise
                // the animation object is sent only when it has entries.
                if (Animation.Enabled == false)
                {
                    settings["animation"] = false;
                }
                else if (animation.Any())
                {
                    settings["animation"] = animation;
                }
            }

            // As the HTML helper does: the content URLs by tab position, null for the other tabs.
            var contentUrls = BindTo != null
                ? BindTo.Select(item => item.ContentUrl).ToList()
                : Items.Select(item => item.ContentUrl).ToList();
            // For example, three tabs where only the second has a content URL give [null, "b",
            // null]; when no tab has one, the setting is left out.
            if (contentUrls.Any(url => url.HasValue()))
            {
                settings["contentUrls"] = contentUrls;
            }

            return settings;
        }
    }
}
