/*
 * Renders the toolbar's paste action as one element built by GridButtonFactory. It copies the
 * command's icon class, text and attributes and adds the k-grid-paste-action class. Its private
 * builder names the element input rather than button.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Html;

namespace Kendo.Mvc.UI
{
    public class GridToolBarPasteCommand<T> : GridToolBarCommandBase<T> where T : class
    {
        /// <summary>
        /// The constructor sets neither Text nor Name, so both keep whatever value the base class
        /// or the caller assigns.
        /// </summary>
        public GridToolBarPasteCommand()
        {
        }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var factory = new GridButtonFactory();

            var button = factory.CreateButton<ButtonBuilder>(ButtonType, settings);

            button.IconClass = IconClass;
            button.CssClass += " k-grid-paste-action";
            button.Text = Text;
            button.HtmlAttributes = HtmlAttributes;
            return new[] { button };
        }

        private class ButtonBuilder : GridButtonBuilderBase
        {
            protected override string ButtonTagName
            {
                get
                {
                    return "input";
                }
            }
        }
    }
}
