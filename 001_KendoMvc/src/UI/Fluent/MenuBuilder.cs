/*
 * Configures a Menu by overwriting component properties and by handing nested parts to helper
 * builders. Items passes the Menu itself as the item container, together with its ViewContext, so
 * items added through the factory join the Menu's top-level list.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Fluent builder for a Menu; each call overwrites the value an earlier call set.
    /// </summary>
    public class MenuBuilder : WidgetBuilderBase<Menu, MenuBuilder>, IHideObjectMembers
    {
        public MenuBuilder(Menu component)
            : base(component)
        {
        }

        public MenuBuilder Items(Action<MenuItemFactory> addAction)
        {
            // The ViewContext passed here travels on to every MenuItemBuilder the factory creates.
            addAction(new MenuItemFactory(Component, Component.ViewContext));
            return this;
        }

        public MenuBuilder Orientation(MenuOrientation value)
        {
            Component.Orientation = value;
            return this;
        }

        public MenuBuilder Direction(MenuDirection value)
        {
            Component.Direction = value;
            return this;
        }

        public MenuBuilder CloseOnClick(bool value)
        {
            Component.CloseOnClick = value;
            return this;
        }

        public MenuBuilder HoverDelay(int value)
        {
            Component.HoverDelay = value;
            return this;
        }

        public MenuBuilder OpenOnClick(bool value)
        {
            // Sets only the Enabled flag of the existing OpenOnClick settings and leaves its other
            // members as they were. Scrollable below works the same way.
            Component.OpenOnClick.Enabled = value;
            return this;
        }

        public MenuBuilder Scrollable(bool value)
        {
            Component.Scrollable.Enabled = value;
            return this;
        }

        public MenuBuilder SecurityTrimming(Action<SecurityTrimmingBuilder> configurator)
        {
            configurator(new SecurityTrimmingBuilder(Component.SecurityTrimming));
            return this;
        }

        public MenuBuilder ItemAction(Action<MenuItem> action)
        {
            // Stores the callback on the component; this builder never calls it.
            Component.ItemAction = action;
            return this;
        }
    }
}
