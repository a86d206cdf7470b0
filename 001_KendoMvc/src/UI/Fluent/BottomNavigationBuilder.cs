/*
 * Sets a BottomNavigation component's look and items: flags and theme values are written straight
 * to Component, and Items hands the component's item list to BottomNavigationItemFactory.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a BottomNavigation; each call overwrites the value an earlier call set.
    /// </summary>
    public class BottomNavigationBuilder : WidgetBuilderBase<BottomNavigation, BottomNavigationBuilder>, IHideObjectMembers
    {
        public BottomNavigationBuilder(BottomNavigation component)
            : base(component)
        {
        }

        public BottomNavigationBuilder Border(bool value)
        {
            Component.Border = value;
            return this;
        }

        public BottomNavigationBuilder Shadow(bool value)
        {
            Component.Shadow = value;
            return this;
        }

        public BottomNavigationBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public BottomNavigationBuilder ThemeColor(ThemeColor value)
        {
            Component.ThemeColor = value;
            return this;
        }

        public BottomNavigationBuilder Items(Action<BottomNavigationItemFactory> configurator)
        {
            // Each Add inside the delegate appends a new item to Component.Items and returns its
            // builder, so items appear in the order added; e.g. two Add calls give items at index
            // 0 and 1.
            configurator(new BottomNavigationItemFactory(Component.Items));
            return this;
        }
    }
}
