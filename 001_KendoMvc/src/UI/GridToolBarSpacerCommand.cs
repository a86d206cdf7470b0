using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// This class is responsible for rendering the Spacer command in the Grid Toolbar.
    /// </summary>
    public class GridToolBarSpacerCommand<T> : GridActionCommandBase
        where T : class
    {
        public override IEnumerable<Kendo.Mvc.UI.Html.IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, Kendo.Mvc.UI.Html.IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var result = new Kendo.Mvc.UI.Html.GridButtonFactory();

            var button = result.CreateButton<Kendo.Mvc.UI.Html.GridSpacerBuilder>(ButtonType, settings);

            return new Kendo.Mvc.UI.Html.GridSpacerBuilder[] { button };
        }
    }
}
