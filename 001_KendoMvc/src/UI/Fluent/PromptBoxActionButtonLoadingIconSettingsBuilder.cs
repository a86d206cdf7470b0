/*
 * Sets the name and variant of the loading-icon settings of a PromptBox action button. Each value
 * is written unchanged into the settings object from the constructor, and each method returns this
 * builder so further calls can chain.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.IO;

    public class PromptBoxActionButtonLoadingIconSettingsBuilder : IHideObjectMembers
    {
        private readonly PromptBoxActionButtonLoadingIconSettings container;

        public PromptBoxActionButtonLoadingIconSettingsBuilder(PromptBoxActionButtonLoadingIconSettings settings)
        {
            container = settings;
        }

        public PromptBoxActionButtonLoadingIconSettingsBuilder Name(string value)
        {
            container.Name = value;

            return this;
        }

        public PromptBoxActionButtonLoadingIconSettingsBuilder Variant(IconVariant value)
        {
            container.Variant = value;

            return this;
        }
    }
}
