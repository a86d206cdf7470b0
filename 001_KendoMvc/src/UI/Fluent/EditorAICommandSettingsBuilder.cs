namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Sets an AI command: its id, text, prompt handler, icon and nested commands.
    /// </summary>
    public class EditorAICommandSettingsBuilder : IHideObjectMembers
    {
        private readonly EditorAICommandSettings container;

        public EditorAICommandSettingsBuilder(EditorAICommandSettings settings)
        {
            container = settings;
        }

        public EditorAICommandSettingsBuilder Id(string value)
        {
            container.Id = value;
            return this;
        }

        public EditorAICommandSettingsBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// The name of the JavaScript function that returns the prompt for the selected text.
        /// </summary>
        public EditorAICommandSettingsBuilder Prompt(string handler)
        {
            container.Prompt = handler;
            return this;
        }

        public EditorAICommandSettingsBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        public EditorAICommandSettingsBuilder IconSettings(Action<EditorAICommandSettingsIconSettingsBuilder> configurator)
        {
            configurator(new EditorAICommandSettingsIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public EditorAICommandSettingsBuilder Items(Action<EditorAICommandSettingsFactory> configurator)
        {
            configurator(new EditorAICommandSettingsFactory(container.Items));
            return this;
        }
    }
}
