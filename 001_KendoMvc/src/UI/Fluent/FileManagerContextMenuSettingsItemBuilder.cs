/*
 * Sets the fields of one context menu entry, which the item factory has already appended to the
 * menu list, so each setter changes that listed entry directly. Each method returns the builder
 * for chaining. IconSettings opens a nested builder over the entry's own icon settings object.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets an entry of the file manager context menu.
    /// </summary>
    public class FileManagerContextMenuSettingsItemBuilder : IHideObjectMembers
    {
        private readonly FileManagerContextMenuSettingsItem container;

        public FileManagerContextMenuSettingsItemBuilder(FileManagerContextMenuSettingsItem settings)
        {
            container = settings;
        }

        public FileManagerContextMenuSettingsItemBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }

        public FileManagerContextMenuSettingsItemBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        public FileManagerContextMenuSettingsItemBuilder Command(string value)
        {
            container.Command = value;
            return this;
        }

        public FileManagerContextMenuSettingsItemBuilder SpriteCssClass(string value)
        {
            container.SpriteCssClass = value;
            return this;
        }

        /// <summary>
        /// Icon holds a plain string, while further icon options are set through IconSettings, and
        /// both can be set on the same entry.
        /// </summary>
        public FileManagerContextMenuSettingsItemBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        public FileManagerContextMenuSettingsItemBuilder IconSettings(Action<FileManagerContextMenuItemIconSettingsBuilder> configurator)
        {
            configurator(new FileManagerContextMenuItemIconSettingsBuilder(container.IconSettings));
            return this;
        }

        /// <summary>
        /// Separator is stored like the other values, and the entry's other fields are left as they
        /// are.
        /// </summary>
        public FileManagerContextMenuSettingsItemBuilder Separator(bool value)
        {
            container.Separator = value;
            return this;
        }
    }
}
