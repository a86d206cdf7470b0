/*
 * Edits one BreadcrumbItem that BreadcrumbItemFactory.Add has already appended to the breadcrumb's
 * item list, so every setter changes the item in place and returns the builder for chaining. The
 * text, link, icon, CSS class and display flags are independent, and no setter changes another.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets one item of a Breadcrumb.
    /// </summary>
    public class BreadcrumbItemBuilder : IHideObjectMembers
    {
        private readonly BreadcrumbItem container;

        public BreadcrumbItemBuilder(BreadcrumbItem settings)
        {
            container = settings;
        }

        public BreadcrumbItemBuilder Text(string value)
        {
            container.Text = value;
            return this;
        }

        public BreadcrumbItemBuilder Href(string value)
        {
            container.Href = value;
            return this;
        }

        public BreadcrumbItemBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        public BreadcrumbItemBuilder Icon(Action<BreadcrumbItemIconSettingsBuilder> configurator)
        {
            // Both Icon overloads can be used together: the delegate form configures IconSettings
            // and leaves the string Icon as it was.
            configurator(new BreadcrumbItemIconSettingsBuilder(container.IconSettings));
            return this;
        }

        public BreadcrumbItemBuilder IconClass(string value)
        {
            // IconClass, ItemClass and LinkClass are three separate class strings, each stored as
            // given.
            container.IconClass = value;
            return this;
        }

        public BreadcrumbItemBuilder ItemClass(string value)
        {
            container.ItemClass = value;
            return this;
        }

        public BreadcrumbItemBuilder LinkClass(string value)
        {
            container.LinkClass = value;
            return this;
        }

        public BreadcrumbItemBuilder ShowIcon(bool value)
        {
            container.ShowIcon = value;
            return this;
        }

        public BreadcrumbItemBuilder ShowText(bool value)
        {
            container.ShowText = value;
            return this;
        }

        public BreadcrumbItemBuilder Encoded(bool value)
        {
            // Only the flag is stored; no encoding of Text happens in this builder.
            container.Encoded = value;
            return this;
        }

        public BreadcrumbItemBuilder Type(BreadcrumbItemType value)
        {
            container.Type = value;
            return this;
        }
    }
}
