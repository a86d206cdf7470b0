/*
 * Configures one MenuItem on top of the shared navigation-item builder base. Items lets an item
 * hold child items, and nesting goes as deep as the calls go.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Sets one menu item and its child items.
    /// </summary>
    public class MenuItemBuilder : NavigationItemBuilder<MenuItem, MenuItemBuilder>
    {
        public MenuItemBuilder(MenuItem item, ViewContext viewContext)
            : base(item, viewContext)
        {
        }

        public MenuItemBuilder Items(Action<MenuItemFactory> addAction)
        {
            // This item is passed as the container, so items added here become its children, and
            // the same ViewContext is reused.
            addAction(new MenuItemFactory(Item, ViewContext));
            return this;
        }

        public MenuItemBuilder Icon(string value)
        {
            Item.Icon = value;
            return this;
        }

        public MenuItemBuilder IconClass(string value)
        {
            Item.IconClass = value;
            return this;
        }

        public MenuItemBuilder Separator(bool value)
        {
            Item.Separator = value;
            return this;
        }
    }
}
