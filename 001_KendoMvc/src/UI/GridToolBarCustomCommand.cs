/*
 * Renders a user-defined toolbar command as one link button whose text and classes come from the
 * GridCustomCommandBase helpers.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Html;

namespace Kendo.Mvc.UI
{
    public class GridToolBarCustomCommand<T> : GridCustomCommandBase where T : class
    {
        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var button = CreateButton<GridLinkButtonBuilder>(Text, CssClass(), settings);
            // The delegate ignores its data item and asks urlBuilder for this command's URL,
            // encoded, each time it is called.
            button.Url = (dataItem) => urlBuilder.Url(this).EncodeUrl();
            return new[] { button };
        }
    }
}
