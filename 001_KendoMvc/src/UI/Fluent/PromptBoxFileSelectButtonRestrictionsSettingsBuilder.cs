/*
 * Sets the file restrictions of a PromptBox file select button. Allowed extensions and a maximum
 * file size go onto the settings object from the constructor, and the builder is returned for
 * chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.IO;

    public class PromptBoxFileSelectButtonRestrictionsSettingsBuilder : IHideObjectMembers
    {
        private readonly PromptBoxFileSelectButtonRestrictionsSettings container;

        public PromptBoxFileSelectButtonRestrictionsSettingsBuilder(PromptBoxFileSelectButtonRestrictionsSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// Because of params, AllowedExtensions() stores an empty array and
        /// AllowedExtensions(".png", ".jpg") stores a two-item array.
        /// </summary>
        public PromptBoxFileSelectButtonRestrictionsSettingsBuilder AllowedExtensions(params string[] value)
        {
            container.AllowedExtensions = value;

            return this;
        }

        public PromptBoxFileSelectButtonRestrictionsSettingsBuilder MaxFileSize(double value)
        {
            container.MaxFileSize = value;

            return this;
        }
    }
}
