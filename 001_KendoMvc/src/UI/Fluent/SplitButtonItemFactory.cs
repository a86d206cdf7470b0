namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds items to a SplitButton's popup, in the order of the calls.
    /// </summary>
    public class SplitButtonItemFactory : IHideObjectMembers
    {
        private readonly List<SplitButtonItem> container;

        public SplitButtonItemFactory(List<SplitButtonItem> container)
        {
            this.container = container;
        }

        public virtual SplitButtonItemBuilder Add()
        {
            var item = new SplitButtonItem();
            container.Add(item);

            return new SplitButtonItemBuilder(item);
        }
    }
}
