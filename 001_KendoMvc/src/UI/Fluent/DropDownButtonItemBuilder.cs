/*
 * Configures one drop-down button item. The builder wraps a single DropDownButtonItem, usually the
 * one the item factory has just appended, and every method writes to that object and returns the
 * builder. Click and Data each accept either a template delegate or a client function name, stored
 * on the item's existing handler descriptor.
 */
using System;
using System.Collections.Generic;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    using Kendo.Mvc.Extensions;

    public class DropDownButtonItemBuilder : IHideObjectMembers
    {
        private readonly DropDownButtonItem container;

        public DropDownButtonItemBuilder(DropDownButtonItem settings)
        {
            container = settings;
        }

        public DropDownButtonItemBuilder HtmlAttributes(object value)
        {
            // Converts the object through the ToDictionary extension and passes the result to the
            // dictionary overload.
            return HtmlAttributes(value.ToDictionary());
        }

        public DropDownButtonItemBuilder HtmlAttributes(IDictionary<string, object> value)
        {
            // Assigns the dictionary itself, replacing any earlier attributes rather than merging
            // with them.
            container.HtmlAttributes = value;
            return this;
        }

        public DropDownButtonItemBuilder Click(Func<object, object> handler)
        {
            // Only TemplateDelegate changes here. A HandlerName set by the string overload stays
            // on the same descriptor, and the reverse also holds.
            container.Click.TemplateDelegate = handler;

            return this;
        }

        public DropDownButtonItemBuilder Click(string handler)
        {
            container.Click.HandlerName = handler;

            return this;
        }

        public DropDownButtonItemBuilder Data(Func<object, object> handler)
        {
            // Follows the same pattern as Click: the delegate and string overloads fill different
            // fields of container.Data.
            container.Data.TemplateDelegate = handler;

            return this;
        }

        public DropDownButtonItemBuilder Data(string handler)
        {
            container.Data.HandlerName = handler;

            return this;
        }

        public DropDownButtonItemBuilder Enabled(bool value)
        {
            container.Enabled = value;

            return this;
        }

        public DropDownButtonItemBuilder Hidden(bool value)
        {
            container.Hidden = value;

            return this;
        }

        public DropDownButtonItemBuilder Icon(string icon)
        {
            container.Icon = icon;
            return this;
        }

        public DropDownButtonItemBuilder Icon(Action<DropDownButtonItemIconSettingsBuilder> configurator)
        {
            // The child builder edits container.IconSettings in place, while Icon(string) sets the
            // separate Icon property.
            configurator(new DropDownButtonItemIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public DropDownButtonItemBuilder Id(string value)
        {
            container.Id = value;
            return this;
        }

        public DropDownButtonItemBuilder ImageUrl(string value)
        {
            container.ImageUrl = value;
            return this;
        }

        public DropDownButtonItemBuilder SpriteCssClass(string value)
        {
            container.SpriteCssClass = value;
            return this;
        }

        public DropDownButtonItemBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        public DropDownButtonItemBuilder Url(string value)
        {
            container.Url = value;
            return this;
        }
    }
}
