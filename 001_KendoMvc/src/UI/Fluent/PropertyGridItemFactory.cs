/*
 * Appends property grid items to a list owned by the caller and returns a builder for each new
 * item. The list, view context and URL generator given to the constructor are shared by every item
 * builder this factory creates.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Adds items to the property grid or to an item, in call order.
    /// </summary>
    public class PropertyGridItemFactory<T> : IHideObjectMembers where T : class
    {
        private readonly List<PropertyGridItem> container;
        private readonly ViewContext viewContext;
        private readonly IUrlGenerator urlGenerator;

        public PropertyGridItemFactory(List<PropertyGridItem> container, ViewContext viewContext, IUrlGenerator urlGenerator)
        {
            this.container = container;
            this.viewContext = viewContext;
            this.urlGenerator = urlGenerator;
        }

        public virtual PropertyGridItemBuilder<T> Add()
        {
            var item = new PropertyGridItem();

            // The item goes into the list before any setting is made, so each Add call leaves one
            // item in the list even if the returned builder is never used.
            container.Add(item);

            return new PropertyGridItemBuilder<T>(item, viewContext, urlGenerator);
        }
    }
}
