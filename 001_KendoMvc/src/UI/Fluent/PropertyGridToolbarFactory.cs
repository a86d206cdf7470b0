/*
 * Adds toolbar tools to a list owned by the toolbar settings; the list order follows the call
 * order. The built-in tools come with a preset Name. Custom starts with none and relies on
 * PropertyGridToolbarBuilder.Name. Separator and Spacer set both Name and Type and return nothing,
 * so they cannot be configured further. The methods are virtual, so a derived factory can replace
 * them.
 */
using System;
using System.Collections.Generic;
using System.Web;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.IO;

using Kendo.Mvc.Extensions;
using Kendo.Mvc.Infrastructure;

namespace Kendo.Mvc.UI.Fluent
{
    public class PropertyGridToolbarFactory<T> : IHideObjectMembers where T : class
    {
        /// <summary>
        /// The same list instance as PropertyGridToolbarSettings.Items, so tools appear there
        /// immediately.
        /// </summary>
        private readonly List<PropertyGridToolbar> container;

        public PropertyGridToolbarFactory(List<PropertyGridToolbar> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Added before any configuration; leaving it without a Name keeps Name unset.
        /// </summary>
        public virtual PropertyGridToolbarBuilder<T> Custom()
        {
            var tool = new PropertyGridToolbar();

            container.Add(tool);

            return new PropertyGridToolbarBuilder<T>(tool);
        }

        /// <summary>
        /// Calling a built-in twice adds two entries, because duplicates are not checked.
        /// </summary>
        public virtual PropertyGridToolbarBuilder<T> Search()
        {
            var tool = new PropertyGridToolbar { Name = "search" };

            container.Add(tool);

            return new PropertyGridToolbarBuilder<T>(tool);
        }

        public virtual PropertyGridToolbarBuilder<T> Sort()
        {
            var tool = new PropertyGridToolbar { Name = "sort" };

            container.Add(tool);

            return new PropertyGridToolbarBuilder<T>(tool);
        }

        public virtual PropertyGridToolbarBuilder<T> Group()
        {
            var tool = new PropertyGridToolbar { Name = "group" };

            container.Add(tool);

            return new PropertyGridToolbarBuilder<T>(tool);
        }

        public virtual PropertyGridToolbarBuilder<T> Details()
        {
            var tool = new PropertyGridToolbar { Name = "details" };

            container.Add(tool);

            return new PropertyGridToolbarBuilder<T>(tool);
        }

        /// <summary>
        /// Returns void, unlike the tool methods, because these entries take no further
        /// configuration here.
        /// </summary>
        public virtual void Separator()
        {
            var tool = new PropertyGridToolbar { Name = "separator", Type = "separator" };

            container.Add(tool);
        }

        public virtual void Spacer()
        {
            var tool = new PropertyGridToolbar { Name = "spacer", Type = "spacer" };

            container.Add(tool);
        }

    }
}
