namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Each Add appends a new button to the item's list and returns a builder for it.
    /// </summary>
    public class ToolBarItemButtonFactory : IHideObjectMembers
    {
        private readonly List<ToolBarItemButton> container;

        public ToolBarItemButtonFactory(List<ToolBarItemButton> container)
        {
            this.container = container;
        }

        public virtual ToolBarItemButtonBuilder Add()
        {
            var item = new ToolBarItemButton();
            container.Add(item);

            return new ToolBarItemButtonBuilder(item);
        }
    }
}
