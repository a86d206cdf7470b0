/*
 * Renders the toolbar's save button. The constructor sets the localized text and the name
 * "update". CreateDisplayButtons builds a single button through GridButtonFactory with the save
 * icon and the k-grid-save-command class.
 */
using System.Collections.Generic;
using Kendo.Mvc.Resources;
using Kendo.Mvc.UI.Html;

namespace Kendo.Mvc.UI
{
    public class GridToolBarUpdateCommand<T> : GridToolBarCommandBase<T> where T : class
    {
        public GridToolBarUpdateCommand()
        {
            Text = Messages.Grid_Update;
            Name = "update";
        }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var factory = new GridButtonFactory();

            var button = factory.CreateButton<ButtonBuilder>(ButtonType, settings);

            button.IconClass = IconClass;
            button.CssClass += " k-grid-save-command";
            button.IconName = "Save";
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
