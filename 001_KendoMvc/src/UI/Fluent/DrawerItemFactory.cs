namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds items to a Drawer or to a Drawer item, in the order of the calls.
    /// </summary>
    public class DrawerItemFactory : IHideObjectMembers
    {
        private readonly List<DrawerItem> container;

        public DrawerItemFactory(List<DrawerItem> container)
        {
            this.container = container;
        }

        public virtual DrawerItemBuilder Add()
        {
            var item = new DrawerItem();
            container.Add(item);

            return new DrawerItemBuilder(item);
        }
    }
}
