/*
 * Fills one AppBarItem from an appbar-item tag's attributes and inner content. It then adds that
 * item directly to the enclosing AppBarTagHelper's Items list, passing over the appbar-items tag
 * in between.
 */
using System.Threading.Tasks;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// One item of an app bar tag: a content item (its content is the template) or a spacer.
    /// </summary>
    [HtmlTargetElement("appbar-item", ParentTag = "appbar-items", TagStructure = TagStructure.NormalOrSelfClosing)]
    [SuppressTagRendering]
    public class AppBarItemTagHelper : TagHelperCollectionItemBase
    {
        /// <summary>
        /// The same instance is handed to the app bar, so whatever ProcessAsync copies in is what
        /// the app bar later serializes.
        /// </summary>
        private readonly AppBarItem item = new AppBarItem();

        public AppBarItemType? Type { get; set; }

        public string ClassName { get; set; }

        public string Width { get; set; }

        public string TemplateId { get; set; }

        public string TemplateHandler { get; set; }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            item.Type = Type;
            item.ClassName = ClassName;
            item.Width = Width;
            item.TemplateId = TemplateId;
            item.TemplateHandler = TemplateHandler;

            // Non-blank inner markup becomes the item's Template after trimming; blank or
            // whitespace-only content leaves Template unset. For "  <b>Hi</b> " the template is
            // "<b>Hi</b>".
            var content = await output.GetChildContentAsync();
            if (!content.IsEmptyOrWhiteSpace)
            {
                item.Template = content.GetContent().Trim();
            }

            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Looks up the app bar itself rather than the appbar-items tag, whose AddSelfToParent
            // does nothing. Without an app bar, the item is dropped.
            if (context.Items.ContainsKey(typeof(AppBarTagHelper)))
            {
                (context.Items[typeof(AppBarTagHelper)] as AppBarTagHelper).Items.Add(item);
            }
        }
    }
}
