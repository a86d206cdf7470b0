namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Adds items to a TreeView or to one of its items, in the order of the calls.
    /// </summary>
    public class TreeViewItemFactory : IHideObjectMembers
    {
        private readonly INavigationItemContainer<TreeViewItem> container;
        private readonly ViewContext viewContext;

        public TreeViewItemFactory(INavigationItemContainer<TreeViewItem> container, ViewContext viewContext)
        {
            this.container = container;
            this.viewContext = viewContext;
        }

        public virtual TreeViewItemBuilder Add()
        {
            var item = new TreeViewItem();
            container.Items.Add(item);

            return new TreeViewItemBuilder(item, viewContext);
        }
    }
}
