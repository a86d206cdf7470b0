namespace Kendo.Mvc.UI.Fluent
{
    using Microsoft.AspNetCore.Mvc.Rendering;

    /// <summary>
    /// Adds items to a PanelBar or to one of its items, in the order of the calls.
    /// </summary>
    public class PanelBarItemFactory : IHideObjectMembers
    {
        private readonly INavigationItemContainer<PanelBarItem> container;
        private readonly ViewContext viewContext;

        public PanelBarItemFactory(INavigationItemContainer<PanelBarItem> container, ViewContext viewContext)
        {
            this.container = container;
            this.viewContext = viewContext;
        }

        public virtual PanelBarItemBuilder Add()
        {
            var item = new PanelBarItem();
            container.Items.Add(item);

            return new PanelBarItemBuilder(item, viewContext);
        }
    }
}
