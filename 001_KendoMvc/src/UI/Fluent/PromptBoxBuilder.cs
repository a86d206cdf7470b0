/*
 * Builds the server-side configuration of a PromptBox widget: each method sets one property on the
 * PromptBox given to the constructor and returns this builder for chaining. Nested areas (action
 * button, file select button, speech-to-text button and messages) are filled by giving the
 * caller's delegate a sub-builder wrapped around the matching child object of the PromptBox, and
 * the delegate runs before the method returns. Event handlers go through Component.Events from the
 * base class rather than the container field. The template overloads render a TemplateBuilder to
 * an HTML string and store it in the same property as their string counterparts.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Infrastructure;
    using System;

    public class PromptBoxBuilder : WidgetBuilderBase<PromptBox, PromptBoxBuilder>
    {
        /// <summary>
        /// Holds the same PromptBox that was also passed to the base constructor, so the setters
        /// can reach its PromptBox-specific properties directly.
        /// </summary>
        private readonly PromptBox container;

        public PromptBoxBuilder(PromptBox component) : base(component)
        {
            container = component;
        }

        public PromptBoxBuilder ActionButton(Action<PromptBoxActionButtonSettingsBuilder> configurator)
        {
            configurator(new PromptBoxActionButtonSettingsBuilder(container.ActionButton));

            return this;
        }

        public PromptBoxBuilder Enable(bool value)
        {
            container.Enable = value;

            return this;
        }

        public PromptBoxBuilder EndAffixTemplateHandler(string value)
        {
            container.EndAffixTemplateHandler = value;

            return this;
        }

        /// <summary>
        /// Stores template.ToHtmlString() in EndAffixTemplateHandler, the same property the string
        /// overload sets, so whichever of the two is called last wins. The start and top affix
        /// pairs behave the same way.
        /// </summary>
        public PromptBoxBuilder EndAffixTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.EndAffixTemplateHandler = template.ToHtmlString();

            return this;
        }

        public PromptBoxBuilder FileSelectButton()
        {
            return FileSelectButton(true);
        }

        public PromptBoxBuilder FileSelectButton(bool enabled)
        {
            container.FileSelectButton.Enabled = enabled;

            return this;
        }

        /// <summary>
        /// Sets FileSelectButton.Enabled to true before running the configurator. The nested
        /// builder's Enable method writes a different property, Enable, so nothing inside the
        /// configurator turns Enabled back off.
        /// </summary>
        public PromptBoxBuilder FileSelectButton(Action<PromptBoxFileSelectButtonSettingsBuilder> configurator)
        {
            container.FileSelectButton.Enabled = true;
            configurator(new PromptBoxFileSelectButtonSettingsBuilder(container.FileSelectButton));

            return this;
        }

        public PromptBoxBuilder FillMode(FillMode value)
        {
            container.FillMode = value;

            return this;
        }

        public PromptBoxBuilder Loading(bool value)
        {
            container.Loading = value;

            return this;
        }

        public PromptBoxBuilder MaxTextAreaHeight(double value)
        {
            container.MaxTextAreaHeight = value;

            return this;
        }

        public PromptBoxBuilder Messages(Action<PromptBoxMessagesSettingsBuilder> configurator)
        {
            configurator(new PromptBoxMessagesSettingsBuilder(container.Messages));

            return this;
        }
        public PromptBoxBuilder Mode(PromptBoxMode value)
        {
            container.Mode = value;

            return this;
        }

        public PromptBoxBuilder Placeholder(string value)
        {
            container.Placeholder = value;

            return this;
        }

        public PromptBoxBuilder Readonly(bool value)
        {
            container.Readonly = value;

            return this;
        }

        public PromptBoxBuilder Rows(double value)
        {
            container.Rows = value;

            return this;
        }

        public PromptBoxBuilder SpeechToTextButton(bool enabled)
        {
            container.SpeechToTextButton.Enabled = enabled;

            return this;
        }

        /// <summary>
        /// Mirrors the FileSelectButton delegate overload: Enabled is forced to true first, and the
        /// nested builder's Enable sets a separate property.
        /// </summary>
        public PromptBoxBuilder SpeechToTextButton(Action<PromptBoxSpeechToTextButtonSettingsBuilder> configurator)
        {
            container.SpeechToTextButton.Enabled = true;
            configurator(new PromptBoxSpeechToTextButtonSettingsBuilder(container.SpeechToTextButton));

            return this;
        }

        public PromptBoxBuilder StartAffixTemplateHandler(string value)
        {
            container.StartAffixTemplateHandler = value;

            return this;
        }

        public PromptBoxBuilder StartAffixTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.StartAffixTemplateHandler = template.ToHtmlString();

            return this;
        }

        public PromptBoxBuilder Title(string value)
        {
            container.Title = value;

            return this;
        }

        public PromptBoxBuilder TopAffixTemplateHandler(string value)
        {
            container.TopAffixTemplateHandler = value;

            return this;
        }

        public PromptBoxBuilder TopAffixTemplate<TModel>(TemplateBuilder<TModel> template)
        {
            container.TopAffixTemplateHandler = template.ToHtmlString();

            return this;
        }

        public PromptBoxBuilder Value(string value)
        {
            container.Value = value;

            return this;
        }

        /// <summary>
        /// Wraps Component.Events in a PromptBoxEventBuilder, so handler registrations made inside
        /// the configurator operate on the base class's event dictionary.
        /// </summary>
        public PromptBoxBuilder Events(Action<PromptBoxEventBuilder> configurator)
        {
            configurator(new PromptBoxEventBuilder(Component.Events));

            return this;
        }
    }
}
