using Microsoft.AspNetCore.Html;
using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;
using System;
using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Routing;
using Microsoft.Extensions.DependencyInjection;
using Kendo.Mvc;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Defines the fluent interface for configuring the <see cref="AIPrompt"/> component.
    /// </summary>
    public class AIPromptBuilder : WidgetBuilderBase<AIPrompt, AIPromptBuilder>
    {
        /// <summary>
        /// Holds the component passed to the constructor; every setter below writes into it and
        /// returns this so calls can be chained.
        /// </summary>
        private readonly AIPrompt container;

        /// <summary>
        /// Initializes a new instance of the <see cref="AIPromptBuilder"/> class.
        /// </summary>
        /// <param name="component">The <see cref="AIPrompt"/> instance.</param>
        public AIPromptBuilder(AIPrompt component) : base(component)
        {
            container = component;
        }

        /// <summary>
        /// Indicates whether the outputs should be HTML-encoded.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public AIPromptBuilder EncodedPromptOutputs(Boolean value)
        {
            container.EncodedPromptOutputs = value;

            return this;
        }

        /// <summary>
        /// Configures the control output after successfully fetching the AI service response. The configurator provides a fluent interface for setting the output.
        /// </summary>
        /// <param name="configurator"></param>
        /// <returns></returns>
        public AIPromptBuilder PromptOutputs(Action<AIPromptPromptOutputFactory> configurator)
        {
            // The factory is given the component's own PromptOutputs list and appends to it, so
            // repeated calls add outputs rather than replacing them.
            configurator(new AIPromptPromptOutputFactory(container.PromptOutputs));

            return this;
        }

        /// <summary>
        /// Configures the speech-to-text integration for the AI prompt.
        /// </summary>
        public AIPromptBuilder SpeechToText()
        {
            // Shorthand for enabling speech-to-text with default settings.
            return SpeechToText(true);
        }

        /// <summary>
        /// Configures the speech-to-text integration for the AI prompt.
        /// </summary>
        /// <param name="enabled">If set to <c>true</c>, the speech-to-text integration is enabled with default settings.</param>
        public AIPromptBuilder SpeechToText(Boolean enabled)
        {
            // Only toggles Enabled; settings applied earlier through the configurator overload are
            // kept.
            container.SpeechToText.Enabled = enabled;

            return this;
        }

        /// <summary>
        /// Configures the speech-to-text integration for the AI prompt.
        /// </summary>
        /// <param name="configurator"></param>
        public AIPromptBuilder SpeechToText(Action<AIPromptSpeechToTextSettingsBuilder> configurator)
        {
            // Enabled is set before the configurator runs, so configuring speech-to-text always
            // turns it on; the settings builder has no way to switch it off, only a later
            // SpeechToText(false) does.
            container.SpeechToText.Enabled = true;
            configurator(new AIPromptSpeechToTextSettingsBuilder(container.SpeechToText));

            return this;
        }

        /// <summary>
        /// Configures the TextArea component that the user can utilize to provide a prompt to the AI service.
        /// </summary>
        /// <param name="configurator"></param>
        /// <returns></returns>
        public AIPromptBuilder PromptTextArea(Action<AIPromptPromptTextAreaSettingsBuilder> configurator)
        {
            configurator(new AIPromptPromptTextAreaSettingsBuilder(container.PromptTextArea));

            return this;
        }

        /// <summary>
        /// Defines the template for the AI Prompt response content.
        /// </summary>
        /// <param name="value">The template.</param>
        public AIPromptBuilder OutputTemplate(string value)
        {
            // OutputTemplate(string) and OutputTemplateView write the same property, so whichever
            // is called last wins.
            container.OutputTemplate = value;

            return this;
        }

        /// <summary>
        /// Defines the template for the AI Prompt response content.
        /// </summary>
        /// <param name="value">The template.</param>
        public AIPromptBuilder OutputTemplateId(string value)
        {
            container.OutputTemplateId = value;

            return this;
        }

        /// <summary>
        /// Defines the template for the AI Prompt response content.
        /// </summary>
        /// <param name="value">The content of the template.</param>
        public AIPromptBuilder OutputTemplateView(IHtmlContent value)
        {
            // The IHtmlContent is rendered to its markup string here, at configuration time.
            container.OutputTemplate = value.ToHtmlString();

            return this;
        }

        /// <summary>
        /// Defines the template for the AI Prompt response content.
        /// </summary>
        /// <param name="value">The template function.</param>
         /// <example>
        /// <code lang="CS">
        /// &lt;%= Html.Kendo().AIPrompt()
        ///      .Name("AIPromptPlayground")
        ///      .OutputTemplateHandler("output")
        ///      %&gt;
        ///  &lt;script&gt;
        ///  function output(dataItem){ 
        ///      var result = "&lt;div class='k-ai-view-chat'&gt;&lt;/span&gt;"; 
        ///      result += "&lt;span&gt;"+ dataItem.toString() +"&lt;/span&gt;&lt;/div&gt;";
        ///      return result; }
        /// &lt;/script&gt;
        /// </code>
        /// </example>
        public AIPromptBuilder OutputTemplateHandler(string value)
        {
            container.OutputTemplateHandler = value;

            return this;
        }

        public AIPromptBuilder OutputTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // The generic overload stores into OutputTemplateHandler, not OutputTemplate, so it
            // competes with OutputTemplateHandler(string) and the last call wins.
            container.OutputTemplateHandler = template.ToHtmlString();

            return this;
        }

        /// <summary>
        /// Specifies the Kendo UI template for a prompt suggestion item.
        /// </summary>
        /// <param name="value">The content of the template.</param>
        public AIPromptBuilder PromptSuggestionItemTemplate(string value)
        {
            container.PromptSuggestionItemTemplate = value;

            return this;
        }

        /// <summary>
        /// Specifies the Kendo UI template for a prompt suggestion item.
        /// </summary>
        /// <param name="value">The ID of the template.</param>
        public AIPromptBuilder PromptSuggestionItemTemplateId(string value)
        {
            container.PromptSuggestionItemTemplateId = value;

            return this;
        }

        /// <summary>
        /// Specifies the Kendo UI template for a prompt suggestion item.
        /// </summary>
        /// <param name="value">The content of the template.</param>
        public AIPromptBuilder PromptSuggestionItemTemplateView(IHtmlContent value)
        {
            // Shares PromptSuggestionItemTemplate with the string overload; the last call wins.
            container.PromptSuggestionItemTemplate = value.ToHtmlString();

            return this;
        }

        /// <summary>
        /// Defines the template for a prompt suggestion item.
        /// </summary>
        /// <param name="value">The template function.</param>
        /// <example>
        /// <code lang="CS">
        /// &lt;%= Html.Kendo().AIPrompt()
        ///      .Name("AIPromptPlayground")
        ///      .PromptSuggestionItemTemplateHandler("promptTemplate")
        ///      %&gt;
        ///  &lt;script&gt;
        ///  function promptTemplate(dataItem){ 
        ///       return "&lt;span&gt;&lt;span&gt;"+dataItem+"&lt;/span&gt; &lt;/span&gt; &lt;/div&gt;"; }
        /// &lt;/script&gt;
        /// </code>
        /// </example>
        public AIPromptBuilder PromptSuggestionItemTemplateHandler(string value)
        {
            container.PromptSuggestionItemTemplateHandler = value;

            return this;
        }

        public AIPromptBuilder PromptSuggestionItemTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            // Writes PromptSuggestionItemTemplateHandler, overwriting any name set by
            // PromptSuggestionItemTemplateHandler(string).
            container.PromptSuggestionItemTemplateHandler = template.ToHtmlString();

            return this;
        }

        /// <summary>
        /// Defines the toolbar items and their behavior. The configurator provides a fluent interface for setting the items.
        /// </summary>
        /// <param name="configurator"></param>
        public AIPromptBuilder ToolbarItems(Action<AIPromptToolbarItemFactory> configurator)
        {
            // The factory is given the component's own ToolbarItems list, so what it adds stays on
            // the component.
            configurator(new AIPromptToolbarItemFactory(container.ToolbarItems));

            return this;
        }

        /// <summary>
        /// Specifies the AI service URL.
        /// </summary>
        /// <param name="service">The service URL.</param>
        public AIPromptBuilder Service(string service)
        {
            // Stores a plain URL in ServiceValue; the configurator overload fills the separate
            // Service settings object instead.
            container.ServiceValue = service;

            return this;
        }

        /// <summary>
        /// Specifies the AI service configuration.
        /// </summary>
        public AIPromptBuilder Service(Action<AIPromptServiceSettingsBuilder> configurator)
        {
            // The view context is passed along so the settings builder can resolve action and
            // controller names into a URL.
            configurator(new AIPromptServiceSettingsBuilder(container.Service, container.ViewContext));

            return this;
        }

        /// <summary>
        /// Specifies whether to display a tooltip with the output subtitle. By default, the tooltip is hidden.
        /// </summary>
        /// <param name="value">A Boolean value specifying whether to display the output subtitle tooltip. The default is <c>false</c>.</param>
        public AIPromptBuilder ShowOutputSubtitleTooltip(Boolean value)
        {
            container.ShowOutputSubtitleTooltip = value;

            return this;
        }

        /// <param name="value">A Boolean value specifying whether to display the output rating element.</param>
        [System.Obsolete("This option is obsolete since Q3 2025 and will be removed in future releases")]
        public AIPromptBuilder ShowOutputRating(Boolean value)
        {
            container.ShowOutputRating = value;

            return this;
        }

        /// <summary>
        /// Configures the AI Prompt component template views.
        /// The views feature enables you to keep the AI Prompt content relevant for a given application section.
        /// </summary>
        public AIPromptBuilder Views(Action<AIPromptViewFactory> configurator)
        {
            // The factory is given the component's own Views list, so views added there stay on
            // the component.
            configurator(new AIPromptViewFactory(container.Views));

            return this;
        }

        /// <summary>
        /// Defines the (default) strings that are used for the tooltips in the control.
        /// </summary>

        public AIPromptBuilder Messages(Action<AIPromptMessagesSettingsBuilder> configurator)
        {
            configurator(new AIPromptMessagesSettingsBuilder(container.Messages));

            return this;
        }

        /// <summary>
        /// Shorthand for ShowOutputSubtitleTooltip(true).
        /// </summary>
        public AIPromptBuilder ShowOutputSubtitleTooltip()
        {
            container.ShowOutputSubtitleTooltip = true;

            return this;
        }

        /// <summary>
        /// Configures the AI Prompt client-side events. The configurator provides a fluent interface for subscribing to the supported events.
        /// </summary>
        /// <param name="configurator"></param>
        /// <returns></returns>
        public AIPromptBuilder Events(Action<AIPromptEventBuilder> configurator)
        {
            // Handlers are stored under client event names in the component's Events dictionary.
            configurator(new AIPromptEventBuilder(Component.Events));

            return this;
        }

        /// <summary>
        /// Adds a prompt suggestion that will be rendered in the AI Prompt when the prompt is empty.
        /// </summary>
        /// <param name="value">The value to add.</param>
        /// <returns>The builder.</returns>
        public AIPromptBuilder PromptSuggestions(string value)
        {
            // Appends to whatever collection the component currently holds, so several calls add
            // several suggestions.
            Component.PromptSuggestions.Add(value);

            return this;
        }

        /// <summary>
        /// Assigns a prompt suggestions collection that will be rendered in the AI Prompt when the prompt is empty.
        /// </summary>
        /// <param name="value">The value to assign.</param>
        /// <returns>The builder.</returns>
        public AIPromptBuilder PromptSuggestions(ICollection<string> value)
        {
            // Assigns the whole collection instead of adding to it, so its order relative to the
            // string overload matters.
            container.PromptSuggestions = value;

            return this;
        }

        /// <summary>
        /// Sets the active view of the AI Prompt.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <returns></returns>
        public AIPromptBuilder ActiveView(object value)
        {
            // Accepts any object; no type or range check is made here.
            container.ActiveView = value;

            return this;
        }

        /// <summary>   
        /// Sets the AI service URL from the specified action and controller. 
        /// </summary> 
        /// <param name="actionName">The ActionName value.</param>   
        /// <param name="controllerName">The ControllerName value.</param>   
        /// <returns></returns>  
        public AIPromptBuilder Service(string actionName, string controllerName)
        {
            // An empty RouteValueDictionary is passed so all route-based Service overloads share
            // one resolving path.
            return Service(actionName, controllerName, new RouteValueDictionary());
        }

        /// <summary>   
        /// Sets the AI service URL from the specified action, controller and route values. 
        /// </summary> 
        /// <param name="actionName">The ActionName value.</param>   
        /// <param name="controllerName">The ControllerName value.</param> 
        /// <param name="routeValues">The RouteValues value.</param>   
        /// <returns></returns>  
        public AIPromptBuilder Service(string actionName, string controllerName, object routeValues)
        {
            // The object's public properties become route values, for example new { id = 5 }
            // yields the single entry id = 5.
            return Service(actionName, controllerName, new RouteValueDictionary(routeValues));
        }

        /// <summary>   
        /// Sets the AI service URL from the specified action, controller and route values. 
        /// </summary> 
        /// <param name="actionName">The ActionName value.</param>   
        /// <param name="controllerName">The ControllerName value.</param> 
        /// <param name="routeValues">The RouteValues value.</param>   
        /// <returns></returns>  
        public AIPromptBuilder Service(string actionName, string controllerName, RouteValueDictionary routeValues)
        {
            // Needs Component.ViewContext to be set; the URL is resolved once at configuration
            // time from the current request, not per call of the service.
            var url = Component.ViewContext.HttpContext.RequestServices.GetRequiredService<IUrlHelperFactory>().GetUrlHelper(Component.ViewContext);

            // UrlHelper.Action returns null when no route matches, and that null is then stored as
            // the service URL.
            return Service(url.Action(actionName, controllerName, routeValues));
        }

        /// <summary>
        /// Configures the output actions settings.
        /// </summary>
        /// <param name="configurator"></param>
        public AIPromptBuilder OutputActions(Action<AIPromptOutputActionFactory> configurator)
        {
            // The factory gets a back reference to the component through its AIPrompt property and
            // appends to the component's own OutputActions list.
            configurator(new AIPromptOutputActionFactory(Component.OutputActions) { AIPrompt = Component });

            return this;
        }
    }
}
