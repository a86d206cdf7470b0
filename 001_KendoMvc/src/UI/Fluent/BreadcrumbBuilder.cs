/*
 * Fluent configuration for a Breadcrumb component. Simple setters write flags and values directly
 * to Component, while the methods that take a delegate pass a child object (the messages, the two
 * icons, the item list) to a sub-builder or factory and run the caller's delegate on it before
 * returning.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a Breadcrumb; each call overwrites the value an earlier call set.
    /// </summary>
    public class BreadcrumbBuilder : WidgetBuilderBase<Breadcrumb, BreadcrumbBuilder>, IHideObjectMembers
    {
        public BreadcrumbBuilder(Breadcrumb component)
            : base(component)
        {
        }

        public BreadcrumbBuilder Value(string value)
        {
            Component.Value = value;
            return this;
        }

        public BreadcrumbBuilder Navigational(bool value)
        {
            Component.Navigational = value;
            return this;
        }

        public BreadcrumbBuilder Editable(bool value)
        {
            Component.Editable = value;
            return this;
        }

        public BreadcrumbBuilder BindToLocation(bool value)
        {
            // Only stores the flag; nothing in this builder reads the current location.
            Component.BindToLocation = value;
            return this;
        }

        public BreadcrumbBuilder Gap(double value)
        {
            // Gap is a double and is stored without range checks.
            Component.Gap = value;
            return this;
        }

        public BreadcrumbBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public BreadcrumbBuilder Messages(Action<BreadcrumbMessagesSettingsBuilder> configurator)
        {
            configurator(new BreadcrumbMessagesSettingsBuilder(Component.Messages));
            return this;
        }

        public BreadcrumbBuilder DelimiterIcon(Action<BreadcrumbDelimiterIconSettingsBuilder> configurator)
        {
            // The delimiter icon and the root icon are two separate settings objects, each with
            // its own builder type.
            configurator(new BreadcrumbDelimiterIconSettingsBuilder(Component.DelimiterIcon));
            return this;
        }

        public BreadcrumbBuilder RootIcon(Action<BreadcrumbRootIconSettingsBuilder> configurator)
        {
            configurator(new BreadcrumbRootIconSettingsBuilder(Component.RootIcon));
            return this;
        }

        public BreadcrumbBuilder Items(Action<BreadcrumbItemFactory> configurator)
        {
            // Items are appended by BreadcrumbItemFactory.Add in call order, and each item's
            // builder keeps editing the instance already in the list.
            configurator(new BreadcrumbItemFactory(Component.Items));
            return this;
        }
    }
}
