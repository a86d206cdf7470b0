/*
 * Sets the fields of one toolbar tool on the settings object it wraps: its type, overflow,
 * command, options, name, text, flags, icon, id and click handler. Each method writes one field
 * and returns the builder. IconSettings hands the tool's icon settings object to a nested builder.
 */
using System;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Sets a tool of the file manager toolbar.
    /// </summary>
    public class FileManagerToolbarSettingsItemBuilder : IHideObjectMembers
    {
        private readonly FileManagerToolbarSettingsItem container;

        public FileManagerToolbarSettingsItemBuilder(FileManagerToolbarSettingsItem settings)
        {
            container = settings;
        }

        public FileManagerToolbarSettingsItemBuilder Type(string value)
        {
            container.Type = value;
            return this;
        }

        public FileManagerToolbarSettingsItemBuilder Overflow(string value)
        {
            container.Overflow = value;
            return this;
        }

        /// <summary>
        /// Only HandlerName of the existing Click descriptor is set, so Click must already hold an
        /// object or this line throws. Unlike EventBuilder.Handler, no new ClientHandlerDescriptor
        /// is created, so the descriptor's other fields are kept.
        /// </summary>
        public FileManagerToolbarSettingsItemBuilder Click(string handler)
        {
            container.Click.HandlerName = handler;
            return this;
        }

        public FileManagerToolbarSettingsItemBuilder Command(string value)
        {
            container.Command = value;
            return this;
        }

        public FileManagerToolbarSettingsItemBuilder Options(string value)
        {
            container.Options = value;
            return this;
        }

        public FileManagerToolbarSettingsItemBuilder Name(string value)
        {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Togglable, Primary, Enable and Hidden are plain flags stored as given.
        /// </summary>
        public FileManagerToolbarSettingsItemBuilder Togglable(bool value)
        {
            container.Togglable = value;
            return this;
        }

        public FileManagerToolbarSettingsItemBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        public FileManagerToolbarSettingsItemBuilder Primary(bool value)
        {
            container.Primary = value;
            return this;
        }

        public FileManagerToolbarSettingsItemBuilder Enable(bool value)
        {
            container.Enable = value;
            return this;
        }

        public FileManagerToolbarSettingsItemBuilder Hidden(bool value)
        {
            container.Hidden = value;
            return this;
        }

        /// <summary>
        /// Icon is a single string and IconSettings a separate object, so setting one does not
        /// clear the other.
        /// </summary>
        public FileManagerToolbarSettingsItemBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        public FileManagerToolbarSettingsItemBuilder IconSettings(Action<FileManagerToolbarItemIconSettingsBuilder> configurator)
        {
            configurator(new FileManagerToolbarItemIconSettingsBuilder(container.IconSettings));
            return this;
        }

        /// <summary>
        /// Id is stored as given, and nothing checks that it differs from the ids of other tools.
        /// </summary>
        public FileManagerToolbarSettingsItemBuilder Id(string value)
        {
            container.Id = value;
            return this;
        }
    }
}
