/*
 * One PanelBar item holding its child items in a collection linked back to this item; HasChildren
 * reports whether that collection is non-empty, and PanelBar.SerializeItems writes Id, Expanded
 * and ContentUrl.
 */
namespace Kendo.Mvc.UI
{
    using System.Collections.Generic;
    using Kendo.Mvc.Infrastructure;

    /// <summary>
    /// One item of the PanelBar, with its child items.
    /// </summary>
    public class PanelBarItem : NavigationItem<PanelBarItem>, INavigationItemContainer<PanelBarItem>, IHierarchicalItem, IAsyncContentContainer
    {
        public PanelBarItem()
        {
            Items = new LinkedObjectCollection<PanelBarItem>(this);
        }

        public IList<PanelBarItem> Items { get; private set; }

        public string Id { get; set; }

        public bool Expanded { get; set; }

        public bool HasChildren
        {
            get { return Items.Count > 0; }
        }

        public string ContentUrl { get; set; }
    }
}
