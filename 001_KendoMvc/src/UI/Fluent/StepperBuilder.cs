/*
 * Configures a Stepper widget through chained calls: each setter stores one value on the Stepper
 * passed to the constructor and returns the same builder, so the calls can come in any order.
 * Steps and Events give a configurator a factory or an event builder that wraps the Stepper's step
 * list or event dictionary, and the configurator's calls write straight into those collections.
 * StepperEventBuilder maps each of its methods to one client event name passed to Handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Kendo.Mvc.Extensions;

namespace Kendo.Mvc.UI.Fluent
{
    public class StepperBuilder : WidgetBuilderBase<Stepper, StepperBuilder>
    {
        private readonly Stepper container;

        public StepperBuilder(Stepper component)
            : base(component)
        {
            this.container = component;
        }

        public StepperBuilder Indicator(bool value)
        {
            container.Indicator = value;

            return this;
        }

        public StepperBuilder Label(bool value)
        {
            container.Label = value;

            return this;
        }

        public StepperBuilder Linear(bool value)
        {
            container.Linear = value;

            return this;
        }

        public StepperBuilder SelectOnFocus(bool value)
        {
            container.SelectOnFocus = value;

            return this;
        }

        /// <summary>
        /// Each call wraps the existing Steps list, so calling Steps twice appends more steps
        /// rather than replacing the first set.
        /// </summary>
        public StepperBuilder Steps(Action<StepperStepFactory> configurator)
        {
            configurator(new StepperStepFactory(container.Steps));
            
            return this;
        }

        public StepperBuilder Orientation(StepperOrientationType value)
        {
            container.Orientation = value;
            
            return this;
        }

        public StepperBuilder Events(Action<StepperEventBuilder> configurator)
        {
            // The event builder gets the Component's Events dictionary itself, so handlers
            // registered inside the configurator are stored on the widget.
            configurator(new StepperEventBuilder(Component.Events));
            return this;
        }
    }


    public class StepperEventBuilder : EventBuilder
    {
        public StepperEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public StepperEventBuilder Activate(string handler)
        {
            Handler("activate", handler);

            return this;
        }

        public StepperEventBuilder Select(string handler)
        {
            Handler("select", handler);

            return this;
        }

        public StepperEventBuilder KendoKeydown(string handler)
        {
            Handler("kendoKeydown", handler);

            return this;
        }
    }
}
