/*
 * Renders a select-all checkbox into the grid toolbar. CreateDisplayButtons gets a
 * ToolBarSelectAllBuilder from GridButtonFactory and passes it only the localized text. The
 * builder's Create then writes its own markup instead of a single button element: a toolbar item
 * div holding a wrapped checkbox input and its label.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Resources;
using Kendo.Mvc.UI.Html;

namespace Kendo.Mvc.UI
{
    public class GridToolBarSelectAllCommand<T> : GridToolBarCommandBase<T> where T : class
    {
        public GridToolBarSelectAllCommand()
        {
            Text = Messages.Grid_CheckAll;
        }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var factory = new GridButtonFactory();

            var button = factory.CreateButton<ToolBarSelectAllBuilder>(ButtonType, settings);

            // The command's icon class, CSS class and attributes are not copied here, because
            // Create writes its own classes and attributes.
            button.Text = Text;
            return new[] { button };
        }

        private class ToolBarSelectAllBuilder : GridButtonBuilderBase
        {
            protected override string ButtonTagName
            {
                get
                {
                    return "input";
                }
            }

            /// <summary>
            /// The dataItem argument is ignored; the markup depends only on Text and a fresh GUID.
            /// </summary>
            public override IHtmlNode Create(object dataItem)
            {
                // A new GUID on each call gives the input a distinct id, so the label's for
                // attribute points at this checkbox even when several are rendered.
                var guid = Guid.NewGuid().ToString();
                IHtmlNode toolbarItem = new HtmlElement("div").AddClass("k-toolbar-item")
                                                        .AddClass("k-grid-selectall")
                                                        .Attribute("aria-keyshortcuts", "Enter")
                                                        .Attribute("data-overflow", "never");

                // AppendTo nests the wrap inside toolbarItem, and the input and label nest inside
                // the wrap, so returning the outer div returns the whole tree.
                IHtmlNode checkboxWrap = new HtmlElement("span")
                    .AddClass("k-checkbox-wrap").AppendTo(toolbarItem);

                var input = new HtmlElement("input", TagRenderMode.SelfClosing)
                    .AddClass("k-select-checkbox")
                    .AddClass("k-checkbox")
                    .Attributes(new { type = "checkbox" })
                    .Attribute("data-role", "checkbox")
                    .Attribute("aria-checked", "false")
                    .Attribute("id", guid)
                    .Attribute("aria-label", "Select row")
                    .AppendTo(checkboxWrap);

                // Text is HTML-decoded before being passed on, which turns entities such as &amp;
                // in the message back into characters.
                var checkboxLabel = new HtmlElement("label")
                    .AddClass("k-checkbox-label k-no-text")
                    .Attribute("for", guid)
                    .Text(HttpUtility.HtmlDecode(Text))
                    .AppendTo(checkboxWrap);

                return toolbarItem;
            }
        }
    }
}
