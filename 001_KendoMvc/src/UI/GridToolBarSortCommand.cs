/*
 * Renders the toolbar's sort tool and serializes its optional clear-button setting.
 * CreateDisplayButtons builds one button through GridButtonFactory with the ArrowsSwap icon, the
 * k-grid-sort-tool class and menu-popup attributes. Serialize extends the base dictionary with
 * clearButton only when that option was set.
 */
using System.Collections.Generic;
using Kendo.Mvc.Resources;
using Kendo.Mvc.UI.Html;

namespace Kendo.Mvc.UI
{
    public class GridToolBarSortCommand<T> : GridToolBarCommandBase<T> where T : class
    {
        public GridToolBarSortCommand()
        {
            Text = Messages.Grid_Sort;
        }

        /// <summary>
        /// Nullable, so that "not configured" can be told apart from an explicit false when
        /// Serialize runs.
        /// </summary>
        public bool? ClearButton { get; set; }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var factory = new GridButtonFactory();

            var button = factory.CreateButton<ButtonBuilder>(ButtonType, settings);

            button.IconClass = IconClass;
            button.CssClass += " k-grid-sort-tool";
            button.IconName = "ArrowsSwap";
            button.Text = Text;
            // These three attributes are added to the command's HtmlAttributes, which are then
            // assigned to the button.
            HtmlAttributes.Add(new KeyValuePair<string, object>("type", "button"));
            HtmlAttributes.Add(new KeyValuePair<string, object>("aria-haspopup", "menu"));
            HtmlAttributes.Add(new KeyValuePair<string, object>("ref-toolbar-tool", ""));

            button.HtmlAttributes = HtmlAttributes;

            return new[] { button };
        }

        /// <summary>
        /// For example, ClearButton = false writes clearButton = false, while null leaves the key
        /// out entirely. The indexer overwrites any clearButton entry the base dictionary already
        /// holds.
        /// </summary>
        public override IDictionary<string, object> Serialize(IGridUrlBuilder urlBuilder)
        {
            var result = base.Serialize(urlBuilder);

            if (ClearButton.HasValue)
            {
                result["clearButton"] = ClearButton;
            }

            return result;
        }

        private class ButtonBuilder : GridButtonBuilderBase
        {
            protected override string ButtonTagName
            {
                get
                {
                    return "button";
                }
            }
        }
    }
}
