/*
 * Configures an InlineAIPrompt component. Plain values are written straight onto the component,
 * while the popup, speech-to-text, service, output actions, commands, messages and events are each
 * wrapped in a new sub-builder and handed to a caller's delegate. Every method returns this
 * builder so calls chain, and a later call overwrites what an earlier one set on the same
 * property.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Defines the fluent API for configuring the InlineAIPrompt.
    /// </summary>
    public class InlineAIPromptBuilder : WidgetBuilderBase<InlineAIPrompt, InlineAIPromptBuilder>
    {
        /// <summary>
        /// Same object as the base class's component, kept here so the methods can write to it
        /// directly.
        /// </summary>
        private readonly InlineAIPrompt container;

        public InlineAIPromptBuilder(InlineAIPrompt component) : base(component)
        {
            container = component;
        }

        public InlineAIPromptBuilder Enable(bool value)
        {
            container.Enable = value;
            return this;
        }

        public InlineAIPromptBuilder Readonly(bool value)
        {
            container.Readonly = value;
            return this;
        }

        public InlineAIPromptBuilder EncodedPromptOutputs(bool value)
        {
            container.EncodedPromptOutputs = value;
            return this;
        }

        public InlineAIPromptBuilder Placeholder(string value)
        {
            container.Placeholder = value;
            return this;
        }

        public InlineAIPromptBuilder IsStreaming(bool value)
        {
            container.IsStreaming = value;
            return this;
        }

        /// <summary>
        /// Stores a client-side handler name on the SystemPrompt settings; the delegate overload
        /// below writes a different property of the same settings.
        /// </summary>
        public InlineAIPromptBuilder SystemPrompt(string handler)
        {
            container.SystemPrompt.HandlerName = handler;
            return this;
        }

        /// <summary>
        /// Stores a server-side delegate in TemplateDelegate; this overload does not touch a
        /// HandlerName set earlier.
        /// </summary>
        public InlineAIPromptBuilder SystemPrompt(Func<object, object> handler)
        {
            container.SystemPrompt.TemplateDelegate = handler;
            return this;
        }

        /// <summary>
        /// ResponseTemplate, ResponseTemplateId and ResponseTemplateHandler are three separate
        /// properties; setting one does not clear the others.
        /// </summary>
        public InlineAIPromptBuilder ResponseTemplate(string value)
        {
            container.ResponseTemplate = value;
            return this;
        }

        public InlineAIPromptBuilder ResponseTemplateId(string value)
        {
            container.ResponseTemplateId = value;
            return this;
        }

        public InlineAIPromptBuilder ResponseTemplateHandler(string value)
        {
            container.ResponseTemplateHandler = value;
            return this;
        }

        public InlineAIPromptBuilder Popup(Action<InlineAIPromptPopupSettingsBuilder> configurator)
        {
            configurator(new InlineAIPromptPopupSettingsBuilder(container.Popup));
            return this;
        }

        /// <summary>
        /// Only toggles the flag; the other speech-to-text settings stay as they are.
        /// </summary>
        public InlineAIPromptBuilder SpeechToText(bool enabled)
        {
            container.SpeechToText.Enabled = enabled;
            return this;
        }

        public InlineAIPromptBuilder SpeechToText(Action<InlineAIPromptSpeechToTextSettingsBuilder> configurator)
        {
            // Switches speech-to-text on before the delegate runs, so calling this overload alone
            // enables the feature.
            container.SpeechToText.Enabled = true;
            configurator(new InlineAIPromptSpeechToTextSettingsBuilder(container.SpeechToText));
            return this;
        }

        public InlineAIPromptBuilder Service(Action<AIPromptServiceSettingsBuilder> configurator)
        {
            // The service builder also receives the component's ViewContext, which the other
            // sub-builders here are not given.
            configurator(new AIPromptServiceSettingsBuilder(container.Service, container.ViewContext));
            return this;
        }

        public InlineAIPromptBuilder OutputActions(Action<InlineAIPromptOutputActionFactory> configurator)
        {
            // The factory appends to the component's OutputActions list, so repeated calls add
            // more actions rather than replacing them.
            configurator(new InlineAIPromptOutputActionFactory(container.OutputActions));
            return this;
        }

        public InlineAIPromptBuilder Commands(Action<EditorAICommandSettingsFactory> configurator)
        {
            configurator(new EditorAICommandSettingsFactory(container.Commands));
            return this;
        }

        public InlineAIPromptBuilder Messages(Action<InlineAIPromptMessagesSettingsBuilder> configurator)
        {
            configurator(new InlineAIPromptMessagesSettingsBuilder(container.Messages));
            return this;
        }

        public InlineAIPromptBuilder Events(Action<InlineAIPromptEventBuilder> configurator)
        {
            configurator(new InlineAIPromptEventBuilder(container.Events));
            return this;
        }
    }
}
