/*
 * Renders a row-selection checkbox into a grid data cell, sized to match the grid, with a label
 * tied to it by a freshly generated id.
 */
using System;
using System.Web;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI.Html
{
    public class GridSelectCellBuilder : GridDataCellBuilderBase
    {
        private readonly IGrid _grid;

        /// <summary>
        /// The grid is kept only so that its Size can be read when each cell is rendered.
        /// </summary>
        public GridSelectCellBuilder(IGrid grid)
        {
            _grid = grid;
        }

        protected override void AppendCellContent(IHtmlNode td, object dataItem)
        {
            // A new GUID on every call gives each row's checkbox its own id, so the label's for
            // attribute points at this row's input.
            var id = Guid.NewGuid().ToString();

            var checkboxParent = new HtmlElement("span")
                .AddClass("k-checkbox-wrap")
                .AppendTo(td);

            var checkBox = new HtmlElement("input", TagRenderMode.SelfClosing)
                .AddClass("k-select-checkbox")
                .AddClass("k-checkbox")
                .Attributes(new { type = "checkbox" })
                .Attribute("data-role", "checkbox")
                .Attribute("aria-checked", "false")
                .Attribute("id", id)
                .Attribute("aria-label", "Select row");

            // Medium gets no size class; any other size adds the suffix that SizeClasses maps it
            // to.
            if (_grid.Size != ComponentSize.Medium)
            {
                checkBox.AddClass($"k-checkbox-{UIPrimitives.SizeClasses[_grid.Size]}");
            }

            checkBox.AppendTo(checkboxParent);

            // The text decodes to a zero-width space, so the label has content but shows nothing.
            new HtmlElement("label")
                .AddClass("k-checkbox-label k-no-text")
                .Attribute("for", id)
                .Text(HttpUtility.HtmlDecode("&#8203;"))
                .AppendTo(checkboxParent);
        }
    }
}
