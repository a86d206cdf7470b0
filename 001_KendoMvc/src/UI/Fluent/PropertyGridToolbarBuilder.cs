/*
 * Configures a single toolbar tool held in a PropertyGridToolbar supplied by
 * PropertyGridToolbarFactory. Two pairs of overloads write overlapping properties. The Click
 * overloads fill different members of the same Click object. The Icon overloads clear each other's
 * data so that only one icon source remains set.
 */
using System;
using System.Web;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.IO;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class PropertyGridToolbarBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly PropertyGridToolbar container;

        public PropertyGridToolbarBuilder(PropertyGridToolbar settings)
        {
            container = settings;
        }

        /// <summary>
        /// Sets TemplateDelegate only. Click(string) sets HandlerName, and neither overload clears
        /// the other.
        /// </summary>
        public PropertyGridToolbarBuilder<T> Click(Func<object, object> handler)
        {
            container.Click.TemplateDelegate = handler;

            return this;
        }

        public PropertyGridToolbarBuilder<T> Click(string handler)
        {
            container.Click.HandlerName = handler;

            return this;
        }

        /// <summary>
        /// Clears the icon settings' Name and Variant, so an icon chosen earlier through
        /// Icon(configurator) is dropped.
        /// </summary>
        public PropertyGridToolbarBuilder<T> Icon(string value)
        {
            container.Icon = value;
            container.IconSettings.Name = null;
            container.IconSettings.Variant = null;
            return this;
        }

        /// <summary>
        /// Clears the plain Icon string before the nested builder runs, the reverse of the other
        /// overload.
        /// </summary>
        public PropertyGridToolbarBuilder<T> Icon(Action<PropertyGridToolbarIconSettingsBuilder> configurator)
        {
            container.Icon = null;
            configurator(new PropertyGridToolbarIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public PropertyGridToolbarBuilder<T> ImageClass(string value)
        {
            container.ImageClass = value;

            return this;
        }

        public PropertyGridToolbarBuilder<T> Name(string value)
        {
            container.Name = value;

            return this;
        }

        public PropertyGridToolbarBuilder<T> Text(string value)
        {
            container.Text = value;

            return this;
        }
    }
}
