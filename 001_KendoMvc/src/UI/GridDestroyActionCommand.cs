/*
 * Describes the row command named "destroy". It takes its default text from the resources and
 * renders one link button with a trash icon and the class k-grid-remove-command.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Resources;
    using Kendo.Mvc.UI.Html;

    /// <summary>
    /// The row's "destroy" command, which removes the row.
    /// </summary>
    public class GridDestroyActionCommand : GridActionCommandBase
    {
        public GridDestroyActionCommand()
        {
            Text = Messages.Grid_Destroy;
        }

        public override string Name
        {
            get { return "destroy"; }
        }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var button = CreateButton<GridLinkButtonBuilder>(Text, "k-grid-remove-command", settings);
            button.IconName = "Trash";
            // javascript:void(0) evaluates to undefined, so following the link does not navigate
            // away from the page.
            button.Url = (object _) => "javascript:void(0)";
            return new[] { button };
        }
    }
}
