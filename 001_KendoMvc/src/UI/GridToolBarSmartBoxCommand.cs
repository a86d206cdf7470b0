using System.Collections.Generic;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// This class is responsible for rendering the SmartBox command in the Grid Toolbar.
    /// </summary>
    public class GridToolBarSmartBoxCommand : GridActionCommandBase
    {
        public override IEnumerable<Kendo.Mvc.UI.Html.IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, Kendo.Mvc.UI.Html.IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var result = new Kendo.Mvc.UI.Html.GridButtonFactory();

            var button = result.CreateButton<Kendo.Mvc.UI.Html.GridSmartBoxBuilder>(ButtonType, settings);

            // An empty or null Text falls back to the localized search label.
            button.Text = string.IsNullOrEmpty(this.Text) ? Kendo.Mvc.Resources.Messages.Grid_Search : this.Text;

            return new Kendo.Mvc.UI.Html.GridSmartBoxBuilder[] { button };
        }
    }
}
