/*
 * Builds the single toolbar button that opens the grid's column chooser. The constructor sets the
 * label from the localized resources. CreateDisplayButtons gets a builder from GridButtonFactory,
 * copies the command's icon, text and attributes onto it, and tags it with the
 * k-grid-column-chooser class. A private builder supplies the element name, so the output is a
 * button element.
 */
using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Resources;

namespace Kendo.Mvc.UI
{
    public class GridToolBarColumnChooserCommand<T> : GridToolBarCommandBase<T> where T : class
    {
        public GridToolBarColumnChooserCommand()
        {
            Text = Messages.Grid_Columns;
        }

        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            var factory = new GridButtonFactory();

            var button = factory.CreateButton<ButtonBuilder>(ButtonType, settings);

            button.IconClass = IconClass;
            // The class is appended with a leading space, so it joins the classes the factory
            // already put on CssClass instead of replacing them.
            button.CssClass += " k-grid-column-chooser";
            button.IconName = "Columns";
            button.Text = Text;
            // These attributes go into the command's own HtmlAttributes before that collection is
            // handed to the button. The aria-haspopup value marks the button as opening a menu.
            HtmlAttributes.Add(new KeyValuePair<string, object>("type", "button"));
            HtmlAttributes.Add(new KeyValuePair<string, object>("aria-haspopup", "menu"));
            HtmlAttributes.Add(new KeyValuePair<string, object>("ref-toolbar-tool", ""));

            button.HtmlAttributes = HtmlAttributes;

            return new[] { button };
        }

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
