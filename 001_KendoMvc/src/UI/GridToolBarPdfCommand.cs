/*
 * Builds the toolbar button of the PDF command. GridButtonFactory makes a button element with the
 * classes from the settings. The button then gets k-grid-pdf, a FilePdf icon, and the command's
 * text, icon class and attributes; no Url is set, so no href is written.
 */
using System.Collections.Generic;
using Kendo.Mvc.UI.Html;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Toolbar command named "pdf"; the client exports the grid when it is clicked.
    /// </summary>
    public class GridToolBarPdfCommand<T> : GridToolBarCommandBase<T> where T : class
    {
        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var factory = new GridButtonFactory();

            var button = factory.CreateButton<ButtonBuilder>(ButtonType, settings);

            button.IconClass = IconClass;
            // The class is appended with a leading space, so the factory's size, fill and color
            // classes stay in place.
            button.CssClass += " k-grid-pdf";
            button.IconName = "FilePdf";
            button.Text = Text;
            button.HtmlAttributes = HtmlAttributes;

            return new[] { button };
        }

        private class ButtonBuilder : GridButtonBuilderBase
        {
            protected override string ButtonTagName
            {
                get { return "button"; }
            }
        }
    }
}
