namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Builder for a single context menu body entry. Each setter overwrites one property of the
    /// entry it wraps, so repeating a call keeps only the last value.
    /// </summary>
    public class PropertyGridContextMenuSettingsBodyBuilder<T> : IHideObjectMembers
        where T : class
    {
        private readonly PropertyGridContextMenuSettingsBody container;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyGridContextMenuSettingsBodyBuilder&lt;T&gt;"/> class.
        /// </summary>
        /// <param name="settings">The body settings.</param>
        public PropertyGridContextMenuSettingsBodyBuilder(PropertyGridContextMenuSettingsBody settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets the name of the body.
        /// </summary>
        /// <param name="value"></param>
        public PropertyGridContextMenuSettingsBodyBuilder<T> Name(string value)
        {
            container.Name = value;
            return this;
        }

        /// <summary>
        /// Sets the text of the body.
        /// </summary>
        /// <param name="value"></param>
        public PropertyGridContextMenuSettingsBodyBuilder<T> Text(string value)
        {
            container.Text = value;
            return this;
        }

        /// <summary>
        /// Sets the icon of the body.
        /// </summary>
        public PropertyGridContextMenuSettingsBodyBuilder<T> Icon(string icon)
        {
            // The plain icon string is stored in Icon. The configurator overload below writes to
            // the separate IconSettings object, so the two never overwrite each other.
            container.Icon = icon;
            return this;
        }

        /// <summary>
        /// Sets the icon of the body.
        /// </summary>
        public PropertyGridContextMenuSettingsBodyBuilder<T> Icon(Action<PropertyGridContextMenuBodyIconSettingsBuilder<T>> configurator)
        {
            configurator(new PropertyGridContextMenuBodyIconSettingsBuilder<T>(container.IconSettings));
            return this;
        }

        /// <summary>
        /// Sets the command of the body.
        /// </summary>
        /// <param name="value"></param>
        public PropertyGridContextMenuSettingsBodyBuilder<T> Command(string value)
        {
            // Command is stored as given; this builder does not check the string.
            container.Command = value;
            return this;
        }
    }
}
