/*
 * Adds Chat file actions to a list it shares with its caller. Each Add creates an entry, appends
 * it at once, and returns a builder over it for configuration.
 */
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChatFileActionFactory : IHideObjectMembers
    {
        private readonly List<ChatFileAction> container;

        public ChatFileActionFactory(List<ChatFileAction> container)
        {
            this.container = container;
        }

        public virtual ChatFileActionBuilder Add()
        {
            var item = new ChatFileAction();
            container.Add(item);
            return new ChatFileActionBuilder(item);
        }
    }
}
