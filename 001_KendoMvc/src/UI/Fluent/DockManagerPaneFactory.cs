namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds panes to a DockManager pane, in the order of the calls.
    /// </summary>
    public class DockManagerPaneFactory : IHideObjectMembers
    {
        private readonly List<DockManagerPane> container;

        public DockManagerPaneFactory(List<DockManagerPane> container)
        {
            this.container = container;
        }

        public virtual DockManagerPaneBuilder Add()
        {
            var item = new DockManagerPane();
            container.Add(item);

            return new DockManagerPaneBuilder(item);
        }
    }
}
