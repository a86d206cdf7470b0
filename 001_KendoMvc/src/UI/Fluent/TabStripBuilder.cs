using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.IO;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures one action of a TabStrip item. Each method changes the action it was created for
    /// and returns this builder for chaining.
    /// </summary>
    public class TabStripItemActionBuilder
    {
        public TabStripItemActionBuilder(TabStripItemAction container)
        {
            Container = container;
        }

        protected TabStripItemAction Container { get; private set; }

        /// <summary>
        /// Configures the icon of the TabStrip item action
        /// </summary>
        /// <param name="value">The icon to use. The icon name should exist in the predefined Font or SVG Icon list, or a custom SVG Icon.</param>
        public TabStripItemActionBuilder Icon(string value)
        {
            // A plain icon name and SVG icon settings exclude each other. Setting one clears the
            // other, so whichever Icon overload is called last decides the icon.
            Container.Icon = value;
            Container.IconSettings.Name = null;
            Container.IconSettings.Variant = null;
            return this;
        }

        /// <summary>
        ///  Configures the SVG Icon of the TabStrip item action
        /// </summary>
        /// <param name="configurator">A function that configures the settings of the <see cref="TabStripItemActionIconSettings"/> object</param>
        public TabStripItemActionBuilder Icon(Action<TabStripItemActionIconSettingsBuilder> configurator)
        {
            // The name is cleared first, so only the settings applied below describe the icon.
            Container.Icon = null;

            configurator(new TabStripItemActionIconSettingsBuilder(Container.IconSettings));

            return this;
        }

        /// <summary>
        /// Configures the icon class of the TabStrip item action
        /// </summary>
        public TabStripItemActionBuilder IconClass(string value)
        {
            Container.IconClass = value;
            return this;
        }

         /// <summary>
        /// Adds the specified HTML attributes to the HTML
        /// element which is rendered for the TabStrip item action.
        /// </summary>
        /// <param name="value">The HTML attributes of the HTML element.</param>
        public TabStripItemActionBuilder HtmlAttributes(IDictionary<string, object> value)
        {
            // Replaces any earlier attributes instead of merging with them.
            Container.HtmlAttributes = value;
            return this;
        }

        /// <summary>
        /// Adds the specified HTML attributes to the HTML
        /// element which is rendered for the TabStrip item action.
        /// </summary>
        /// <param name="value">The HTML attributes of the HTML element.</param>
        public TabStripItemActionBuilder HtmlAttributes(object value)
        {
            // The converted dictionary replaces earlier attributes, just as the dictionary
            // overload does.
            Container.HtmlAttributes = value.ToDictionary();
            return this;
        }

        /// <summary>
        /// Binds the specified client event handler by name to a TabStrip item action <code>click</code> event.
        /// </summary>
        public TabStripItemActionBuilder Action(string handler)
        {
            // Only the client function's name is stored. A second call replaces the first handler.
            Container.Action = new ClientHandlerDescriptor() { HandlerName = handler };
            return this;
        }
    }

    public class TabStripItemActionFactory
    {
        public TabStripItemActionFactory(List<TabStripItemAction> container)
        {
            Container = container;
        }

        protected List<TabStripItemAction> Container { get; private set; }

        public TabStrip TabStrip { get; set; }

        /// <summary>
        /// Creates and configures a single item action using fluent API
        /// </summary>
        public virtual TabStripItemActionBuilder Add()
        {
            var itemAction = new TabStripItemAction();
            // The TabStrip reference is copied when the action is created. Setting TabStrip later
            // does not reach actions that were already added.
            itemAction.TabStrip = this.TabStrip;
            Container.Add(itemAction);

            return new TabStripItemActionBuilder(itemAction);
        }
    }

    /// <summary>
    /// Fluent builder for a TabStrip; each call overwrites the value an earlier call set.
    /// </summary>
    public class TabStripBuilder : WidgetBuilderBase<TabStrip, TabStripBuilder>, IHideObjectMembers
    {
        public TabStripBuilder(TabStrip component)
            : base(component)
        {
        }

        public TabStripBuilder Items(Action<TabStripItemFactory> addAction)
        {
            addAction(new TabStripItemFactory(Component, Component.ViewContext));
            return this;
        }

        public TabStripBuilder TabPosition(string value)
        {
            Component.TabPosition = value;
            return this;
        }

        public TabStripBuilder TabAlignment(TabStripTabAlignment value)
        {
            Component.TabAlignment = value;
            return this;
        }

        public TabStripBuilder Collapsible(bool value)
        {
            Component.Collapsible = value;
            return this;
        }

        public TabStripBuilder Navigatable(bool value)
        {
            Component.Navigatable = value;
            return this;
        }

        public TabStripBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public TabStripBuilder Scrollable(bool value)
        {
            Component.Scrollable.Enabled = value;
            return this;
        }

        public TabStripBuilder Scrollable(Action<TabStripScrollableSettingsBuilder> configurator)
        {
            Component.Scrollable.Enabled = true;
            configurator(new TabStripScrollableSettingsBuilder(Component.Scrollable));
            return this;
        }

        public TabStripBuilder SelectedIndex(int index)
        {
            for (var i = 0; i < Component.Items.Count; i++)
            {
                Component.Items[i].Selected = i == index;
            }

            return this;
        }

        public TabStripBuilder SecurityTrimming(Action<SecurityTrimmingBuilder> configurator)
        {
            configurator(new SecurityTrimmingBuilder(Component.SecurityTrimming));
            return this;
        }

        public TabStripBuilder ItemAction(Action<TabStripItem> action)
        {
            Component.ItemAction = action;
            return this;
        }
    }
}
