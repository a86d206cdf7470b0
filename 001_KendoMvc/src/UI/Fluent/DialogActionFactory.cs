namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds action buttons to a Dialog, in the order of the calls.
    /// </summary>
    public class DialogActionFactory : IHideObjectMembers
    {
        private readonly List<DialogAction> container;

        public DialogActionFactory(List<DialogAction> container)
        {
            this.container = container;
        }

        public virtual DialogActionBuilder Add()
        {
            var action = new DialogAction();
            container.Add(action);

            return new DialogActionBuilder(action);
        }
    }
}
