/*
 * Fluent configuration for a floating toolbar widget. Simple options are assigned straight onto
 * the component. Nested option groups (overflow, alignment, margin, messages, items and events)
 * are configured by handing a sub-builder over that group's object to a caller-supplied action,
 * which runs at once. Every method returns this builder so calls chain.
 */
using System;
namespace Kendo.Mvc.UI.Fluent
{
    public class FloatingToolBarBuilder : WidgetBuilderBase<FloatingToolBar, FloatingToolBarBuilder>
    {
        private readonly FloatingToolBar container;
        /// <summary>
        /// Keeps its own reference to the component that is also passed to the base builder, so the
        /// setters here write to the widget being built.
        /// </summary>
        public FloatingToolBarBuilder(FloatingToolBar component) : base(component)
        {
            container = component;
        }
        public FloatingToolBarBuilder Visible(bool value)
        {
            container.Visible = value;
            return this;
        }
        public FloatingToolBarBuilder Anchor(string value)
        {
            container.Anchor = value;
            return this;
        }
        /// <summary>
        /// Each Action overload calls the configurator synchronously with a new sub-builder. A null
        /// action therefore throws NullReferenceException, and nothing is kept for later.
        /// </summary>
        public FloatingToolBarBuilder Overflow(Action<FloatingToolBarOverflowSettingsBuilder> configurator)
        {
            configurator(new FloatingToolBarOverflowSettingsBuilder(container.Overflow));
            return this;
        }
        public FloatingToolBarBuilder Draggable(bool value)
        {
            container.Draggable = value;
            return this;
        }
        public FloatingToolBarBuilder AriaLabel(string value)
        {
            container.AriaLabel = value;
            return this;
        }
        public FloatingToolBarBuilder ContainerAlign(Action<FloatingToolBarContainerAlignSettingsBuilder> configurator)
        {
            configurator(new FloatingToolBarContainerAlignSettingsBuilder(container.ContainerAlign));
            return this;
        }
        public FloatingToolBarBuilder Margin(Action<FloatingToolBarMarginSettingsBuilder> configurator)
        {
            configurator(new FloatingToolBarMarginSettingsBuilder(container.Margin));
            return this;
        }
        public FloatingToolBarBuilder Messages(Action<FloatingToolBarMessagesSettingsBuilder> configurator)
        {
            configurator(new FloatingToolBarMessagesSettingsBuilder(container.Messages));
            return this;
        }
        public FloatingToolBarBuilder Position(FloatingToolBarPosition value)
        {
            container.Position = value;
            return this;
        }
        public FloatingToolBarBuilder Size(ComponentSize value)
        {
            container.Size = value;
            return this;
        }
        public FloatingToolBarBuilder FillMode(FillMode value)
        {
            container.FillMode = value;
            return this;
        }
        /// <summary>
        /// Items are added through a ToolBarItemFactory that wraps the component's Items
        /// collection.
        /// </summary>
        public FloatingToolBarBuilder Items(Action<ToolBarItemFactory> configurator)
        {
            configurator(new ToolBarItemFactory(container.Items));
            return this;
        }
        #region Events
        /// <summary>
        /// Backs the event builder with Component.Events from the base class rather than with the
        /// local field.
        /// </summary>
        public FloatingToolBarBuilder Events(Action<FloatingToolBarEventBuilder> configurator)
        {
            configurator(new FloatingToolBarEventBuilder(Component.Events));
            return this;
        }
        #endregion
    }
}
