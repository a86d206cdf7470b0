using System.Collections.Generic;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.UI.Html;

namespace Kendo.Mvc.UI
{
    /// <summary>
    /// Defines the AI assistant command in the Grid component.
    /// </summary>
    /// <typeparam name="T">The type of the data items used in the component.</typeparam>
    public class GridToolBarAIAssistantCommand<T> : GridToolBarCommandBase<T> where T : class
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="GridToolBarAIAssistantCommand{T}"/> class.
        /// </summary>
        public GridToolBarAIAssistantCommand()
        {
        }

        /// <summary>
        /// Creates the button builders for the toolbar command.
        /// </summary>
        /// <param name="urlBuilder">The URL builder.</param>
        /// <param name="htmlHelper">The HTML helper.</param>
        /// <param name="settings">The settings.</param>
        public override IEnumerable<IGridButtonBuilder> CreateDisplayButtons(IGridUrlBuilder urlBuilder, IGridHtmlHelper htmlHelper, GridButtonSettings settings)
        {
            // Set before the factory creates the button so the primary theme color applies; this
            // changes the settings object passed in by the caller.
            settings.ThemeColor = "primary";

            var buttonFactory = new GridButtonFactory();
            var button = buttonFactory.CreateButton<ButtonBuilder>(ButtonType, settings);

            button.IconClass = IconClass;
            button.CssClass += " k-grid-ai-assistant-tool k-icon-button";
            button.IconName = "Sparkles";
            button.Text = Text;
            // An explicit button type keeps the element from submitting an enclosing form. These
            // entries go into the command's own HtmlAttributes, which the button then receives.
            HtmlAttributes.Add("type", "button");
            HtmlAttributes.Add("ref-toolbar-tool", "");
            button.HtmlAttributes = HtmlAttributes;

            return new[] { button };
        }

        /// <summary>
        /// Button builder that creates a <c>&lt;button&gt;</c> element with
        /// fully rounded corners in place of the base Grid button rounding.
        /// </summary>
        private class ButtonBuilder : GridButtonBuilderBase
        {
            public override IHtmlNode Create(object dataItem)
            {
                var button = new HtmlElement(ButtonTagName);

                // Attributes, then CSS classes, then decorators are applied in this order; the
                // rounding swap below comes last so it replaces any "k-rounded-md" they add.
                ApplyButtonAttributes(button, dataItem);

                button.Attributes(HtmlAttributes).AddClass(CssClass);

                foreach (var d in Decorators)
                {
                    d.Apply(button);
                }

                // Override base grid-button rounding
                button.RemoveClass("k-rounded-md")  // Base rounded corner class
                      .AddClass("k-rounded-full");  // Fully rounded corners

                // Add k-button-icon class to the first child
                button.Children[0].AddClass("k-button-icon");

                return button;
            }

            protected override string ButtonTagName
            {
                get { return "button"; }
            }
        }
    }
}
