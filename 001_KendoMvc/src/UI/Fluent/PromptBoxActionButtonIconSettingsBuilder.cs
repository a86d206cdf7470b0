/*
 * Sets the name and variant of a PromptBox action button's icon. Each value goes unchanged into
 * the settings object passed to the constructor, and each method returns the same builder so calls
 * can chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.IO;

    public class PromptBoxActionButtonIconSettingsBuilder : IHideObjectMembers
    {
        private readonly PromptBoxActionButtonIconSettings container;

        public PromptBoxActionButtonIconSettingsBuilder(PromptBoxActionButtonIconSettings settings)
        {
            container = settings;
        }

        public PromptBoxActionButtonIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        public PromptBoxActionButtonIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
