/*
 * Adds a new wizard step to a list that the caller supplies and returns a builder for that step.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds the steps of a wizard.
    /// </summary>
    public class WizardStepFactory : IHideObjectMembers
    {
        private readonly List<WizardStep> container;

        public WizardStepFactory(List<WizardStep> container)
        {
            // The caller's list reference is stored, not copied, so each Add appends to that list.
            this.container = container;
        }

        public WizardStepBuilder Add()
        {
            var step = new WizardStep();
            // The step is appended before its builder is returned.
            container.Add(step);
            return new WizardStepBuilder(step);
        }
    }
}
