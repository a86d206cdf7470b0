/*
 * Renders a stack layout on the server by filling a StackLayout object from the tag's attributes
 * and items, then writing its HTML in place of the tag. ProcessAsync executes the item children
 * first, so Items is filled. It then calls WriteHtml directly instead of going through the base
 * processing, and GetInitializationScript returns an empty string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the StackLayout: a styled element holding its items, as the HTML helper
    /// writes it. It has no client component, so no script.
    /// </summary>
    [HtmlTargetElement("kendo-stacklayout")]
    [RestrictChildren("stacklayout-item")]
    public class StackLayoutTagHelper : TagHelperBase
    {
        public StackLayoutTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public StackLayoutOrientation? Orientation { get; set; }

        public HorizontalAlign? HorizontalAlign { get; set; }

        public VerticalAlign? VerticalAlign { get; set; }

        public string Spacing { get; set; }

        public string Height { get; set; }

        public string Width { get; set; }

        [HtmlAttributeNotBound]
        public List<StackLayoutItemTagHelper> Items { get; } = new List<StackLayoutItemTagHelper>();

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            await output.GetChildContentAsync();
            WriteHtml(output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var layout = new StackLayout(ViewContext, Initializer) { Name = Id, Spacing = Spacing, Height = Height, Width = Width };
            // An unset enum attribute keeps the default the StackLayout object already has, rather
            // than overwriting it.
            layout.Orientation = Orientation ?? layout.Orientation;
            layout.HorizontalAlign = HorizontalAlign ?? layout.HorizontalAlign;
            layout.VerticalAlign = VerticalAlign ?? layout.VerticalAlign;

            // Every remaining attribute on the tag is copied onto the layout's HTML attributes as
            // a string; a null value stays null.
            foreach (var attribute in output.Attributes)
            {
                layout.HtmlAttributes[attribute.Name] = attribute.Value?.ToString();
            }

            foreach (var item in Items)
            {
                // Items keep their order, and each one becomes a container whose template is the
                // item's raw content string.
                var container = new StackLayoutContainer();
                container.Template.Html = item.Content;
                layout.Items.Add(container);
            }

            // The tag and its attributes are removed because the attributes were copied to the
            // layout above; only the layout's HTML is output.
            output.TagName = null;
            output.Attributes.Clear();
            output.Content.SetHtmlContent(layout.ToHtmlString());
        }

        protected override string GetInitializationScript()
        {
            return string.Empty;
        }
    }
}
