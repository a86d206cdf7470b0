/*
 * Renders a grid layout on the server rather than by client script. Child tags fill Columns, Rows
 * and Items. WriteHtml then builds a GridLayout component from those lists and the tag's own
 * attributes, and writes the component's HTML in place of the tag. ProcessAsync awaits the child
 * content first and then calls WriteHtml directly instead of the base processing, and
 * GetInitializationScript returns an empty string.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Kendo.Mvc.Rendering;
using Kendo.Mvc.UI;
using Microsoft.AspNetCore.Razor.TagHelpers;

namespace Kendo.Mvc.TagHelpers
{
    /// <summary>
    /// The tag helper of the GridLayout: a styled element with its columns, rows and items, as the
    /// HTML helper writes it. It has no client component, so no script.
    /// </summary>
    [HtmlTargetElement("kendo-gridlayout")]
    [RestrictChildren("gridlayout-column", "gridlayout-row", "gridlayout-item")]
    public class GridLayoutTagHelper : TagHelperBase
    {
        public GridLayoutTagHelper(IKendoHtmlGenerator generator)
            : base(generator)
        {
        }

        public string Width { get; set; }

        public string RowSpacing { get; set; }

        public string ColumnSpacing { get; set; }

        public HorizontalAlign? HorizontalAlign { get; set; }

        public VerticalAlign? VerticalAlign { get; set; }

        [HtmlAttributeNotBound]
        public List<GridLayoutColumn> Columns { get; } = new List<GridLayoutColumn>();

        [HtmlAttributeNotBound]
        public List<GridLayoutRow> Rows { get; } = new List<GridLayoutRow>();

        [HtmlAttributeNotBound]
        public List<GridLayoutItem> Items { get; } = new List<GridLayoutItem>();

        public override async Task ProcessAsync(TagHelperContext context, TagHelperOutput output)
        {
            // The child content is discarded. Awaiting it only runs the child tag helpers, so the
            // three lists are filled before WriteHtml reads them.
            await output.GetChildContentAsync();
            WriteHtml(output);
        }

        protected override void WriteHtml(TagHelperOutput output)
        {
            GenerateId(output);
            var layout = new GridLayout(ViewContext, Initializer) { Name = Id, Width = Width, RowSpacing = RowSpacing, ColumnSpacing = ColumnSpacing };
            // An unset attribute keeps the value the GridLayout constructor left, instead of
            // overwriting it with null.
            layout.HorizontalAlign = HorizontalAlign ?? layout.HorizontalAlign;
            layout.VerticalAlign = VerticalAlign ?? layout.VerticalAlign;
            layout.ColumnCollection.AddRange(Columns);
            layout.RowCollection.AddRange(Rows);
            layout.Items.AddRange(Items);

            // Attributes not bound to properties are copied onto the rendered element. A null
            // value is stored as null, and a repeated name keeps the last value.
            foreach (var attribute in output.Attributes)
            {
                layout.HtmlAttributes[attribute.Name] = attribute.Value?.ToString();
            }

            // Clearing the tag name and attributes removes the kendo-gridlayout element itself, so
            // only the component's markup reaches the page.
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
