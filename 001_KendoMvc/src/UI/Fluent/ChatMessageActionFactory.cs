/*
 * Appends message actions to a caller-owned list and returns a builder for each new entry.
 */
using System.Collections.Generic;
using System.Web;

namespace Kendo.Mvc.UI.Fluent
{
    public class ChatMessageActionFactory : IHideObjectMembers
    {
        private readonly List<ChatMessageAction> container;

        public ChatMessageActionFactory(List<ChatMessageAction> container)
        {
            this.container = container;
        }

        public virtual ChatMessageActionBuilder Add()
        {
            // The item is appended before the builder is returned, so an unused builder still
            // leaves a default action in the list.
            var item = new ChatMessageAction();

            container.Add(item);

            return new ChatMessageActionBuilder(item);
        }
    }
}
