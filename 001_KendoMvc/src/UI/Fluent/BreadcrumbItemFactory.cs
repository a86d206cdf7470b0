namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds items to a Breadcrumb, in the order of the calls.
    /// </summary>
    public class BreadcrumbItemFactory : IHideObjectMembers
    {
        private readonly List<BreadcrumbItem> container;

        public BreadcrumbItemFactory(List<BreadcrumbItem> container)
        {
            this.container = container;
        }

        public virtual BreadcrumbItemBuilder Add()
        {
            var item = new BreadcrumbItem();
            container.Add(item);

            return new BreadcrumbItemBuilder(item);
        }
    }
}
