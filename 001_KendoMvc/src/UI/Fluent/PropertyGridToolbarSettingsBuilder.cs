/*
 * Configures the property grid toolbar by handing its Items list and Overflow object to nested
 * builders, so both edit the toolbar settings in place.
 */
using System;
using System.Web;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.IO;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class PropertyGridToolbarSettingsBuilder<T> : IHideObjectMembers where T : class
    {
        private readonly PropertyGridToolbarSettings container;

        public PropertyGridToolbarSettingsBuilder(PropertyGridToolbarSettings container)
        {
            this.container = container;
        }
        /// <summary>
        /// Tools from a second Items call are appended to the same list, not put in place of the
        /// earlier ones.
        /// </summary>
        public PropertyGridToolbarSettingsBuilder<T> Items(Action<PropertyGridToolbarFactory<T>> configurator)
        {
            configurator(new PropertyGridToolbarFactory<T>(container.Items));

            return this;
        }

        /// <summary>
        /// The overflow builder writes into container.Overflow directly, so repeated calls
        /// overwrite single properties.
        /// </summary>
        public PropertyGridToolbarSettingsBuilder<T> Overflow(Action<PropertyGridToolbarOverflowSettingsBuilder<T>> configurator)
        {
            configurator(new PropertyGridToolbarOverflowSettingsBuilder<T>(container.Overflow));
            return this;
        }
    }
}
