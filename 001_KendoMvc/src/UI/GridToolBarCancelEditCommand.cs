using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Html;
using Kendo.Mvc.Resources;

namespace Kendo.Mvc.UI
{
    using Kendo.Mvc.UI.Fluent.Infrastructure;

    /// <summary>
    /// Defines cancel edit command in the Grid component.
    /// </summary>
    /// <typeparam name="T">The type of the data items used in the component.</typeparam>
    [Implements(typeof(IGridToolBarCommand))]
    public class GridToolBarCancelEditCommand<T> : GridToolBarCommandBase<T> where T : class
    {
        public GridToolBarCancelEditCommand()
        {
            Text = Messages.Grid_Cancel;
            Name = "cancelEdit";
        }

        /// <summary>
        /// Creates the button builders for the toolbar command.
        /// </summary>
        /// <param name="urlBuilder">The URL builder.</param>
        /// <param name="htmlHelper">The HTML helper.</param>
        /// <param name="settings">The settings.</param>
        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var buttonFactory = new GridButtonFactory();
            // Unlike the AI assistant command, no theme color is forced here, so the button uses
            // the settings as passed.
            var button = buttonFactory.CreateButton<ButtonBuilder>(ButtonType, settings);

            button.IconClass = IconClass;
            button.CssClass += " k-grid-cancel-command";
            button.IconName = "Cancel";
            button.Text = Text;
            // Added to the command's own HtmlAttributes, which the button then receives; no "type"
            // attribute is set here.
            HtmlAttributes.Add("ref-toolbar-tool","");
            button.HtmlAttributes = HtmlAttributes;

            return new[] { button };
        }

        /// <summary>
        /// Only the tag name differs from the base builder, so rendering follows the base with a
        /// button element.
        /// </summary>
        private class ButtonBuilder : GridButtonBuilderBase
        {
            protected override string ButtonTagName
            {
                get { return "button"; }
            }
        }
    }
}
