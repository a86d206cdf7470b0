/*
 * Registers client handler names for the wizard's close and export events. Each method passes a
 * fixed event key and the caller's handler to the base EventBuilder's Handler method, working over
 * the dictionary given at construction, and returns this.
 */
namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Names the client handlers of chart wizard events.
    /// </summary>
    public class ChartWizardEventBuilder : EventBuilder
    {
        public ChartWizardEventBuilder(IDictionary<string, object> events)
            : base(events)
        {
        }

        public ChartWizardEventBuilder Close(string handler)
        {
            Handler("close", handler);
            return this;
        }

        public ChartWizardEventBuilder Export(string handler)
        {
            Handler("export", handler);
            return this;
        }
    }
}
