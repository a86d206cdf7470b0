/*
 * Sets the name and variant of the PromptBox speech-to-text button's icon. Each value is written
 * unchanged into the settings object from the constructor, and each method returns the builder so
 * calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.IO;

    public class PromptBoxSpeechToTextButtonIconSettingsBuilder : IHideObjectMembers
    {
        private readonly PromptBoxSpeechToTextButtonIconSettings container;

        public PromptBoxSpeechToTextButtonIconSettingsBuilder(PromptBoxSpeechToTextButtonIconSettings settings)
        {
            container = settings;
        }

        public PromptBoxSpeechToTextButtonIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        public PromptBoxSpeechToTextButtonIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
