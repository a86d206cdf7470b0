/*
 * Configures a PanelBar through chained calls that each write to the component held by the base
 * builder and return the same builder. Items, Messages and SecurityTrimming hand a callback a
 * helper built over the component's own collection or settings object, so whatever the callback
 * sets lands directly on the component.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Fluent builder for a PanelBar; each call overwrites the value an earlier call set.
    /// </summary>
    public class PanelBarBuilder : WidgetBuilderBase<PanelBar, PanelBarBuilder>, IHideObjectMembers
    {
        public PanelBarBuilder(PanelBar component)
            : base(component)
        {
        }

        public PanelBarBuilder Items(Action<PanelBarItemFactory> addAction)
        {
            // The PanelBar itself is the container, so each Add on the factory appends a root
            // item, and repeated Items calls keep adding to the same list.
            addAction(new PanelBarItemFactory(Component, Component.ViewContext));
            return this;
        }

        public PanelBarBuilder ExpandMode(PanelBarExpandMode value)
        {
            Component.ExpandMode = value;
            return this;
        }

        public PanelBarBuilder Messages(Action<PanelBarMessagesSettingsBuilder> configurator)
        {
            configurator(new PanelBarMessagesSettingsBuilder(Component.Messages));
            return this;
        }

        public PanelBarBuilder SecurityTrimming(Action<SecurityTrimmingBuilder> configurator)
        {
            configurator(new SecurityTrimmingBuilder(Component.SecurityTrimming));
            return this;
        }

        public PanelBarBuilder ItemAction(Action<PanelBarItem> action)
        {
            Component.ItemAction = action;
            return this;
        }
    }
}
