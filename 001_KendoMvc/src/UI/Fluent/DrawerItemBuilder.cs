/*
 * Writes each value onto one DrawerItem and returns the builder so calls chain. Icon has two
 * forms: the string form sets Icon, and the delegate form fills the separate IconSettings object
 * through DrawerItemIconSettingsBuilder. Neither form clears the other. Items passes the item's
 * own child list to DrawerItemFactory, so the same factory and builder pair builds every nested
 * level.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets one Drawer item and its child items.
    /// </summary>
    public class DrawerItemBuilder : IHideObjectMembers
    {
        private readonly DrawerItem container;

        public DrawerItemBuilder(DrawerItem settings)
        {
            container = settings;
        }

        public DrawerItemBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        public DrawerItemBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        public DrawerItemBuilder Icon(Action<DrawerItemIconSettingsBuilder> configurator)
        {
            // The delegate runs immediately on container.IconSettings, so its Name and Variant
            // apply to this item only.
            configurator(new DrawerItemIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public DrawerItemBuilder Separator(bool value)
        {
            container.Separator = value;
            return this;
        }

        public DrawerItemBuilder Selected(bool value)
        {
            container.Selected = value;
            return this;
        }

        public DrawerItemBuilder Enabled(bool value)
        {
            container.Enabled = value;
            return this;
        }

        public DrawerItemBuilder CssClass(string value)
        {
            container.CssClass = value;
            return this;
        }

        public DrawerItemBuilder TemplateHandler(string value)
        {
            container.TemplateHandler = value;
            return this;
        }

        public DrawerItemBuilder MiniTemplateHandler(string value)
        {
            container.MiniTemplateHandler = value;
            return this;
        }

        public DrawerItemBuilder Expanded(bool value)
        {
            container.Expanded = value;
            return this;
        }

        public DrawerItemBuilder Attr(object value)
        {
            // The object's properties are turned into a dictionary and merged into the existing
            // Attr collection rather than assigned, so the collection itself is kept across calls.
            container.Attr.Merge(value.ToDictionary());
            return this;
        }
        public DrawerItemBuilder Items(Action<DrawerItemFactory> configurator)
        {
            // Children are appended in call order to this item's own Items list.
            configurator(new DrawerItemFactory(container.Items));
            return this;
        }
    }
}
