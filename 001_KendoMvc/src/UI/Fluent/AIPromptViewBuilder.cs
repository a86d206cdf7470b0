using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="AIPromptView"/> component.
    /// </summary>
    public class AIPromptViewBuilder : IHideObjectMembers
    {
        /// <summary>
        /// Edits the view passed to the constructor in place; each setter returns this for
        /// chaining.
        /// </summary>
        private readonly AIPromptView container;

        /// <summary>
        /// Initializes a new instance of the AIPromptViewBuilder class.
        /// </summary>
        /// <param name="settings">The <see cref="AIPromptView"/> container.</param>
        public AIPromptViewBuilder(AIPromptView settings)
        {
            container = settings;
        }

        /// <summary>
        /// Specifies the button label.
        /// </summary>
        /// <param name="value">The button label.</param>
        public AIPromptViewBuilder ButtonText(string value)
        {
            container.ButtonText = value;

            return this;
        }

        /// <summary>
        /// Sets the name of the icon that will be displayed in the View button.
        /// </summary>
        /// <param name="buttonIcon">The name of the icon.</param>
        public AIPromptViewBuilder ButtonIcon(string buttonIcon)
        {
            // ButtonIcon and ButtonIconSettings are separate; neither overload clears the other.
            container.ButtonIcon = buttonIcon;

            return this;
        }

        /// <summary>
        /// Configures the settings of the View Button icon.
        /// </summary>
        /// <param name="configurator">
        /// A callback for chaining IconSettings members.
        /// </param>
        public AIPromptViewBuilder ButtonIcon(System.Action<AIPromptViewButtonIconSettingsBuilder> configurator)
        {
            configurator(new AIPromptViewButtonIconSettingsBuilder(container.ButtonIconSettings));
            return this;
        }

        /// <summary>
        /// Specifies the command name associated with the AI Prompt action.
        /// </summary>
        /// <param name="value">The command name.</param>
        public AIPromptViewBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        /// <summary>
        /// Defines the content of the AI Prompt view component.
        /// </summary>
        /// <param name="value">The value of the template.</param>
        public AIPromptViewBuilder ViewTemplate(string value)
        {
            // ViewTemplate(string) and ViewTemplateView share the ViewTemplate property; the last
            // call wins.
            container.ViewTemplate = value;

            return this;
        }

        /// <summary>
        /// Defines the ID of the template component for the prompt view.
        /// </summary>
        /// <param name="value">The ID of the template.</param>
        public AIPromptViewBuilder ViewTemplateId(string value)
        {
            // ViewTemplateId is a separate property, so setting it does not clear an inline
            // ViewTemplate.
            container.ViewTemplateId = value;

            return this;
        }

        /// <summary>
        /// Defines the view to the template component for the prompt view.
        /// </summary>
        /// <param name="value">The content of the template.</param>
        public AIPromptViewBuilder ViewTemplateView(IHtmlContent value)
        {
            // The IHtmlContent is turned into its markup string at configuration time.
            container.ViewTemplate = value.ToHtmlString();

            return this;
        }

        /// <summary>
        /// Defines the template component for the prompt view.
        /// </summary>
        /// <param name="value">The template function.</param>
        public AIPromptViewBuilder ViewTemplateHandler(string value)
        {
            container.ViewTemplateHandler = value;

            return this;
        }

        public AIPromptViewBuilder ViewTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // The generic overload writes ViewTemplateHandler, overwriting any name set by
            // ViewTemplateHandler(string).
            container.ViewTemplateHandler = template.ToHtmlString();

            return this;
        }

        /// <summary>
        /// Specifies the content of the prompt View footer component.
        /// </summary>
        /// <param name="value">The template.</param>
        public AIPromptViewBuilder FooterTemplate(string value)
        {
            // FooterTemplate(string) and FooterTemplateView share the FooterTemplate property; the
            // last call wins.
            container.FooterTemplate = value;

            return this;
        }

        /// <summary>
        /// Sets the ID of the Component embedded into the prompt View.
        /// </summary>
        /// <param name="value">The template.</param>
        public AIPromptViewBuilder FooterTemplateId(string value)
        {
            // FooterTemplateId is a separate property, so setting it does not clear an inline
            // FooterTemplate.
            container.FooterTemplateId = value;

            return this;
        }

        /// <summary>
        /// Sets the Component embedded into the prompt View.
        /// </summary>
        /// <param name="value">The template.</param>
        public AIPromptViewBuilder FooterTemplateView(IHtmlContent value)
        {
            container.FooterTemplate = value.ToHtmlString();

            return this;
        }

        /// <summary>
        /// Defines the template of the prompt View footer component.
        /// </summary>
        /// <param name="value">The template function.</param>
        public AIPromptViewBuilder FooterTemplateHandler(string value)
        {
            container.FooterTemplateHandler = value;

            return this;
        }

        public AIPromptViewBuilder FooterTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // Writes FooterTemplateHandler, the same property as FooterTemplateHandler(string);
            // the last call wins.
            container.FooterTemplateHandler = template.ToHtmlString();

            return this;
        }

        public AIPromptViewBuilder InitializeComponents(System.Func<object, object> handler)
        {
            // The delegate and the handler name go into separate fields of the
            // InitializeComponents descriptor; neither clears the other.
            container.InitializeComponents.TemplateDelegate = handler;

            return this;
        }

        public AIPromptViewBuilder InitializeComponents(string handler)
        {
            container.InitializeComponents.HandlerName = handler;

            return this;
        }

        public AIPromptViewBuilder PromptCommands(System.Action<AIPromptViewPromptCommandFactory> configurator)
        {
            // The factory gets this view's own PromptCommands list, so commands added there stay
            // on this view.
            configurator(new AIPromptViewPromptCommandFactory(container.PromptCommands));

            return this;
        }

        /// <summary>
        /// Specifies the type of the AI Prompt view.
        /// </summary>
        /// <param name="value">The type of the AI Prompt view.</param>
        public AIPromptViewBuilder Type(ViewType value)
        {
            container.Type = value;

            return this;
        }

        /// <summary>
        /// Adds a prompt suggestion that will be rendered in the AI Prompt when the empty prompt output view is active.
        /// </summary>
        /// <param name="value">The value to add.</param>
        public AIPromptViewBuilder PromptSuggestions(string value)
        {
            // Appends to this view's current suggestions, a list separate from the component-level
            // PromptSuggestions.
            container.PromptSuggestions.Add(value);

            return this;
        }

        /// <summary>
        /// Assigns a prompt suggestions collection that will be rendered in the AI Prompt when the empty prompt output view is active.
        /// </summary>
        /// <param name="value">The value to assign.</param>
        public AIPromptViewBuilder PromptSuggestions(System.Collections.Generic.ICollection<string> value)
        {
            // Assigns the whole collection instead of adding to it, so its order relative to the
            // string overload matters.
            container.PromptSuggestions = value;

            return this;
        }
    }
}
