/*
 * Sets the options of one stepper step. Each method overwrites a single field on the step object
 * passed to the constructor and returns the builder, so the calls can be chained in any order.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System;
    using Kendo.Mvc.Extensions;

    /// <summary>
    /// Sets one step of a Stepper.
    /// </summary>
    public class StepperStepBuilder : IHideObjectMembers
    {
        /// <summary>
        /// This is the step being configured, and the constructor fixes it. Every setter writes to
        /// this same object.
        /// </summary>
        private readonly StepperStep container;

        public StepperStepBuilder(StepperStep settings)
        {
            container = settings;
        }

        public StepperStepBuilder Label(string value)
        {
            container.Label = value;
            return this;
        }

        public StepperStepBuilder Icon(string value)
        {
            container.Icon = value;
            return this;
        }

        public StepperStepBuilder SuccessIcon(string value)
        {
            container.SuccessIcon = value;
            return this;
        }

        /// <summary>
        /// Error, Enabled, Selected and Optional are independent flags, and none of these setters
        /// changes another.
        /// </summary>
        public StepperStepBuilder Error(bool value)
        {
            container.Error = value;
            return this;
        }

        public StepperStepBuilder Enabled(bool value)
        {
            container.Enabled = value;
            return this;
        }

        public StepperStepBuilder Selected(bool value)
        {
            container.Selected = value;
            return this;
        }

        public StepperStepBuilder Optional(bool value)
        {
            container.Optional = value;
            return this;
        }

        /// <summary>
        /// The URL is stored verbatim, with no checking or encoding here.
        /// </summary>
        public StepperStepBuilder Url(string value)
        {
            container.Url = value;
            return this;
        }
    }
}
