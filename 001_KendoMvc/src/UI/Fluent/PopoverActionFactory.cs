namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds action buttons to a Popover, in the order of the calls.
    /// </summary>
    public class PopoverActionFactory : IHideObjectMembers
    {
        private readonly List<PopoverAction> container;

        public PopoverActionFactory(List<PopoverAction> container)
        {
            this.container = container;
        }

        public virtual PopoverActionBuilder Add()
        {
            var action = new PopoverAction();
            container.Add(action);

            return new PopoverActionBuilder(action);
        }
    }
}
