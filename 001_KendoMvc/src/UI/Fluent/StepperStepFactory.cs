using System;
using System.Collections.Generic;

namespace Kendo.Mvc.UI.Fluent
{

    /// <summary>
    /// Creates new steps
    /// </summary>
    public class StepperStepFactory : IHideObjectMembers
    {
        /// <summary>
        /// This is the caller's list itself, not a copy, so each Add changes the Stepper's steps
        /// directly.
        /// </summary>
        private readonly List<StepperStep> container;

        /// <summary>
        /// Creates new instance of the <see cref="StepperStepFactory"/> class.
        /// </summary>
        /// <param name="container">Determines the step list to which new steps will be added</param>
        public StepperStepFactory(List<StepperStep> container)
        {
            this.container = container;
        }

        /// <summary>
        /// Creates and configures the single step using fluent API
        /// </summary>
        public virtual StepperStepBuilder Add()
        {
            var stepperStep = new StepperStep();
            container.Add(stepperStep);

            // The step is already in the list, so it stays there with defaults even if the
            // returned builder is never used.
            return new StepperStepBuilder(stepperStep);
        }

        Type IHideObjectMembers.GetType() { return GetType(); }
    }
}
