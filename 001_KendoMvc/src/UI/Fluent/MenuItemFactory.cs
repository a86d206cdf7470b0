namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Adds items to a Menu, a ContextMenu or a menu item, in the order of the calls.
    /// </summary>
    public class MenuItemFactory : IHideObjectMembers
    {
        private readonly INavigationItemContainer<MenuItem> container;
        private readonly ViewContext viewContext;

        public MenuItemFactory(INavigationItemContainer<MenuItem> container, ViewContext viewContext)
        {
            this.container = container;
            this.viewContext = viewContext;
        }

        public virtual MenuItemBuilder Add()
        {
            var item = new MenuItem();
            container.Items.Add(item);

            return new MenuItemBuilder(item, viewContext);
        }
    }
}
