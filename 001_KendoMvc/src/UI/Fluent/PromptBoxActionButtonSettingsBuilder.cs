/*
 * Configures a PromptBox action button by writing each option into the one settings object
 * received at construction, and each method returns the same builder so options chain. The two
 * Icon overloads, and likewise the two LoadingIcon overloads, touch different members. The string
 * form sets a plain icon name, while the delegate form hands a nested builder over the separate
 * IconSettings or LoadingIconSettings object.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;
    using System.IO;

    public class PromptBoxActionButtonSettingsBuilder : IHideObjectMembers
    {
        private readonly PromptBoxActionButtonSettings container;

        public PromptBoxActionButtonSettingsBuilder(PromptBoxActionButtonSettings settings)
        {
            container = settings;
        }

        public PromptBoxActionButtonSettingsBuilder Enable(bool value)
        {
            container.Enable = value;

            return this;
        }
        public PromptBoxActionButtonSettingsBuilder FillMode(ButtonFillMode value)
        {
            container.FillMode = value;

            return this;
        }
        public PromptBoxActionButtonSettingsBuilder Icon(string icon)
        {
            container.Icon = icon;

            return this;
        }

        /// <summary>
        /// The configurator runs at once on the object container.IconSettings returns, so its
        /// changes are made before this method returns. A null delegate throws
        /// NullReferenceException.
        /// </summary>
        public PromptBoxActionButtonSettingsBuilder Icon(System.Action<PromptBoxActionButtonIconSettingsBuilder> configurator)
        {
            configurator(new PromptBoxActionButtonIconSettingsBuilder(container.IconSettings));

            return this;
        }

        public PromptBoxActionButtonSettingsBuilder LoadingIcon(string loadingIcon)
        {
            container.LoadingIcon = loadingIcon;

            return this;
        }

        /// <summary>
        /// Works like the Icon delegate overload but targets LoadingIconSettings, and leaves the
        /// LoadingIcon string set by the other overload as it was.
        /// </summary>
        public PromptBoxActionButtonSettingsBuilder LoadingIcon(System.Action<PromptBoxActionButtonLoadingIconSettingsBuilder> configurator)
        {
            configurator(new PromptBoxActionButtonLoadingIconSettingsBuilder(container.LoadingIconSettings));

            return this;
        }

        public PromptBoxActionButtonSettingsBuilder Rounded(Rounded value)
        {
            container.Rounded = value;

            return this;
        }

        public PromptBoxActionButtonSettingsBuilder Size(ComponentSize value)
        {
            container.Size = value;

            return this;
        }

        public PromptBoxActionButtonSettingsBuilder ThemeColor(ThemeColor value)
        {
            container.ThemeColor = value;

            return this;
        }
    }
}
