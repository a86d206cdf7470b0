/*
 * Renders the toolbar's edit button. The constructor sets the localized text and the name "edit".
 * CreateDisplayButtons builds a single button through GridButtonFactory with the pencil icon and
 * the k-grid-edit-command class.
 */
using System.Collections.Generic;
using Kendo.Mvc.Resources;
using Kendo.Mvc.UI.Html;

namespace Kendo.Mvc.UI
{
    public class GridToolBarEditCommand<T> : GridToolBarCommandBase<T> where T : class
    {
        public GridToolBarEditCommand()
        {
            Text = Messages.Grid_Edit;
            Name = "edit";
        }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var factory = new GridButtonFactory();

            var button = factory.CreateButton<ButtonBuilder>(ButtonType, settings);

            button.IconClass = IconClass;
            button.CssClass += " k-grid-edit-command";
            button.IconName = "Pencil";
            button.Text = Text;
            // The empty-valued ref-toolbar-tool attribute is put into the command's HtmlAttributes
            // before that collection is assigned to the button.
            HtmlAttributes.Add(new KeyValuePair<string, object>("ref-toolbar-tool", ""));

            button.HtmlAttributes = HtmlAttributes;

            return new[] { button };
        }

        /// <summary>
        /// Local builder whose only change to GridButtonBuilderBase is the element name it reports,
        /// "button".
        /// </summary>
        private class ButtonBuilder : GridButtonBuilderBase
        {
            protected override string ButtonTagName
            {
                get
                {
                    return "button";
                }
            }
        }
    }
}
