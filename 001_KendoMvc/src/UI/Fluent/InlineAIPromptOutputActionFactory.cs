/*
 * Appends output actions to the InlineAIPrompt's list, which is passed in by reference. Copy,
 * Retry and Discard each add one built-in action of that type, and Custom adds an action with no
 * type given and returns a builder for it. Entries are added in call order, and calling the same
 * method twice adds two entries.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds output actions to the InlineAIPrompt.
    /// </summary>
    public class InlineAIPromptOutputActionFactory : IHideObjectMembers
    {
        private readonly List<InlineAIPromptOutputAction> container;

        public InlineAIPromptOutputActionFactory(List<InlineAIPromptOutputAction> container)
        {
            this.container = container;
        }

        public void Copy()
        {
            container.Add(new InlineAIPromptOutputAction(InlineAIPromptOutputActionType.Copy));
        }

        public void Retry()
        {
            container.Add(new InlineAIPromptOutputAction(InlineAIPromptOutputActionType.Retry));
        }

        public void Discard()
        {
            container.Add(new InlineAIPromptOutputAction(InlineAIPromptOutputActionType.Discard));
        }

        public virtual InlineAIPromptOutputActionBuilder Custom()
        {
            // Added to the list before it is configured, so the returned builder edits the entry
            // already in place.
            var item = new InlineAIPromptOutputAction();
            container.Add(item);

            return new InlineAIPromptOutputActionBuilder(item);
        }
    }
}
