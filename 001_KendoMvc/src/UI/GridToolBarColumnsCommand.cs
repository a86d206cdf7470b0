/*
 * Builds the toolbar button that opens the grid column menu. Its text defaults to the localized
 * columns message.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.UI.Grid.Html;
    using Kendo.Mvc.UI.Html;

    public class GridToolBarColumnsCommand<T> : GridToolBarCommandBase<T> where T : class
    {
        public GridToolBarColumnsCommand()
        {
            Text = Kendo.Mvc.Resources.Messages.Grid_Columns;
        }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            // Sets flat fill on the settings object passed in, before the factory receives it, so
            // the caller sees the change as well.
            settings.FillMode = FillMode.Flat;

            GridButtonFactory factory = new GridButtonFactory();

            var button = factory.CreateButton<GridColumnsButtonBuilder>(ButtonType, settings);

            button.IconClass = IconClass;
            button.CssClass += " k-grid-column-menu";
            button.IconName = "Columns";
            
            button.Text = Text;
            
            // These entries are added to the command's own HtmlAttributes on every call, and that
            // same collection is then handed to the button.
            HtmlAttributes.Add(new KeyValuePair<string, object>("type", "button"));
            HtmlAttributes.Add(new KeyValuePair<string, object>("ref-toolbar-tool", ""));

            button.HtmlAttributes = HtmlAttributes;

            return new GridColumnsButtonBuilder[] { button };
        }
    }

}
