/*
 * Sets the state of one TreeView item and builds its children. Items passes this item as the
 * container to a new TreeViewItemFactory, so each nested Items call adds one level deeper. Every
 * other setter writes the item directly and returns this builder.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Sets one TreeView item and its child items.
    /// </summary>
    public class TreeViewItemBuilder : NavigationItemBuilder<TreeViewItem, TreeViewItemBuilder>
    {
        public TreeViewItemBuilder(TreeViewItem item, ViewContext viewContext)
            : base(item, viewContext)
        {
        }

        public TreeViewItemBuilder Items(Action<TreeViewItemFactory> addAction)
        {
            // Children are appended to this item's Items in call order, and repeated calls add
            // more children rather than replacing them.
            addAction(new TreeViewItemFactory(Item, ViewContext));
            return this;
        }

        public TreeViewItemBuilder Expanded(bool value)
        {
            Item.Expanded = value;
            return this;
        }

        public TreeViewItemBuilder Checked(bool value)
        {
            Item.Checked = value;
            return this;
        }

        public TreeViewItemBuilder Id(string value)
        {
            Item.Id = value;
            return this;
        }
    }
}
