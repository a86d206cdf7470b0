/*
 * Maps Wizard client events to handler names. Each method passes its fixed client event name, such
 * as "contentLoad" for ContentLoad, and the handler to the base Handler method, then returns this
 * builder. The events dictionary comes in through the constructor and goes to the base class.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the Wizard widget.
    /// </summary>
    public class WizardEventBuilder : EventBuilder
    {
        public WizardEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public WizardEventBuilder Activate(string handler)
        {
            Handler("activate", handler);
            return this;
        }

        /// <summary>
        /// The .NET method name is PascalCase, while the client event name passed is camelCase.
        /// </summary>
        public WizardEventBuilder ContentLoad(string handler)
        {
            Handler("contentLoad", handler);
            return this;
        }

        public WizardEventBuilder Done(string handler)
        {
            Handler("done", handler);
            return this;
        }

        public WizardEventBuilder Error(string handler)
        {
            Handler("error", handler);
            return this;
        }

        public WizardEventBuilder Reset(string handler)
        {
            Handler("reset", handler);
            return this;
        }

        public WizardEventBuilder Select(string handler)
        {
            Handler("select", handler);
            return this;
        }
    }
}
