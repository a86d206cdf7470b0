/*
 * Fills in one BottomNavigationItem that BottomNavigationItemFactory.Add has already put in the
 * navigation's list. Each method sets a field on that item and returns the builder, so changes
 * made after Add still appear in the list.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets one item of a BottomNavigation.
    /// </summary>
    public class BottomNavigationItemBuilder : IHideObjectMembers
    {
        private readonly BottomNavigationItem container;

        public BottomNavigationItemBuilder(BottomNavigationItem settings)
        {
            container = settings;
        }

        public BottomNavigationItemBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        public BottomNavigationItemBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        public BottomNavigationItemBuilder Icon(Action<BottomNavigationItemIconSettingsBuilder> configurator)
        {
            // Unlike the Badge builder, neither Icon overload here clears the other, so a string
            // icon and icon settings can both be set.
            configurator(new BottomNavigationItemIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public BottomNavigationItemBuilder Url(string value)
        {
            container.Url = value;
            return this;
        }

        public BottomNavigationItemBuilder Selected(bool value)
        {
            container.Selected = value;
            return this;
        }

        public BottomNavigationItemBuilder Enabled(bool value)
        {
            container.Enabled = value;
            return this;
        }

        public BottomNavigationItemBuilder CssClass(string value)
        {
            container.CssClass = value;
            return this;
        }

        public BottomNavigationItemBuilder Data(object value)
        {
            // Converts the object's members to a dictionary and merges them into container.Data,
            // so several Data calls add to the same dictionary instead of replacing it.
            container.Data.Merge(value.ToDictionary());
            return this;
        }
    }
}
