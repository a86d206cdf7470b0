using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// These are the tag helpers that provide a Razor syntax for the <see cref="Drawer"/> widget.
    /// </summary>
    [HtmlTargetElement("drawer-items", ParentTag = "kendo-drawer")]
    [RestrictChildren("drawer-item", "drawer-item-template", "mini-template")]
    [SuppressTagRendering]
    public class DrawerItemsTagHelper : TagHelperCollectionBase<DrawerItemTagHelper>
    {
        /// <summary>
        /// Creates a new instance of the <see cref="DrawerItemsTagHelper"/> class.
        /// </summary>
        public DrawerItemsTagHelper() : base(new List<DrawerItemTagHelper>())
        {
        }

        /// <inheritdoc />
        public override void Init(TagHelperContext context)
        {
            // Registers under its own runtime type, so a nested subclass instance uses a different
            // key from the top-level collection.
            AddSelfToContext(context);
            base.Init(context);
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await base.ProcessAsync(context, output);
        }

        /// <summary>
        /// Pass self instance to parent tag helper if needed. This is an abstract method which must be implemented in all child tag helpers.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            var parentContextKey = typeof(DrawerTagHelper);

            // Outside a kendo-drawer the collection is not attached, and its items are not
            // serialized by the drawer.
            if (context.Items.ContainsKey(parentContextKey))
            {
                (context.Items[parentContextKey] as DrawerTagHelper).Items = this;
            }
        }

        /// <summary>
        /// The collection of child drawer items.
        /// </summary>
        public IList<DrawerItemTagHelper> Items
        {
            // Items exposes the same list passed to the base constructor, so additions made
            // through Add appear here.
            get { return InternalRef; }
        }
    }
}
