/*
 * Configures property grid message texts in place. Commands passes the existing container.Commands
 * object to a nested builder, so command texts end up inside these same message settings.
 */
using System;
using Microsoft.AspNetCore.Mvc.Rendering;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class PropertyGridMessagesSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly PropertyGridMessagesSettings container;

        public PropertyGridMessagesSettingsBuilder(PropertyGridMessagesSettings settings)
        {
            container = settings;
        }

        public PropertyGridMessagesSettingsBuilder<T> DefaultGroupName(string value)
        {
            container.DefaultGroupName = value;

            return this;
        }

        /// <summary>
        /// The nested builder mutates container.Commands directly, so repeated calls add to or
        /// overwrite the earlier values rather than replacing the object.
        /// </summary>
        public PropertyGridMessagesSettingsBuilder<T> Commands(Action<PropertyGridMessagesCommandsSettingsBuilder<T>> configurator)
        {
            configurator(new PropertyGridMessagesCommandsSettingsBuilder<T>(container.Commands));

            return this;
        }
    }
}
