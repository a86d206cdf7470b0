/*
 * Configures a TreeView through the Component held by the base builder. Items and SecurityTrimming
 * give a nested factory or builder the component's own objects, so the configurator edits the tree
 * in place. The other setters write one property each and return this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;

    /// <summary>
    /// Fluent builder for a TreeView; each call overwrites the value an earlier call set.
    /// </summary>
    public class TreeViewBuilder : WidgetBuilderBase<TreeView, TreeViewBuilder>, IHideObjectMembers
    {
        public TreeViewBuilder(TreeView component)
            : base(component)
        {
        }

        public TreeViewBuilder Items(Action<TreeViewItemFactory> addAction)
        {
            // The factory receives the TreeView itself as the item container, so items added here
            // become the top level; deeper levels come from TreeViewItemBuilder.Items. Each
            // factory Add appends to the container's Items, so calling Items again adds more
            // top-level items instead of replacing them.
            addAction(new TreeViewItemFactory(Component, Component.ViewContext));
            return this;
        }

        public TreeViewBuilder Checkboxes(bool value)
        {
            Component.Checkboxes = value;
            return this;
        }

        public TreeViewBuilder DragAndDrop(bool value)
        {
            Component.DragAndDrop = value;
            return this;
        }

        public TreeViewBuilder LoadOnDemand(bool value)
        {
            Component.LoadOnDemand = value;
            return this;
        }

        public TreeViewBuilder AutoScroll(bool value)
        {
            Component.AutoScroll = value;
            return this;
        }

        public TreeViewBuilder SecurityTrimming(Action<SecurityTrimmingBuilder> configurator)
        {
            configurator(new SecurityTrimmingBuilder(Component.SecurityTrimming));
            return this;
        }

        public TreeViewBuilder ItemAction(Action<TreeViewItem> action)
        {
            // The callback is only stored here, and nothing in this builder runs it.
            Component.ItemAction = action;
            return this;
        }
    }
}
