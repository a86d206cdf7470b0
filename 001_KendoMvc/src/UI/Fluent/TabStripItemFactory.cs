/*
 * Lets a view add tab items one at a time: Add creates a TabStripItem, appends it to the
 * container's Items and returns a TabStripItemBuilder so the caller can configure that item
 * fluently.
 */
using System.Linq.Expressions;
using Microsoft.AspNetCore.Mvc.Rendering;

using Kendo.Mvc.Infrastructure;
using Kendo.Mvc.UI.Fluent;

namespace Kendo.Mvc.UI.Fluent
{
    public class TabStripItemFactory : IHideObjectMembers
    {
        private readonly INavigationItemContainer<TabStripItem> container;
        private readonly ViewContext viewContext;

        public TabStripItemFactory(INavigationItemContainer<TabStripItem> container, ViewContext viewContext)
        {
            this.container = container;
            this.viewContext = viewContext;
        }

        public virtual TabStripItemBuilder Add()
        {
            var item = new TabStripItem();

            // The item joins the container before any builder call, so it is kept even if nothing
            // is configured, and the order of Add calls sets the order of the tabs.
            container.Items.Add(item);

            return new TabStripItemBuilder(item, viewContext);
        }
    }
}
