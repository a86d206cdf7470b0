using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Microsoft.AspNetCore.Mvc.Rendering;

using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Configures one tab. Each call writes straight onto the wrapped TabStripItem, and a later
    /// call to the same setting overwrites the earlier one.
    /// </summary>
    public class TabStripItemBuilder : ContentNavigationItemBuilder<TabStripItem, TabStripItemBuilder>, IHideObjectMembers
    {
        public TabStripItemBuilder(TabStripItem item, ViewContext viewContext) : base(item, viewContext)
        {

        }

        public TabStripItemBuilder Type(string verb)
        {
            // The verb is upper-cased with the invariant culture, so "post" always becomes "POST"
            // whatever the server culture is.
            Item.Type = verb.ToString().ToUpperInvariant();

            return this;
        }

        /// <summary>
        /// The headers of the tabstrip item, defined via an anonymous object (e.g. <c>new { name = "value" }</c>).
        /// </summary>
        public TabStripItemBuilder Headers(object headers)
        {
            // Converts the anonymous object's properties to string pairs and replaces any headers
            // set before.
            Item.Headers = headers.ToStringDictionary();

            return this;
        }

        /// <summary>
        /// The headers of the tabstrip item.
        /// </summary>
        public TabStripItemBuilder Headers(IDictionary<string, string> headers)
        {
            // The caller's dictionary is stored as the same instance, so later changes to it still
            // show up on the item.
            Item.Headers = headers;

            return this;
        }

        /// <summary>
        /// Allows you to add custom data on the tabstrip item
        /// </summary>
        public TabStripItemBuilder Data(Func<object, object> handler)
        {
            // The template delegate and the handler name go into separate fields of Item.Data, and
            // setting one does not clear the other.
            Item.Data.TemplateDelegate = handler;

            return this;
        }

        public TabStripItemBuilder Data(string handler)
        {
            Item.Data.HandlerName = handler;

            return this;
        }

        /// <summary>
        /// Set the icon name. Proper font is needed to be included separately.
        /// </summary>
        /// <param name="value">The icon name e.g. 'k-icon k-i-search' or 'k-i-search'</param>
        public TabStripItemBuilder Icon(string value)
        {
            Item.Icon = value;

            // A plain icon string and the icon settings exclude each other, so the string form
            // clears Name and Variant.
            Item.IconSettings.Name = null;
            Item.IconSettings.Variant = null;

            return this;
        }

        /// <summary>
        /// Allows strongly-typed configuration of the tabstrip item's icon via an action.
        /// </summary>
        /// <param name="configurator">An action for configuring the icon.</param>
        public TabStripItemBuilder Icon(Action<TabStripItemIconSettingsBuilder> configurator)
        {
            // Clears the string icon before the settings are configured, so whichever Icon call
            // comes last wins.
            Item.Icon = null;

            configurator(new TabStripItemIconSettingsBuilder(Item.IconSettings));

            return this;
        }

        public TabStripItemBuilder IconClass(string value)
        {
            Item.IconClass = value;

            return this;
        }

        public TabStripItemBuilder IconPosition(IconPosition value)
        {
            Item.IconPosition = value;

            return this;
        }

        /// <summary>
        /// Whether the tab can be closed by the user. When set to <c>true</c> shows a close button.
        /// </summary>
        public TabStripItemBuilder Closable(bool value)
        {
            Item.Closable = value;

            return this;
        }

        /// <summary>
        /// Makes the tab closable by the user and shows a close button.
        /// </summary>
        public TabStripItemBuilder Closable()
        {
            Item.Closable = true;

            return this;
        }

        /// <summary>
        /// Configures the tabs header actions.
        /// </summary>
        /// <param name="configurator">An action for configuring the header actions.</param>
        public TabStripItemBuilder Actions(Action<TabStripItemActionFactory> configurator)
        {
            configurator(new TabStripItemActionFactory(Item.Actions));

            return this;
        }
    }
}
