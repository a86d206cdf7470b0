/*
 * Fills in one ChipListItem in place, as returned by ChipListItemFactory.Add after the item is
 * already in the list. Each method assigns one property and returns the builder, so repeating a
 * call overwrites the earlier value. The string Icon overload and the delegate Icon overload touch
 * different properties, Icon and IconSettings.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Mvc.Rendering;

using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChipListItemBuilder : IHideObjectMembers
    {
        private readonly ChipListItem container;
        public ChipListItemBuilder(ChipListItem settings)
        {
            container = settings;
        }

        public ChipListItemBuilder Icon(string icon)
        {
            container.Icon = icon;

            return this;
        }

        public ChipListItemBuilder Icon(Action<ChipListItemIconSettingsBuilder> configurator)
        {
            // The delegate runs at once against a builder over the item's IconSettings.
            configurator(new ChipListItemIconSettingsBuilder(container.IconSettings));
            return this;
        }
        public ChipListItemBuilder IconClass(string value)
        {
            container.IconClass = value;

            return this;
        }

        public ChipListItemBuilder AvatarClass(string value)
        {
            container.AvatarClass = value;

            return this;
        }

        public ChipListItemBuilder Label(string value)
        {
            container.Label = value;

            return this;
        }

        public ChipListItemBuilder Selected(bool value)
        {
            container.Selected = value;

            return this;
        }

        public ChipListItemBuilder Enabled(bool value)
        {
            container.Enabled = value;

            return this;
        }

        public ChipListItemBuilder HtmlAttributes(object value)
        {
            // Converts the object with the ToDictionary extension and defers to the dictionary
            // overload.
            return HtmlAttributes(value.ToDictionary());
        }

        public ChipListItemBuilder HtmlAttributes(IDictionary<string, object> value)
        {
            // This assignment replaces any dictionary set earlier, so attributes are not merged.
            container.HtmlAttributes = value;

            return this;
        }

        public ChipListItemBuilder ThemeColor(ChipThemeColor value) 
        {
            container.ThemeColor = value;
    
            return this;
        }

        /// <summary>
        /// The unqualified GetType resolves to Object.GetType, so this member does not call itself.
        /// </summary>
        Type IHideObjectMembers.GetType()
        {
            return GetType();
        }
    }
}
