/*
 * Collects the `item` tags inside a toolbar's `items` tag into a list and hands the whole
 * collection to the enclosing toolbar tag helper. During `Init`, it registers itself in the shared
 * context so that nested item tag helpers, which look it up by this type, can add themselves. When
 * processed, it sets itself as the toolbar's `Items`.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    [HtmlTargetElement("items", ParentTag = "toolbar")]
    [RestrictChildren("item")]
    [SuppressTagRendering]
    public class ImageEditorToolbarSettingsItemsTagHelper : TagHelperCollectionBase<ImageEditorToolbarSettingsItemTagHelper>
    {
        /// <summary>
        /// Starts the base collection with a new empty list for the item tag helpers.
        /// </summary>
        public ImageEditorToolbarSettingsItemsTagHelper() : base(new List<ImageEditorToolbarSettingsItemTagHelper>())
        {
        }

        /// <summary>
        /// Registration comes before `base.Init` and before children run. Without it, every nested
        /// item's lookup would fail and the items would be lost.
        /// </summary>
        public override void Init(TagHelperContext context)
        {
            AddSelfToContext(context);
            base.Init(context);
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            var key = typeof(ImageEditorToolbarSettingsTagHelper);

            if (context.Items.ContainsKey(key))
            {
                // The `as` cast gives null if the stored entry is some other type, in which case
                // the assignment on the next line would throw.
                var toolbarTagHelper = context.Items[key] as ImageEditorToolbarSettingsTagHelper;
                toolbarTagHelper.Items = this;
            }
        }

        /// <summary>
        /// Exposes the base class's `InternalRef` list.
        /// </summary>
        public IList<ImageEditorToolbarSettingsItemTagHelper> Items
        {
            get
            {
                return InternalRef;
            }
        }
    }
}
