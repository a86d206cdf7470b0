namespace Kendo.Mvc.Infrastructure
{
    using System.Collections.ObjectModel;
    using Kendo.Mvc.UI;

    /// <summary>
    /// The child items of a navigation item: each item added gets the owner as its parent, and
    /// loses it when removed.
    /// </summary>
    public class LinkedObjectCollection<T> : Collection<T> where T : NavigationItem<T>
    {
        private readonly T parent;

        public LinkedObjectCollection(T parent)
        {
            this.parent = parent;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Parent = parent;
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, T item)
        {
            this[index].Parent = null;
            item.Parent = parent;
            base.SetItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            this[index].Parent = null;
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
            {
                item.Parent = null;
            }

            base.ClearItems();
        }
    }
}
