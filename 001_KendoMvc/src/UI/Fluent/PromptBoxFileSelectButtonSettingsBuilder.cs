/*
 * Configures the file select button of a PromptBox. Plain setters write accept, multiple, enable
 * and styling values into the settings object given to the constructor, and two delegate overloads
 * open nested builders over its Restrictions and IconSettings children. Every method returns this
 * builder so calls chain. The Enable set here is a separate property from the Enabled flag that
 * PromptBoxBuilder.FileSelectButton switches on.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.IO;

    public class PromptBoxFileSelectButtonSettingsBuilder : IHideObjectMembers
    {
        private readonly PromptBoxFileSelectButtonSettings container;

        public PromptBoxFileSelectButtonSettingsBuilder(PromptBoxFileSelectButtonSettings settings)
        {
            container = settings;
        }

        /// <summary>
        /// The accept string is stored as given, with no parsing and no comparison against
        /// extensions set through Restrictions.
        /// </summary>
        public PromptBoxFileSelectButtonSettingsBuilder Accept(string value)
        {
            container.Accept = value;

            return this;
        }

        public PromptBoxFileSelectButtonSettingsBuilder Enable(bool value)
        {
            container.Enable = value;

            return this;
        }

        public PromptBoxFileSelectButtonSettingsBuilder Multiple(bool value)
        {
            container.Multiple = value;

            return this;
        }

        /// <summary>
        /// The configurator runs at once on the object container.Restrictions returns; a null
        /// delegate throws NullReferenceException.
        /// </summary>
        public PromptBoxFileSelectButtonSettingsBuilder Restrictions(System.Action<PromptBoxFileSelectButtonRestrictionsSettingsBuilder> configurator)
        {
            configurator(new PromptBoxFileSelectButtonRestrictionsSettingsBuilder(container.Restrictions));

            return this;
        }
        public PromptBoxFileSelectButtonSettingsBuilder FillMode(ButtonFillMode value)
        {
            container.FillMode = value;

            return this;
        }
        /// <summary>
        /// Sets only the plain Icon string; the delegate overload below writes IconSettings and
        /// leaves this value unchanged.
        /// </summary>
        public PromptBoxFileSelectButtonSettingsBuilder Icon(string icon)
        {
            container.Icon = icon;

            return this;
        }

        public PromptBoxFileSelectButtonSettingsBuilder Icon(System.Action<PromptBoxFileSelectButtonIconSettingsBuilder> configurator)
        {
            configurator(new PromptBoxFileSelectButtonIconSettingsBuilder(container.IconSettings));

            return this;
        }

        public PromptBoxFileSelectButtonSettingsBuilder Rounded(Rounded value)
        {
            container.Rounded = value;

            return this;
        }

        public PromptBoxFileSelectButtonSettingsBuilder Size(ComponentSize value)
        {
            container.Size = value;

            return this;
        }

        public PromptBoxFileSelectButtonSettingsBuilder ThemeColor(ThemeColor value)
        {
            container.ThemeColor = value;

            return this;
        }
    }
}
