/*
 * Appends new radio group items to a list owned by the caller, and returns a builder for each so
 * its settings land on the stored item.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class RadioGroupItemFactory : IHideObjectMembers
    {
        private readonly List<RadioGroupItem> container;

        public RadioGroupItemFactory(List<RadioGroupItem> container)
        {
            this.container = container;
        }

        public virtual RadioGroupItemBuilder Add()
        {
            var result = new RadioGroupItem();

            container.Add(result);

            return new RadioGroupItemBuilder(result);
        }
    }
}
