/*
 * Builds the cancel-changes link button for the grid toolbar, tied to the save command it was
 * created from.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;

    using Kendo.Mvc.UI.Html;

    public class GridToolBarCancelCommand<T> : GridToolBarCommandBase<T>
        where T : class
    {
        /// <summary>
        /// The save command owns the cancel text; this command reads and writes it through this
        /// reference.
        /// </summary>
        private GridToolBarSaveCommand<T> parent;

        public GridToolBarCancelCommand(GridToolBarSaveCommand<T> parent)
        {
            this.parent = parent;
        }

        /// <summary>
        /// Forwards to the parent, so setting it here or on the save command changes the same
        /// value.
        /// </summary>
        public string CancelText
        {
            get { return parent.CancelText; }
            set { parent.CancelText = value; }
        }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var factory = new GridButtonFactory();

            var linkButton = factory.CreateButton<GridLinkButtonBuilder>(ButtonType, settings);

            linkButton.CssClass += " k-grid-cancel-changes";
            linkButton.IconName = "Cancel";
            linkButton.Text = CancelText;
            linkButton.HtmlAttributes = HtmlAttributes;
            // The URL ignores its argument and returns a no-op script link, so clicking the button
            // does not navigate.
            linkButton.Url = (object _) => "javascript:void(0)";

            return new GridLinkButtonBuilder[] { linkButton };
        }
    }
}
