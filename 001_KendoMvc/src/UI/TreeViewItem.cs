/*
 * Holds one TreeView node: its id, expanded state and checked state. Its children live in a
 * LinkedObjectCollection that receives the item itself. HasChildren is true once that collection
 * has any entry.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Infrastructure;

    /// <summary>
    /// One item of the TreeView, with its child items.
    /// </summary>
    public class TreeViewItem : NavigationItem<TreeViewItem>, INavigationItemContainer<TreeViewItem>, IHierarchicalItem
    {
        public TreeViewItem()
        {
            Items = new LinkedObjectCollection<TreeViewItem>(this);
        }

        public IList<TreeViewItem> Items { get; private set; }

        public string Id { get; set; }

        public bool Expanded { get; set; }

        public bool HasChildren
        {
            get { return Items.Count > 0; }
        }

        public bool? Checked { get; set; }
    }
}
