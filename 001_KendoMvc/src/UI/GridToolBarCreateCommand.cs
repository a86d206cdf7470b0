/*
 * Produces the toolbar's create button. The constructor sets the localized label and the command
 * name "create". CreateDisplayButtons builds one link button through GridButtonFactory, marks it
 * with k-grid-add and the plus icon, and takes its target from the URL builder's AddUrl.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Resources;
using Kendo.Mvc.UI.Html;

namespace Kendo.Mvc.UI
{
    public class GridToolBarCreateCommand<T> : GridToolBarCommandBase<T> where T : class
    {
        public GridToolBarCreateCommand()
        {
            Text = Messages.Grid_Create;
            Name = "create";
        }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var factory = new GridButtonFactory();

            var button = factory.CreateButton<GridLinkButtonBuilder>(ButtonType, settings);

            button.IconClass = IconClass;
            // The leading space keeps k-grid-add separate from classes the factory already placed
            // on CssClass.
            button.CssClass += " k-grid-add";
            button.IconName = "Plus";
            button.Text = Text;
            button.HtmlAttributes = HtmlAttributes;
            button.Url = urlBuilder.AddUrl;

            return new[] { button };
        }
    }
}
