/*
 * Sets up a ContextMenu by writing each call's value onto the component given to the constructor
 * and returning the same builder for chaining. Items, scrolling and security trimming are handed
 * to their own builders, which work on objects the component already holds.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Fluent builder for a ContextMenu; each call overwrites the value an earlier call set.
    /// </summary>
    public class ContextMenuBuilder : WidgetBuilderBase<ContextMenu, ContextMenuBuilder>, IHideObjectMembers
    {
        public ContextMenuBuilder(ContextMenu component)
            : base(component)
        {
        }

        public ContextMenuBuilder Items(Action<MenuItemFactory> addAction)
        {
            // The factory receives the menu itself and its ViewContext. Which items are added
            // depends on what addAction calls on it.
            addAction(new MenuItemFactory(Component, Component.ViewContext));
            return this;
        }

        public ContextMenuBuilder Target(string value)
        {
            Component.Target = value;
            return this;
        }

        public ContextMenuBuilder Filter(string value)
        {
            Component.Filter = value;
            return this;
        }

        public ContextMenuBuilder ShowOn(string value)
        {
            Component.ShowOn = value;
            return this;
        }

        public ContextMenuBuilder AlignToAnchor(bool value)
        {
            Component.AlignToAnchor = value;
            return this;
        }

        public ContextMenuBuilder Orientation(ContextMenuOrientation value)
        {
            Component.Orientation = value;
            return this;
        }

        public ContextMenuBuilder Direction(MenuDirection value)
        {
            Component.Direction = value;
            return this;
        }

        public ContextMenuBuilder CloseOnClick(bool value)
        {
            Component.CloseOnClick = value;
            return this;
        }

        public ContextMenuBuilder HoverDelay(int value)
        {
            Component.HoverDelay = value;
            return this;
        }

        public ContextMenuBuilder OpenOnClick(bool value)
        {
            // Only the Enabled flag of the existing OpenOnClick settings changes; anything else
            // those settings hold is kept.
            Component.OpenOnClick.Enabled = value;
            return this;
        }

        public ContextMenuBuilder Scrollable(bool value)
        {
            Component.Scrollable.Enabled = value;
            return this;
        }

        public ContextMenuBuilder Scrollable(Action<ContextMenuScrollableBuilder> configurator)
        {
            // Enabled is set before the configurator runs, so passing a configurator turns
            // scrolling on without a separate Scrollable(true) call.
            Component.Scrollable.Enabled = true;
            configurator(new ContextMenuScrollableBuilder(Component.Scrollable));
            return this;
        }

        public ContextMenuBuilder SecurityTrimming(Action<SecurityTrimmingBuilder> configurator)
        {
            configurator(new SecurityTrimmingBuilder(Component.SecurityTrimming));
            return this;
        }

        public ContextMenuBuilder ItemAction(Action<MenuItem> action)
        {
            // The delegate is only stored here; this builder never runs it.
            Component.ItemAction = action;
            return this;
        }
    }
}
