/*
 * Gathers the property-grid-toolbar-button tags inside a kendo-propertygrid's toolbar tag and
 * attaches the collection to the grid as its Toolbar, which the grid serializes button by button.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The toolbar of a kendo-propertygrid: its property-grid-toolbar-button children, in order.
    /// </summary>
    [HtmlTargetElement("toolbar", ParentTag = "kendo-propertygrid")]
    [RestrictChildren("property-grid-toolbar-button")]
    [SuppressTagRendering]
    public class PropertyGridToolbarsTagHelper : TagHelperCollectionBase<PropertyGridToolbarTagHelper>
    {
        public PropertyGridToolbarsTagHelper() : base(new List<PropertyGridToolbarTagHelper>())
        {
        }

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // Buttons run first, so they have added themselves before base processing.
            await output.GetChildContentAsync();
            await base.ProcessAsync(context, output);
        }

        protected override void AddSelfToParent(TagHelperContext context)
        {
            // Without a grid registered under its type in context.Items, the toolbar stays
            // unattached.
            if (context.Items.TryGetValue(typeof(PropertyGridTagHelper), out var parent))
            {
                (parent as PropertyGridTagHelper).Toolbar = this;
            }
        }
    }
}
