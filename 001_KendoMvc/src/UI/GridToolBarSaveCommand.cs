using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Html;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Toolbar command named "save" for batch editing. Its cancel text is shared with the
    /// cancel command the factory adds next to it.
    /// </summary>
    public class GridToolBarSaveCommand<T> : GridToolBarCommandBase<T> where T : class
    {
        public string SaveText { get; set; }

        public string CancelText { get; set; }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var factory = new GridButtonFactory();

            var button = factory.CreateButton<GridLinkButtonBuilder>(ButtonType, settings);

            button.IconClass = IconClass;
            button.CssClass += " k-grid-save-changes";
            button.IconName = "Check";
            button.Text = SaveText;
            button.HtmlAttributes = HtmlAttributes;
            button.Url = (object _) => "javascript:void(0)";

            return new[] { button };
        }

        /// <summary>
        /// The save text goes out as the command's text.
        /// </summary>
        public override IDictionary<string, object> Serialize(IGridUrlBuilder urlBuilder)
        {
            var result = base.Serialize(urlBuilder);

            if (SaveText.HasValue())
            {
                result["text"] = SaveText;
            }

            return result;
        }
    }
}
