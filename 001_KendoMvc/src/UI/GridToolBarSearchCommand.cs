/*
 * Creates the search box tool for the grid toolbar as a single builder from the button factory.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.UI.Html;

    public class GridToolBarSearchCommand<T> : GridActionCommandBase
        where T : class
    {
        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var factory = new GridButtonFactory();

            var button = factory.CreateButton<GridSearchBuilder>(ButtonType, settings);
            
            // A null or empty Text falls back to the localized search message.
            button.Text = string.IsNullOrEmpty(Text) ? Kendo.Mvc.Resources.Messages.Grid_Search : Text;

            return new GridSearchBuilder[] { button };
        }
    }
}
