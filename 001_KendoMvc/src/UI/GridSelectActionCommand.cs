/*
 * Defines a Grid row command named "select" that renders as one link button pointing at the URL
 * builder's select URL.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Html;
using Kendo.Mvc.Resources;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the select action command.
    /// </summary>
    public class GridSelectActionCommand : GridActionCommandBase
    {
        public GridSelectActionCommand()
        {
            // Localized default label; assigning Text later replaces it, because
            // CreateDisplayButtons reads Text each time it runs.
            Text = Messages.Grid_Select;
        }

        public override string Name
        {
            get { return "select"; }
        }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var button = CreateButton<GridLinkButtonBuilder>(Text, "k-grid-select", settings);
            button.IconName = "SelectAll";
            button.Url = urlBuilder.SelectUrl;
            return new[] { button };
        }
    }
}
