/*
 * Fluent builder for a ToolBar component. Resizable, Navigatable, Size and FillMode set single
 * properties. Overflow and Items pass the component's overflow settings and item collection to a
 * nested builder or factory inside a caller-supplied lambda. Every method returns this for
 * chaining.
 */
using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    /// <summary>
    /// Fluent builder for a ToolBar; each call overwrites the value an earlier call set.
    /// </summary>
    public class ToolBarBuilder : WidgetBuilderBase<ToolBar, ToolBarBuilder>, IHideObjectMembers
    {
        public ToolBarBuilder(ToolBar component)
            : base(component)
        {
        }

        public ToolBarBuilder Resizable(bool value)
        {
            Component.Resizable = value;
            return this;
        }

        public ToolBarBuilder Navigatable(bool value)
        {
            Component.Navigatable = value;
            return this;
        }

        public ToolBarBuilder Size(ComponentSize value)
        {
            Component.Size = value;
            return this;
        }

        public ToolBarBuilder FillMode(FillMode value)
        {
            Component.FillMode = value;
            return this;
        }

        public ToolBarBuilder Overflow(Action<ToolBarOverflowSettingsBuilder> configurator)
        {
            configurator(new ToolBarOverflowSettingsBuilder(Component.Overflow));
            return this;
        }

        /// <summary>
        /// Each call creates a new factory, but repeated Items calls all act on the component's one
        /// Items collection.
        /// </summary>
        public ToolBarBuilder Items(Action<ToolBarItemFactory> configurator)
        {
            configurator(new ToolBarItemFactory(Component.Items));
            return this;
        }
    }
}
