/*
 * Adds a new wizard step button to a list that the caller supplies and returns a builder for that
 * button.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Adds the buttons of a wizard step.
    /// </summary>
    public class WizardStepButtonFactory : IHideObjectMembers
    {
        private readonly List<WizardStepButton> container;

        public WizardStepButtonFactory(List<WizardStepButton> container)
        {
            // The caller's list reference is stored, not copied, so each Add appends to that list.
            this.container = container;
        }

        public WizardStepButtonBuilder Add()
        {
            var button = new WizardStepButton();
            // The button is appended before its builder is returned.
            container.Add(button);
            return new WizardStepButtonBuilder(button);
        }
    }
}
