/*
 * Turns one tabstrip-item tag into the li element of a tab and queues the tab's content element
 * for the enclosing items tag. Init hands the tag to the tabstrip's Items list, whose ContentUrl
 * values the tabstrip later serializes. ProcessAsync then builds a TabStripItem model, fills the
 * li with the markup that TabStrip.WriteTab and WriteActions produce, and appends the content
 * markup to the items tag's ContentOutputs, so contents line up with tabs in processing order. The
 * tabs of bind-to items are rendered by this same class, through a factory that copies their
 * values onto a new instance.
 */
using System.IO;
using System.Threading.Tasks;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.TagHelpers;
using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Text.Encodings.Web;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One tab: writes its list element and hands its content element to the items tag, which
    /// writes it after the list.
    /// </summary>
    [HtmlTargetElement("tabstrip-item", ParentTag = "items")]
    [RestrictChildren("icon", "tabstrip-item-actions", "content")]
    [OutputElementHint("li")]
    public class TabStripItemTagHelper : TagHelperChildBase
    {
        /// <summary>
        /// Builds the icon markup of the tab and of its action buttons; both TabStrip writers
        /// receive it.
        /// </summary>
        private readonly IIconBuilder _iconBuilder;

        public TabStripItemTagHelper(IIconBuilder iconBuilder)
        {
            _iconBuilder = iconBuilder;
        }

        public string Text { get; set; }

        public bool? Encoded { get; set; }

        public bool? Selected { get; set; }

        public bool? Enabled { get; set; }

        public string Url { get; set; }

        public string ImageUrl { get; set; }

        public string SpriteCssClasses { get; set; }

        /// <summary>
        /// The URL the tab's content is loaded from.
        /// </summary>
        public string ContentUrl { get; set; }

        /// <summary>
        /// The tab's content (HTML) when it has no content tag.
        /// </summary>
        public string Content { get; set; }

        public string Icon { get; set; }

        public string IconClass { get; set; }

        public IconPosition? IconPosition { get; set; }

        public bool? Closable { get; set; }

        /// <summary>
        /// Not bound from an attribute but set from outside this class; only its Name and Variant
        /// reach the tab model.
        /// </summary>
        [HtmlAttributeNotBound]
        public TabStripItemIconSettingsTagHelper IconSettings { get; set; }

        [HtmlAttributeNotBound]
        public TabStripItemActionsTagHelper Actions { get; set; }

        /// <summary>
        /// Runs from Init. The tabstrip registered itself under its own type, so the tab joins its
        /// Items in markup order; with no tabstrip in the items, nothing is added.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            if (context.Items.ContainsKey(typeof(TabStripTagHelper)))
            {
                (context.Items[typeof(TabStripTagHelper)] as TabStripTagHelper).Items.Add(this);
            }
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
            // The base call has already rendered the children, so this reads back the cached
            // result rather than running them again.
            var content = await output.GetChildContentAsync();
            // Without an items tag in the context, list stays null: the icon position then comes
            // only from the attribute, and the tab's content is queued nowhere.
            var list = context.Items.ContainsKey(typeof(TabStripItemsTagHelper)) ? context.Items[typeof(TabStripItemsTagHelper)] as TabStripItemsTagHelper : null;

            // The same tab model and markup as the HTML helper's.
            var item = new TabStripItem
            {
                Text = Text,
                Encoded = Encoded ?? true,
                Url = Url,
                ImageUrl = ImageUrl,
                SpriteCssClasses = SpriteCssClasses,
                Icon = Icon,
                IconClass = IconClass,
                IconPosition = IconPosition ?? list?.GetOuterIconPosition(),
                Closable = Closable
            };
            item.IconSettings.Name = IconSettings?.Name;
            item.IconSettings.Variant = IconSettings?.Variant;

            var tab = new HtmlFragment();
            TabStrip.WriteTab(tab, item, Url, _iconBuilder);
            TabStrip.WriteActions(tab, item, Actions?.Content, _iconBuilder);

            output.TagName = "li";
            output.TagMode = TagMode.StartTagAndEndTag;
            // Only an explicit true marks the tab active and only an explicit false disables it;
            // an unset attribute adds neither class.
            if (Selected == true)
            {
                output.AddClass("k-active", HtmlEncoder.Default);
            }

            if (Enabled == false)
            {
                output.AddClass("k-disabled", HtmlEncoder.Default);
            }

            output.Content.SetHtmlContent(tab.ToString());

            // The content tag writes the content element; else it is made from the content attribute.
            list?.ContentOutputs.Add(content.IsEmptyOrWhiteSpace ? "<div>" + Content + "</div>" : content.GetContent().Trim());
        }
    }
}
