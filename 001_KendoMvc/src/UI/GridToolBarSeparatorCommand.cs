/*
 * Creates a single separator item for the grid toolbar through the button factory. The item
 * carries no text, icon or attributes of its own.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.UI.Html;

    public class GridToolBarSeparatorCommand<T> : GridActionCommandBase
        where T : class
    {
        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var factory = new GridButtonFactory();

            var button = factory.CreateButton<GridSeparatorBuilder>(ButtonType, settings);

            return new GridSeparatorBuilder[] { button };
        }
    }
}
