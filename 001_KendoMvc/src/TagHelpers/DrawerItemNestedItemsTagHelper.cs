using Microsoft.AspNetCore.Razor.TagHelpers;
using System.Threading.Tasks;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// These are the tag helpers that provide a Razor syntax for the <see cref="Drawer"/> widget.
    /// </summary>
    [HtmlTargetElement("drawer-items", ParentTag = "drawer-item")]
    [RestrictChildren("drawer-item")]
    [SuppressTagRendering]
    public class DrawerItemNestedItemsTagHelper : DrawerItemsTagHelper
    {
        private DrawerItemNestedItemsTagHelper PreviousInstance { get; set; }

        /// <summary>
        /// Creates a new instance of the <see cref="DrawerItemNestedItemsTagHelper"/> class.
        /// </summary>
        public DrawerItemNestedItemsTagHelper()
        {
        }

        /// <inheritdoc />
        public async override Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Nested item lists can be several levels deep. The outer list is saved so that it is
            // current again once this list's children have run.
            var contextKey = this.GetType();

            if (context.Items.ContainsKey(contextKey))
            {
                PreviousInstance = context.Items[contextKey] as DrawerItemNestedItemsTagHelper;
            }

            // The base ProcessAsync is not called here. Only the children are evaluated, and then
            // the outer list is restored.
            await output.GetChildContentAsync();

            // An outermost nested list keeps itself registered because PreviousInstance is null.
            context.Items[contextKey] = PreviousInstance ?? this;
        }

        /// <summary>
        /// Pass self instance to parent tag helper if needed. This is an abstract method which must be implemented in all child tag helpers.
        /// </summary>
        protected override void AddSelfToParent(TagHelperContext context)
        {
            // A nested list always has an enclosing drawer-item, so no presence check is made. The
            // parent item's Items is replaced by this list.
            var parentContextKey = typeof(DrawerItemTagHelper);

            (context.Items[parentContextKey] as DrawerItemTagHelper).Items = this;
        }
    }
}
