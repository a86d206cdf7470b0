namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;
    using Kendo.Mvc.Resources;

    /// <summary>
    /// Defines the fluent API for adding actions to the output.
    /// </summary>
    public class AIPromptOutputActionFactory
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AIPromptOutputActionFactory"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public AIPromptOutputActionFactory(List<AIPromptOutputAction> container)
        {
            // The factory appends to the list it was given, so actions appear in call order and
            // duplicates are not filtered out.
            Container = container;
        }

        /// <summary>
        /// Set by AIPromptBuilder.OutputActions to the owning component; it stays null if the
        /// factory is built elsewhere without setting it.
        /// </summary>
        public AIPrompt AIPrompt { get; set; }

        protected List<AIPromptOutputAction> Container
        {
            get;
            private set;
        }

        /// <summary>
        /// Adds native action for copy.
        /// </summary>
        public void Copy()
        {
            // Built-in actions return nothing, so they take no further configuration.
            var item = new AIPromptOutputAction(OutputActionType.Copy);

            Container.Add(item);
        }

        /// <summary>
        /// Adds native action for retry.
        /// </summary>
        public void Retry()
        {
            var item = new AIPromptOutputAction(OutputActionType.Retry);

            Container.Add(item);
        }

        /// <summary>
        /// Adds native action for rating.
        /// </summary>
        public void Rating()
        {
            var item = new AIPromptOutputAction(OutputActionType.Rating);

            Container.Add(item);
        }

        /// <summary>
        /// Adds a custom action.
        /// </summary>
        public virtual AIPromptOutputActionBuilder Custom()
        {
            // The action is added before its builder is returned, so it is kept even if the
            // builder is never used.
            var item = new AIPromptOutputAction();

            Container.Add(item);

            return new AIPromptOutputActionBuilder(item);
        }
    }
}
