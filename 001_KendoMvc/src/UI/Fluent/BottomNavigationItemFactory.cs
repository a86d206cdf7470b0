namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds items to a BottomNavigation, in the order of the calls.
    /// </summary>
    public class BottomNavigationItemFactory : IHideObjectMembers
    {
        private readonly List<BottomNavigationItem> container;

        public BottomNavigationItemFactory(List<BottomNavigationItem> container)
        {
            this.container = container;
        }

        public virtual BottomNavigationItemBuilder Add()
        {
            var item = new BottomNavigationItem();
            container.Add(item);

            return new BottomNavigationItemBuilder(item);
        }
    }
}
