/*
 * Fluent builder that writes settings for one scroll view item straight into the item object
 * passed to its constructor. Every method changes that shared instance and returns the builder, so
 * calls can be chained.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class ScrollViewItemBuilder : IHideObjectMembers
    {
        private readonly ScrollViewItem container;

        public ScrollViewItemBuilder(ScrollViewItem settings)
        {
            container = settings;
        }

        public virtual ScrollViewItemBuilder HtmlAttributes(object attributes)
        {
            return HtmlAttributes(attributes.ToDictionary());
        }

        public virtual ScrollViewItemBuilder HtmlAttributes(IDictionary<string, object> attributes)
        {
            // Clearing before merging means a later call replaces, rather than adds to, the
            // attributes set by an earlier call.
            container.HtmlAttributes.Clear();
            container.HtmlAttributes.Merge(attributes);

            return this;
        }

        public ScrollViewItemBuilder Content(Action value)
        {
            // The three Content overloads each set a different property of container.Content, and
            // none of them resets the others.
            container.Content.Content = value;
            return this;
        }

        public ScrollViewItemBuilder Content(Func<dynamic, object> value)
        {
            container.Content.InlineTemplate = value;
            return this;
        }

        public ScrollViewItemBuilder Content(string value)
        {
            container.Content.Html = value;
            return this;
        }
    }
}
