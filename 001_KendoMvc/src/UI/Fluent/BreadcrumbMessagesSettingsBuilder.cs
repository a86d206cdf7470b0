/*
 * Writes breadcrumb message strings into the settings object passed to the constructor; RootTitle
 * is the only message this builder sets, and it returns itself for chaining.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets the messages of a Breadcrumb.
    /// </summary>
    public class BreadcrumbMessagesSettingsBuilder : IHideObjectMembers
    {
        private readonly BreadcrumbMessagesSettings container;

        public BreadcrumbMessagesSettingsBuilder(BreadcrumbMessagesSettings settings)
        {
            container = settings;
        }

        public BreadcrumbMessagesSettingsBuilder RootTitle(string value)
        {
            container.RootTitle = value;
            return this;
        }
    }
}
