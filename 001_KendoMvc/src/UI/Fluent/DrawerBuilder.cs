/*
 * Copies each setting onto the Drawer component held by the base class and returns the builder for
 * chaining. Items and Events hand a nested builder a collection owned by the component. The
 * caller's delegate runs before the method returns, so its additions are already in place when
 * chaining continues. The three Content overloads fill separate members of Component.Content: an
 * HTML string, an inline template delegate or an action.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a Drawer; each call overwrites the value an earlier call set.
    /// </summary>
    public class DrawerBuilder : WidgetBuilderBase<Drawer, DrawerBuilder>, IHideObjectMembers
    {
        public DrawerBuilder(Drawer component)
            : base(component)
        {
        }

        public DrawerBuilder Mode(string value)
        {
            Component.Mode = value;
            return this;
        }

        public DrawerBuilder Position(string value)
        {
            Component.Position = value;
            return this;
        }

        public DrawerBuilder Mini(bool value)
        {
            Component.Mini = value;
            return this;
        }

        public DrawerBuilder SwipeToOpen(bool value)
        {
            Component.SwipeToOpen = value;
            return this;
        }

        public DrawerBuilder AutoCollapse(bool value)
        {
            Component.AutoCollapse = value;
            return this;
        }

        public DrawerBuilder Navigatable(bool value)
        {
            Component.Navigatable = value;
            return this;
        }

        public DrawerBuilder ExpandMode(string value)
        {
            Component.ExpandMode = value;
            return this;
        }

        public DrawerBuilder Width(double value)
        {
            Component.Width = value;
            return this;
        }

        public DrawerBuilder Template(string value)
        {
            Component.Template = value;
            return this;
        }

        public DrawerBuilder Items(Action<DrawerItemFactory> configurator)
        {
            // Items are appended to Component.Items in call order. Nested levels go through
            // DrawerItemBuilder.Items, which reuses this factory on the child list.
            configurator(new DrawerItemFactory(Component.Items));
            return this;
        }

        public DrawerBuilder Events(Action<DrawerEventBuilder> configurator)
        {
            // Handlers are stored through the component's own Events collection.
            configurator(new DrawerEventBuilder(Component.Events));
            return this;
        }

        public DrawerBuilder Content(string value)
        {
            Component.Content.Html = value;
            return this;
        }

        /// <summary>
        /// Sets only InlineTemplate. Html or Content set by another overload stay as they were.
        /// </summary>
        public DrawerBuilder Content(Func<object, object> value)
        {
            Component.Content.InlineTemplate = value;
            return this;
        }

        public DrawerBuilder Content(Action value)
        {
            Component.Content.Content = value;
            return this;
        }
    }
}
