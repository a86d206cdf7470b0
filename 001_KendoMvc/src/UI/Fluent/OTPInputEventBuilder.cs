namespace Kendo.Mvc.UI.Fluent
{
    using System.Collections.Generic;

    /// <summary>
    /// Attaches client handlers (function names) to the events of the OTPInput widget.
    /// </summary>
    public class OTPInputEventBuilder : EventBuilder
    {
        public OTPInputEventBuilder(IDictionary<string, object> events) : base(events)
        {
        }

        public OTPInputEventBuilder Change(string handler)
        {
            Handler("change", handler);
            return this;
        }
    }
}
