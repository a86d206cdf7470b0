/*
 * Sets the name and variant of the PromptBox file select button's icon. Each value is written
 * unchanged into the settings object from the constructor, and each method returns the builder so
 * calls chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.IO;

    public class PromptBoxFileSelectButtonIconSettingsBuilder : IHideObjectMembers
    {
        private readonly PromptBoxFileSelectButtonIconSettings container;

        public PromptBoxFileSelectButtonIconSettingsBuilder(PromptBoxFileSelectButtonIconSettings settings)
        {
            container = settings;
        }

        public PromptBoxFileSelectButtonIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        public PromptBoxFileSelectButtonIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
