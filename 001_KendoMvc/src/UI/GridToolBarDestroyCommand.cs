/*
 * Renders the toolbar's delete button. The constructor sets the localized text and the name
 * "destroy". CreateDisplayButtons builds a single button through GridButtonFactory with the trash
 * icon and the k-grid-remove-command class.
 */
using System.Collections.Generic;
using Kendo.Mvc.Resources;
using Kendo.Mvc.UI.Html;

namespace Kendo.Mvc.UI
{
    public class GridToolBarDestroyCommand<T> : GridToolBarCommandBase<T> where T : class
    {
        public GridToolBarDestroyCommand()
        {
            Text = Messages.Grid_Destroy;
            Name = "destroy";
        }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var factory = new GridButtonFactory();

            var button = factory.CreateButton<ButtonBuilder>(ButtonType, settings);

            button.IconClass = IconClass;
            button.CssClass += " k-grid-remove-command";
            button.IconName = "Trash";
            button.Text = Text;
            // The empty-valued ref-toolbar-tool attribute is added to the command's
            // HtmlAttributes, which are then handed to the button on the next step.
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
